<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ProjectControlP.aspx.cs" Inherits="Manager_ProjectControlP" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml" style="overflow:hidden">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8"/>
    <meta name="viewport" content="width=device-width, initial-scale=1, maximum-scale=1">
    <link rel="stylesheet" href="../js/layui2.2.3/css/layui.css">
    <link rel="stylesheet" href="../css/baseCss.css">
    <script src="../js/jquery-1.11.1.min.js"></script>
    <script src="../js/layui2.2.3/layui.js"></script>
    <title>管道图报单管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <table id="demo" lay-filter="sgbd"></table>
        </div>
        <script type="text/html" id="barDemo">
            <a class="layui-btn layui-btn-xs" lay-event="edit">详情</a>
        </script>
    </form>
<script type="text/javascript">
    $(document).ready(function () {
        layui.use(['element', 'table', 'layer'], function () {
            var table = layui.table;

            function loadList() {
                $.ajax({
                    url: "ProjectControlP.aspx/SGBDList",
                    data: "{}",
                    type: "post",
                    dataType: "json",
                    contentType: "application/json",
                    success: function (datas) {
                        table.render({
                            elem: '#demo'
                            , cellMinWidth: '100'
                            , data: JSON.parse(datas.d)
                            , height: $(window).height() - 50
                            , cols: [[
                                { field: 'DocNo', width: 120, title: '工单号' }
                                , { field: 'Title', width: 150, title: '信息标题' }
                                , { field: 'MobileTel', width: 130, title: '账户' }
                                , { field: 'StaffName', width: 120, title: '经销商' }
                                , { field: 'YZName', width: 100, title: '业主姓名' }
                                , { field: 'YZTel', width: 130, title: '业主手机号' }
                                , { field: 'YZAddressD', width: 200, title: '详细地址' }
                                , { field: 'SGName', width: 100, title: '水工姓名' }
                                , { field: 'PhotoCount', width: 90, title: '图片数' }
                                , { field: 'TrnDate', width: 150, title: '日期' }
                                , { width: 100, title: '操作', toolbar: '#barDemo' }
                            ]]
                            , page: true
                            , limit: 15
                            , limits: [15, 20, 30, 40, 50, 100]
                        });
                    },
                    error: function () {
                        layer.msg('服务器开小差了,请稍后重试！');
                    }
                });
            }

            table.on('tool(sgbd)', function (obj) {
                if (obj.event === 'edit') {
                    layui.layer.open({
                        title: obj.data.DocNo,
                        type: 2,
                        content: "ProjectPDetail.aspx?ID=" + obj.data.CID,
                        area: ['500px', '300px'],
                        end: function () {
                            loadList();
                        }
                    });
                }
            });

            loadList();
        });
    });
</script>
</body>
</html>
