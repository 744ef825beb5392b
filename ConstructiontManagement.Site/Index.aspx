<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Index.aspx.cs" Inherits="ConstructiontManagement.Site.Index" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <meta name="viewport" content="width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no">

    <script src="js/jquery-1.11.1.min.js"></script>
    <title>全景包</title>

    <link rel="stylesheet" href="css/baseCss.css"/>
</head>
<body>
    <form id="form1" runat="server">
        <div style="position: absolute;width: 100%;height: 99.8%;overflow-y: hidden;top:1px;left:0px">
            <div id="DivS" runat="server" style="position:relative;height:27%;width:100%;background-color:rgba(228, 228, 228, 1);padding-top:10px;">
                <div class="logoDiv" id="DivT" runat="server" style="position:relative;margin:auto">
                    <div class="fontDiv" >
                    <p class="logoP"><span>&nbsp;公司</span></p>
                    <p class="logoP"><span>Logo</span></p>
                        </div>
                    </div>
                <div style="position:relative;margin:auto;text-align:center;top:20px">
                  <p><span class="logoP" style="font-size:17px"><%: companyName==null? "公司名称": companyName %></span></p>
                </div>
        </div>
        <div style="background-color:rgba(242, 242, 242, 1);padding:5px">
            <p style="margin:0"><span>服务</span>
                <span id="SpanX" runat="server" style="float:right"></span>
            </p>
            </div>
        <div >
        <div class="iconDiv" >
            <%--平面素材库--%>
            <img src="images/u46.png" class="icon" style="left:30% " onclick="location.href='pictureLibrary.aspx'" />
            <p><span style="position:relative;left:30%">素材库</span></p>
            </div>
         <div class="iconDiv"  >
          <img class="icon"  src="images/u38.png" style="left:50% " onclick="location.href='EnterpriseInfo.aspx'" />
             <p><span style="position:relative;left:50%">公司信息</span></p>
                 </div>
            <div class="iconDiv" >
                <%--公司vr--%>
          <img class="icon"  src="images/u42.png" style="left:70% " onclick="location.href='CompanyPano.aspx'" />
                <p><span style="position:relative;left:70%">公司VR</span></p>
                    </div>

            </div>
        <div style="position:relative;top:30px">
        <div class="iconDiv" >
            <img src="images/pmgd.png" class="icon" style="left:30% " onclick="location.href='ConsForm/SGBDList.aspx'" />
            <p><span style="position:relative;left:30%">平面工地</span></p>
            </div>
         <div class="iconDiv" >
               <%--2全景工地管理--%>
          <img class="icon"  src="images/u58.png" style="left:50% " onclick="location.href='MyConstructionSite.aspx'" />
             <p><span style="position:relative;left:50%">全景工地</span></p>
             </div>
            <div class="iconDiv"  >
                 <%--3完工工地--%>
          <img class="icon"  src="images/u50.png" style="left:70% " onclick="location.href='CompletedConstructionSite.aspx'" />
                <p><span style="position:relative;left:70%">完工工地</span></p>
                </div>
            

            </div>

              <div style="position: absolute;height: 4%;top: 86%;width: 100%;text-align:center"><span class="u75">样例科技</span></div>

        <div  style="position:absolute;top:90%;left:0px;width:100%;height:10%">            
            <div class="u22" >
                <div style="width:50%;height:100%;float:left">
                    <img id="img1"  class="tabImg" src="images/u11.png" style="left:55%"/>
                </div>
                <div style="width:50%;height:100%;float:left">
                    <img id="img2" class="tabImg" src="images/u15.png" style="left:27%" onclick="location.href='AccountSettingV.aspx'" />
                </div>
            </div>
            
        </div>
            </div>
        
    </form>
    <script>
    </script>
   
</body>
</html>
