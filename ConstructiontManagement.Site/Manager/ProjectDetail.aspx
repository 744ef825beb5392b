<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ProjectDetail.aspx.cs" Inherits="Manager_ProjectDetail" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <link rel="stylesheet" href="../js/layui2.2.3/css/layui.css" />
    <link rel="stylesheet" href="../css/baseCss.css" />
    <script src="../js/jquery-1.11.1.min.js"></script>
    <script src="../js/layui2.2.3/layui.js"></script>
    <title>项目详情</title>
</head>
<body>
    <form id="form1" runat="server">
        <div style="padding:10px">
            <a class="layui-btn layui-btn-normal layui-btn-sm" href="ImproPano.aspx?ID=<%=HttpUtility.UrlEncode(id)%>">下载全景包</a>
            <input type="button" id="DelProject" value="删除项目" class="layui-btn layui-btn-danger layui-btn-sm" />
        </div>
        <iframe src="EditProject.aspx?ID=<%=HttpUtility.UrlEncode(id)%>" style="width:100%;height:600px;border:none"></iframe>
    </form>
<script type="text/javascript">
    $("#DelProject").click(function () {
        layui.use('layer', function () {
            var layer = layui.layer;
            layer.confirm('确定要删除该项目吗？', function (index) {
                $.ajax({
                    url: 'ProjectDetail.aspx/DelProject',
                    data: JSON.stringify({ id: '<%=HttpUtility.JavaScriptStringEncode(id)%>' }),
                    type: 'post',
                    dataType: 'json',
                    contentType: "application/json",
                    success: function (datas) {
                        if (datas.d == "1") {
                            layer.msg('删除成功', { time: 1000 }, function () {
                                if (window.parent !== window && parent.layui) parent.layui.layer.close(parent.layui.layer.getFrameIndex(window.name));
                                else window.location.href = 'ProjectControl.aspx';
                            });
                        } else {
                            layer.msg(datas.d);
                        }
                    }
                });
            });
        });
    });
</script>
</body>
</html>
