<%@ Page Language="C#" AutoEventWireup="true" CodeFile="UserTypeControl.aspx.cs" Inherits="Manager_UserTypeControl" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head>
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
            <input type="button" value="新增" 	class="layui-btn layui-btn-normal" style="margin:15px" onclick="location.href='AddUserType.aspx'"/>
            <table id="demo" lay-filter="child"></table>
        </div>
        <script type="text/html" id="barDemo">
          <a class="layui-btn layui-btn-xs" lay-event="edit">编辑</a>
          <a class="layui-btn layui-btn-danger layui-btn-xs" lay-event="del">删除</a>
      </script>
        <script type="text/html" id="qxTpl">
  {{#  if(d.ifDownload == '1'){ }}
    <span style="color: #F581B1;">{{ d.ifDownload=="1"?"开启":"关闭" }}</span>
  {{#  } else { }}
    {{ d.ifDownload=="1"?"开启":"关闭" }}
  {{#  } }}
</script>
        <script type="text/html" id="qxTp2">
  {{#  if(d.ifTransfer == '1'){ }}
    <span style="color: #F581B1;">{{ d.ifTransfer=="1"?"开启":"关闭" }}</span>
  {{#  } else { }}
    {{ d.ifTransfer=="1"?"开启":"关闭" }}
  {{#  } }}
</script>
        <script type="text/html" id="qxTp3">
  {{#  if(d.ifChildAccount == '1'){ }}
    <span style="color: #F581B1;">{{ d.ifChildAccount=="1"?"开启":"关闭" }}</span>
  {{#  } else { }}
    {{ d.ifChildAccount=="1"?"开启":"关闭" }}
  {{#  } }}
</script>
    </form>
<script type="text/javascript">
//账户类型列表(UserTypeControl.aspx/UserTypeList)
function loadUserTypes() {
    $.ajax({
        url: 'UserTypeControl.aspx/UserTypeList',
        data: '{}',
        type: 'post',
        dataType: 'json',
        contentType: "application/json",
        success: function (datas) {
            layui.use(['element', 'table'], function () {
                layui.table.render({
                    elem: '#demo'
                    , data: JSON.parse(datas.d)
                    , cols: [[
                        { field: 'userType', width: 80, title: '编号' }
                        , { field: 'typeName', width: 150, title: '类型名称' }
                        , { field: 'projectlimit', width: 100, title: '工地限制' }
                        , { field: 'childlimit', width: 100, title: '子账号限制' }
                        , { field: 'ifDownload', width: 100, title: '下载', templet: '#qxTpl' }
                        , { field: 'ifTransfer', width: 100, title: '转移', templet: '#qxTp2' }
                        , { field: 'ifChildAccount', width: 100, title: '子账号', templet: '#qxTp3' }
                        , { width: 150, title: '操作', toolbar: '#barDemo' }
                    ]]
                    , page: true
                    , limit: 15
                });
            });
        }
    });
}
$(document).ready(function () {
    layui.use(['element', 'table', 'layer'], function () {
        var table = layui.table, layer = layui.layer;
        loadUserTypes();
        table.on('tool(child)', function (obj) {
            if (obj.event === 'edit') {
                location.href = "EditUserType.aspx?ID=" + obj.data.userType;
            } else if (obj.event === 'del') {
                layer.confirm("确定删除该账户类型吗？", function (index) {
                    layer.close(index);
                    $.ajax({
                        url: "UserTypeControl.aspx/DelUserType",
                        data: JSON.stringify({ unsubscribe: String(obj.data.userType) }),
                        type: "post",
                        dataType: "json",
                        contentType: "application/json",
                        success: function (datas) {
                            if (datas.d == "1") {
                                layer.msg('删除成功', { icon: 1, time: 1500 });
                                loadUserTypes();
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
