<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Account.aspx.cs" Inherits="Maneger_Account" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <meta name="viewport" content="width=device-width, initial-scale=1, maximum-scale=1">
    <link rel="stylesheet" href="../js/layui2.2.3/css/layui.css" />
    <link rel="stylesheet" href="../css/baseCss.css" />

    <script src="../js/jquery-1.11.1.min.js"></script>
    <script src="../js/layui2.2.3/layui.js"></script>
    <script src="../js/layui2.2.3/lay/modules/element.js"></script>
    <script src="../js/layui2.2.3/lay/modules/form.js"></script>
    <script src="../js/layui2.2.3/lay/modules/table.js"></script>
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <input type="button" value="新增" class="layui-btn layui-btn-normal" style="margin:15px" onclick="location.href='AddAccount.aspx'"/>
            <table id="demo" lay-filter="child"></table>
        </div>
        <script type="text/html" id="barDemo">
          <a class="layui-btn layui-btn-xs" lay-event="edit">编辑</a>
          <a class="layui-btn layui-btn-normal layui-btn-xs" lay-event="pwd">密码</a>
          <a class="layui-btn layui-btn-xs" href="UploadLogo.aspx?ID={{d.StaffNo}}">Logo</a>
          <a class="layui-btn layui-btn-xs" href="UploadBottom.aspx?ID={{d.StaffNo}}">底图</a>
          <a class="layui-btn layui-btn-xs" href="UpdateEnterprise.aspx?ID={{d.StaffNo}}">企业信息</a>
          <a class="layui-btn layui-btn-danger layui-btn-xs" lay-event="del">删除</a>
      </script>
    </form>
<script type="text/javascript">
//账户列表(Account.aspx/AccountList),前端分页
function loadAccounts() {
    $.ajax({
        url: 'Account.aspx/AccountList',
        data: '{}',
        type: 'post',
        dataType: 'json',
        contentType: "application/json",
        success: function (datas) {
            layui.use(['element', 'table'], function () {
                layui.table.render({
                    elem: '#demo'
                    , cellMinWidth: '100'
                    , data: JSON.parse(datas.d)
                    , height: $(window).height() - 100
                    , cols: [[
                        { field: 'StaffNo', width: 100, title: '账户' }
                        , { field: 'StaffName', width: 150, title: '姓名' }
                        , { field: 'MobileTel', width: 150, title: '手机号' }
                        , { field: 'typeName', width: 120, title: '账户类型' }
                        , { field: 'SuperiorAccount', width: 120, title: '所属父亲账户' }
                        , { field: 'VIPStartTime', width: 120, title: 'VIP起始时间' }
                        , { field: 'VIPEndTime', width: 120, title: 'VIP结束时间' }
                        , { width: 380, title: '操作', toolbar: '#barDemo' }
                    ]]
                    , page: true
                    , limit: 15
                    , limits: [15, 20, 30, 40, 50, 100]
                });
            });
        }
    });
}
$(document).ready(function () {
    layui.use(['element', 'table', 'layer'], function () {
        var table = layui.table, layer = layui.layer;
        loadAccounts();
        table.on('tool(child)', function (obj) {
            if (obj.event === 'edit') {
                location.href = "UpdateAccount.aspx?ID=" + obj.data.StaffNo;
            } else if (obj.event === 'pwd') {
                location.href = "PwdAdmin.aspx?ID=" + obj.data.StaffNo;
            } else if (obj.event === 'del') {
                layer.confirm("确定删除账户" + obj.data.StaffNo + "吗？", function (index) {
                    layer.close(index);
                    $.ajax({
                        url: "Account.aspx/DelAccount",
                        data: JSON.stringify({ unsubscribe: String(obj.data.StaffNo) }),
                        type: "post",
                        dataType: "json",
                        contentType: "application/json",
                        success: function (datas) {
                            if (datas.d == "1") {
                                layer.msg('删除成功', { icon: 1, time: 1500 });
                                loadAccounts();
                            } else {
                                layer.msg(datas.d);
                            }
                        },
                        error: function () {
                            layer.msg("服务器开小差了,请稍后重试！");
                        }
                    });
                });
            }
        });
    });
});
</script>
</body>
</html>
