<%@ Page Language="C#" AutoEventWireup="true" CodeFile="PipingDiagram.aspx.cs" Inherits="ConsForm_PipingDiagram" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <meta name="viewport" content="width=device-width,height=device-height,initial-scale=1.0,maximum-scale=1.0,user-scalable=no" />
    <link rel="stylesheet" href="../js/layui2.2.3/css/layui.css" />
    <link rel="stylesheet" href="../css/baseCss.css" />
    <script src="../js/jquery-1.11.1.min.js"></script>
    <script src="../js/layui2.2.3/layui.all.js"></script>
    <title>管路图</title>
    <style>
        .right-column {
            position: absolute;
            top: 0;
            right: 0;
            width: 40%;
            z-index: 2;
            display: none;
        }
    </style>
</head>
<body>
    <form id="form1" runat="server">
        <div class="layui-row" style="border-bottom: 1px solid rgba(22, 155, 213, 0.2);">
            <div class="layui-col-xs5" style="padding: 10px">
                <span style="font-size: 17px; color: rgba(22, 155, 213, 1)">管路图</span>
            </div>
            <div class="layui-col-xs7" style="padding: 9px; text-align: right;">
                <a href="SGBDList.aspx"><img src="../images/uback.png" style="width: 30px" /></a>
            </div>
        </div>
        <div class="layui-row" style="padding: 5px">
            <div class="layui-col-xs3" style="text-align: center; line-height: 38px">房间:</div>
            <div class="layui-col-xs6">
                <select id="SourceGroup" runat="server" class="layui-input" onchange="showGroup()">
                </select>
            </div>
        </div>
        <div id="GroupSource"></div>
    </form>
    <script>
        var CID = "<%=HttpUtility.JavaScriptStringEncode(CID)%>";

        //显示所选房间的图片
        function showGroup() {
            $("#GroupSource .group").hide();
            $("#Group" + $("#SourceGroup").val()).show();
        }

        //获取各房间的图片
        function loadGroups() {
            $.ajax({
                url: "PipingDiagram.aspx/ShowGroupSource",
                data: JSON.stringify({ CID: CID }),
                type: "post",
                dataType: "json",
                contentType: "application/json",
                success: function (datas) {
                    if (datas.d == "0") {
                        layer.msg("图片获取失败");
                        return;
                    }
                    $("#GroupSource").html(datas.d);
                    showGroup();
                },
                error: function () {
                    layer.msg("服务器开小差了,请稍后重试！");
                }
            });
        }

        function moveIn(el) {
            $(el).find(".right-column").show();
        }

        function moveOut(el) {
            $(el).find(".right-column").hide();
        }

        //删除图片
        function removeP(id) {
            layer.confirm("确定要删除该图片吗？", function (index) {
                $.ajax({
                    url: "PipingDiagram.aspx/RemoveP",
                    data: JSON.stringify({ id: String(id) }),
                    type: "post",
                    dataType: "json",
                    contentType: "application/json",
                    success: function (datas) {
                        layer.close(index);
                        if (datas.d == "1") {
                            layer.msg("删除成功");
                            loadGroups();
                        } else {
                            layer.msg(datas.d);
                        }
                    }
                });
            });
        }

        $(function () {
            loadGroups();
        });
    </script>
</body>
</html>
