<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ShowSourceP.aspx.cs" Inherits="ConsForm_ShowSourceP" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <meta id="shareMetaDescription" runat="server" />
    <meta id="shareOgTitle" runat="server" />
    <meta id="shareOgDescription" runat="server" />
    <meta id="shareOgImage" runat="server" />
    <meta id="shareOgUrl" runat="server" />
    <meta id="shareOgSiteName" runat="server" />
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <meta name="referrer" content="origin-when-cross-origin" />
    <meta name="viewport" content="width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no" />
    <link rel="stylesheet" href="../js/layui2.2.3/css/layui.css" />
    <script src="../js/jquery-1.11.1.min.js"></script>
    <script src="../js/layui2.2.3/layui.js"></script>
    <script src="../js/layui2.2.3/lay/modules/form.js"></script>
    <script src="../js/layui2.2.3/lay/modules/element.js"></script>
    <style type="text/css">
	 	body{
	 		width: 100%;
	 		font-size: 0px;
	 	}
	 	*{
	 		margin: 0;
	 		padding: 0;
	 	}
        .myRow{
        height: 150px;
        overflow-x: auto;
        overflow-y: hidden;
        font-size: 0px;
        white-space: nowrap;
        margin-top: 10px;
    background-color: #f2f2f2;
        }
        .showImg{
            padding:10px;
            height: 100px;
            width:100px;
            display: inline-block;
            border: none;
            border-radius:25px;
            margin-top:15px;
 
        }
         ::-webkit-scrollbar {
             display: none;
         }
         .tittleSpan {
             position: absolute;
             left: 10px;
             background-color: #f2f2f2;
             border: 0px;
             color: black;
             font-weight: bold
         }
         .myTag {
             position: absolute;
             padding: 0px 2px
         }
    </style>
</head>
<body>
    <form id="form1" runat="server">
        <div class="layui-row" style="border-bottom: 1px solid rgba(22, 155, 213, 0.2);">
            <div class="layui-col-xs3" style="padding:10px">
            <span style="font-size:17px;color:rgba(22, 155, 213, 1)">水路图</span>
                </div>
            <div class="layui-col-xs6" style="padding: 9px; text-align: center">
                <span id="Title" runat="server" style="font-size:17px;color:#009688;white-space:nowrap;overflow:hidden;text-overflow:ellipsis;display:inherit">&nbsp</span>
                </div>
            <div class="layui-col-xs3" style="padding: 9px; text-align: right;">
                    <img src="../images/uback.png" style="width:30px" onclick="history.back(-1)"/> 
                </div>
            
        </div>

        <div id="ShowSource" runat="server"></div>
    </form>
</body>
</html>
