<%@ Page Language="C#" AutoEventWireup="true" CodeFile="tour_editor.aspx.cs" Inherits="tour_editor" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <meta name="viewport" content="target-densitydpi=device-dpi, width=device-width, initial-scale=1.0, minimum-scale=1.0, maximum-scale=1.0" />
    <link href="css/tour_editor/krpano.editor.css" rel="stylesheet" />
    <style>
        html, body { width: 100%; height: 100%; margin: 0; padding: 0; overflow: hidden; background-color: #000000; }
    </style>
    <title>全景编辑</title>
</head>
<body>
    <script src="js/vtour/tour.js"></script>
    <div id="pano" style="width:100%;height:100%;">
        <script>
            embedpano({
                swf: "<%=HttpUtility.JavaScriptStringEncode(path)%>vtour/tour.swf?x=<%=HttpUtility.JavaScriptStringEncode(arg1)%>",
                xml: "<%=HttpUtility.JavaScriptStringEncode(path)%>vtour/tour.xml?x=<%=HttpUtility.JavaScriptStringEncode(arg1)%>",
                target: "pano",
                html5: "auto",
                passQueryParameters: true,
                vars: { startscene: "scene_<%=HttpUtility.JavaScriptStringEncode(scene)%>", startType: "group<%=HttpUtility.JavaScriptStringEncode(group)%>" }
            });
        </script>
    </div>
</body>
</html>
