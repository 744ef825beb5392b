<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ProjectPDetail.aspx.cs" Inherits="Manager_ProjectPDetail" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8"/>
    <meta name="viewport" content="width=device-width, initial-scale=1, maximum-scale=1">
    <link rel="stylesheet" href="../js/layui2.2.3/css/layui.css">
    <script src="../js/jquery-1.11.1.min.js"></script>
    <script src="../js/layui2.2.3/layui.all.js"></script>
    <title>管道图报单详情</title>
</head>
<body>
    <form id="form1" runat="server">
        <div style="padding: 20px; text-align: center">
            <p style="margin-bottom: 20px">报单编号:<%=HttpUtility.HtmlEncode(id) %></p>
            <input type="button" id="btnDel" value="删除报单" class="layui-btn layui-btn-danger" />
        </div>
    </form>
<script type="text/javascript">
    $("#btnDel").click(function () {
        layer.confirm('确定要删除该报单及其图片吗？', function (index) {
            $.ajax({
                url: "ProjectPDetail.aspx/DelProject",
                data: JSON.stringify({ id: "<%=HttpUtility.JavaScriptStringEncode(id) %>" }),
                type: "post",
                dataType: "json",
                contentType: "application/json",
                success: function (datas) {
                    layer.close(index);
                    if (datas.d == "1") {
                        layer.msg('删除成功', { time: 1000 }, function () {
                            if (parent.layer) parent.layer.close(parent.layer.getFrameIndex(window.name));
                        });
                    } else {
                        layer.msg(datas.d);
                    }
                },
                error: function () {
                    layer.msg('服务器开小差了,请稍后重试！');
                }
            });
        });
    });
</script>
</body>
</html>
