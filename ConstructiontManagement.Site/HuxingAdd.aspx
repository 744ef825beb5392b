<%@ Page Language="C#" AutoEventWireup="true" CodeFile="HuxingAdd.aspx.cs" Inherits="HuxingAdd" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <meta name="viewport" content="width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no" />
    <link href="js/layui2.2.3/css/layui.css" rel="stylesheet" />
    <script src="js/jquery-1.11.1.min.js"></script>
    <script src="js/layui2.2.3/layui.js"></script>
    <script src="js/layui2.2.3/lay/modules/form.js"></script>
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <div class="layui-row" style="border-bottom: 1px solid rgba(22, 155, 213, 0.2);">
            <div class="layui-col-xs5" style="padding:10px">
            <span style="font-size:17px;color:rgba(22, 155, 213, 1)">户型</span>
                </div>
                <div class="layui-col-xs4" style="padding:10px;text-align:right">
                    </div>
            <div class="layui-col-xs3" style="padding: 10px; text-align: right;">
                <a href="javascript:history.back(-1)">   <img src="images/u96.png" style="width:20px;" />返回 </a> 
                   
                </div>
            
        </div>
        <div class="layui-row" style="margin: auto; width: 75%; text-align: center; padding: 20px;background-color:rgba(20, 25, 27, 0.2);margin-top:10px">
            <span> 户型图建议:宽度<=600像素;高度<=1000像素;</span>
            </div>

        <div style="position: relative; width: 85%; margin: auto; height: 150px; margin-top: 20px;">                 
                <span style="position: absolute;left: 40%;top: 10%;font-weight:bold;font-size:15px;color:rgba(20, 25, 27, 0.2)" class="imgFont"> 选择户型图</span>
                 <asp:FileUpload ID="FileUpload1" Font-Size="3px" Style="height:42px;position:absolute;top: 35%;left:25%;width:75%" runat="server" />
                 <asp:Image ID="logoImg" Width="100%" Height="100%" runat="server" />
                 
            </div>

        <div class="layui-row" style="margin: auto; width: 80%; text-align: center; padding: 20px">
                 <input type="hidden" runat="server" id="groupTxt" />
                 <input type="hidden" runat="server" id="panoID" />
                 <asp:Button class="layui-btn layui-btn-sm" OnClick="btn_save_Click" Text="保存设置" ID="btn_save" runat="server" />

             </div>
    </form>

    
</body>
</html>
