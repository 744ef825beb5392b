<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ShowPano.aspx.cs" Inherits="ShowPano" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta id="shareMetaDescription" runat="server" />
    <meta id="shareOgTitle" runat="server" />
    <meta id="shareOgDescription" runat="server" />
    <meta id="shareOgImage" runat="server" />
    <meta id="shareOgUrl" runat="server" />
    <meta id="shareOgSiteName" runat="server" />
    <meta name="viewport" content="width=device-width, initial-scale=1.0, minimum-scale=1.0, maximum-scale=1.0" />
    <meta name="apple-mobile-web-app-capable" content="yes" />
    <meta name="apple-mobile-web-app-status-bar-style" content="black" />
    <meta http-equiv="Content-Type" content="text/html;charset=utf-8" />
    <meta http-equiv="x-ua-compatible" content="IE=edge" />
    <link rel="stylesheet" href="css/tour_editor/krpano.editor.css?x=1">
    <style>
        @-ms-viewport {
            width: device-width;
        }

        @media only screen and (min-device-width: 800px) {
            html {
                overflow: hidden;
            }
        }

        html {
            height: 100%;
        }

        body {
            height: 100%;
            overflow: hidden;
            margin: 0;
            padding: 0;
            font-family: Arial, Helvetica, sans-serif;
            font-size: 16px;
            color: #FFFFFF;
            background-color: #000000;
        }
    </style>
</head>
<body>
    <script src="js/vtour/tour.js"></script>
    <div id="pano" style="width:100%;height:100%;">
        <script>
            embedpano({
                swf: "<%=HttpUtility.JavaScriptStringEncode(Convert.ToString(path))%>/vtour/tour.swf?x=<%=HttpUtility.JavaScriptStringEncode(Convert.ToString(arg1))%>",
                xml: "<%=HttpUtility.JavaScriptStringEncode(Convert.ToString(path))%>/vtour/tour.xml?x=<%=HttpUtility.JavaScriptStringEncode(Convert.ToString(arg1))%>",
                target: "pano",
                html5: "auto",
                mobilescale: 0.5,
                passQueryParameters: true,
                vars: { startscene: "scene_<%=HttpUtility.JavaScriptStringEncode(Convert.ToString(scene))%>",startType: "group<%=HttpUtility.JavaScriptStringEncode(Convert.ToString(group))%>"}
            });
        </script>
    </div>
            <div class="overlay overlay-right" style="top:0px;right:0px;width:100%;background-color:rgba(0, 0, 0, 0.2)">
	<marquee direction="left" id="mar" runat="server"></marquee>
        <input type="hidden" id="groupTxt" runat="server" />
        <input type="hidden" id="panoID" runat="server" />
        </div>
    <div class="overlay overlay-right" style="top:30px">
        <div class="tool-panel">
            <ul class="tool-btn-lst">     
                <li>
                    <img src="images/cpano/btn_back.png" style="width:25px;height:25px" onclick="history.back(-1)" runat="server" />                    
                </li>
                <li>
                    <img src="images/cpano/btn_webAddress.png" style="width:20px;height:20px;display:none" id="webAddress" runat="server" />                    
                </li>
                <li>
                    <img src="images/cpano/btn_type.png" style="width:25px;height:25px" id="type" onclick="showType()" runat="server" />                    
                </li>
                <li>
                    <img src="images/cpano/btn_phone.png" style="width:20px;height:20px;display:none" id="phone" runat="server" />                    
                </li>
                <li>
                    <img src="images/cpano/btn_bgmC.png" style="width:20px;height:20px;display:none" id="bgm" runat="server" />                    
                </li>
            </ul>
        </div>
    </div>

    <div class="overlay overlay-right" style="left: 15px; top: 40%; height: 35%;display:none" id="hideDiv">
        <asp:Image ID="typeImg" runat="server" Width="100%" Height="100%" />
    </div>
    <style>
        .overlay { position: absolute; z-index: 2; }
    </style>
    <script src="js/jquery-1.11.1.min.js"></script>
    <script>
        $("#webAddress").show();
        function showType() {
            if ($("#hideDiv").is(":visible")) {
                $("#hideDiv").hide();
                return;
            }
            $.ajax({
                type: "POST",
                url: "ShowPano.aspx/ShowTypeImg",
                data: JSON.stringify({ panoid: $("#panoID").val() }),
                contentType: "application/json; charset=utf-8",
                dataType: "json",
                success: function (data) {
                    if (data.d == "null") {
                        alert("暂无户型图");
                        return;
                    }
                    $("#typeImg").attr("src", data.d);
                    $("#hideDiv").show();
                }
            });
        }
    </script>
</body>
</html>
