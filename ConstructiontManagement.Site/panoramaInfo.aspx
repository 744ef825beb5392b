<%@ Page Language="C#" AutoEventWireup="true" CodeFile="panoramaInfo.aspx.cs" Inherits="panoramaInfo" Debug="true" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<meta name="viewport" content="width=device-width, initial-scale=1.0">	
    <script src="js/jquery-1.11.1.min.js"></script>
    <link rel="stylesheet" type="text/css" href="../css/cssQJ/normalize.css" />
<link rel="stylesheet" type="text/css" href="../css/cssQJ/default.css" />
<link rel="stylesheet" href="../css/cssQJ/example1.css">
	<script src="../js/jsQJ/three.min.js"></script>
	<script src="../js/jsQJ/uevent.min.js"></script>
	<script src="../js/jsQJ/doT.min.js"></script>
	<script src="../js/jsQJ/photo-sphere-viewer.min.js"></script>
    <title>全景</title>
    <script type="text/javascript">
        window.onload = function () {
    	var PSV = new PhotoSphereViewer({
    		
    		
    		panorama: '<%=HttpUtility.JavaScriptStringEncode(imgUrl) %>',
    		container: 'your-pano',
    		default_fov: 85,
    		time_anim: false,
    		fisheye: false,
    		full_screen: true,
    	
    		min_fov: 20,
    		navbar: [
    		],
    		size: {

    			height: window.screen.availHeight - 20
    		},
    	});
    	PSV.resize({ width: document.body.clientWidth, height: document.body.clientHeight });
        };
    		

    </script>
</head>


<body>
    <form id="form1" runat="server">
        <div id="your-pano" style="width:100%;"></div>
    </form>
</body>
</html>
