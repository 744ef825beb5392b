<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ShowSource.aspx.cs" Inherits="ConsForm_ShowSource" %>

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
    <meta name="referrer" content="origin-when-cross-origin" />
    <meta name="apple-mobile-web-app-capable" content="yes" />
    <meta name="apple-mobile-web-app-status-bar-style" content="black" />
    <meta http-equiv="Content-Type" content="text/html;charset=utf-8" />
    <meta http-equiv="x-ua-compatible" content="IE=edge" />
    <link rel="stylesheet" href="../css/tour_editor/krpano.editor.css?x=1">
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

<script type='text/javascript'>
    var script = document.createElement('script');
    script.src = '../js/key.js?x=1';
    document.getElementsByTagName('head')[0].appendChild(script);
    var script1 = document.createElement('script');
    script1.src = '../js/base64.js';
    document.getElementsByTagName('head')[0].appendChild(script1);
</script>
<script type="text/javascript" src="../js/vtour/tour.js"></script>

<body scroll="no">
    <div id="flashviewer" style="position: absolute; width: 100%; height: 100%;">
        <div id="pano" style="position: absolute; width: 100%; height: 100%;"></div>
        <script type="text/javascript">
            embedpano({
                xml: "<%=HttpUtility.JavaScriptStringEncode(ViewerPath)%>vtour/tour.xml",
                target: "pano",
                html5: "only",
                vars: { startscene: "scene_0", startlookat: "0,0,80" }
            });
        </script>
        <marquee direction="left" id="mar" runat="server" style="position: absolute; top: 0; width: 100%;"></marquee>
</div>
    <div class="overlay overlay-right" style="top:30px">
        <div class="tool-panel">
            <ul class="tool-btn-lst">     
                <li>
                    <img src="../images/cpano/btn_back.png" id="imgBack" runat="server" style="width:25px;height:25px"  onclick="javascript:history.back(-1)"/>
                </li>
            </ul>
        </div>
    </div>
</body>
</html>
