<%@ Page Language="C#" AutoEventWireup="true" CodeFile="EnterpriseInfo.aspx.cs" Inherits="EnterpriseInfo" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
<meta http-equiv="Content-Type" content="text/html; charset=utf-8"/>
    <meta name="viewport" content="width=device-width,height=device-height,initial-scale=1.0,maximum-scale=1.0,user-scalable=no" />
    <link rel="stylesheet" href="css/baseCss.css" />
    <link rel="stylesheet" href="js/layui2.2.3/css/layui.css" />
    <script src="js/jquery-1.11.1.min.js"></script>
    <script src="js/layui2.2.3/layui.js"></script>
    <script src="js/layui2.2.3/lay/modules/form.js"></script>
    <style>
        span {
            font-family: 'Arial Normal', 'Arial';
            font-weight: 400;
            font-style: normal;
            font-size: 16px;
            color: #333333;
            text-align: center;
            line-height: normal;
        }
        .u93_div {
            border-width: 0px;
            padding:10px;
            background: inherit;
            background-color: rgba(242, 242, 242, 1);
            border: none;
            border-radius: 0px;
            -moz-box-shadow: none;
            -webkit-box-shadow: none;
            box-shadow: none;
        }
    </style>
    <title>公司信息</title>
</head>
<body>
    <form id="form1" runat="server" style="overflow:hidden">
            <div class="layui-row u93_div"  style="margin-bottom:30px">
               <div class="layui-col-xs5"> <span style="left:20px;top: 50%;transform: translateY(-50%);font-size:15px">全景包</span> </div>
                <div class="layui-col-xs4">&nbsp</div>
               <div class="layui-col-xs2" style="text-align:right">
                   <a href="index.aspx" style="text-decoration:none;color:#333">
                   <img src="images/uback.png" style="width:30px" />  </a></div>
                  
            </div>

        <div class="layui-row" style="width: 95%; margin: auto;padding-bottom:2px">
                <div class="layui-col-xs4">
            <span style="width:30%">公司名称：</span> 
                    </div>
             <div class="layui-col-xs8">
            <input class="layui-input" type="text" value="" placeholder="请输入公司名称(字符长度小于12)" id="companyName" runat="server" maxlength="12" />
            </div>
            </div>
            <div class="layui-row" style="width: 95%; margin: auto;padding-bottom:2px">
                <div class="layui-col-xs4">
            <span style="width:30%">联系人：</span> 
                    </div>
             <div class="layui-col-xs8">
            <input class="layui-input" type="text" value="" placeholder="请输入联系人姓名(字符长度小于5)" id="linkMan" runat="server" maxlength="5" />
            </div>
            </div>

            <div class="layui-row" style="width: 95%; margin: auto;padding-bottom:2px">
                <div class="layui-col-xs4">
            <span style="width:30%">联系电话：</span> 
                    </div>
             <div class="layui-col-xs8">
            <input class="layui-input" type="text" value="" placeholder="请输入联系电话" id="linkNum" runat="server" maxlength="15" />
            </div>
            </div>

            <div class="layui-row" style="width: 95%; margin: auto;padding-bottom:2px">
                <div class="layui-col-xs4">
            <span style="width:30%">所属区域：</span> 
                    </div>
             <div class="layui-col-xs8">
            <input class="layui-input" type="text" value="" placeholder="请输入公司所属区域(字符长度小于25)" id="companyAddress1" runat="server" maxlength="25" />
            </div>
            </div>

            <div class="layui-row" style="width: 95%; margin: auto;padding-bottom:2px">
                <div class="layui-col-xs4">
            <span style="width:30%">详细地址：</span> 
                    </div>
             <div class="layui-col-xs8">
            <input class="layui-input" type="text" value="" placeholder="请输入公司详细地址(字符长度小于25)" id="companyAddress2" runat="server" maxlength="25" />
            </div>
            </div>

            <div class="layui-row" style="width: 95%; margin: auto;padding-bottom:2px">
                <div class="layui-col-xs4">
            <span style="width:30%">官网网址：</span> 
                    </div>
             <div  class="layui-col-xs8">
            <input class="layui-input" type="text" value="" placeholder="请输入公司官网网址(字符长度小于30)" id="companyWeb" runat="server" maxlength="30" />
            </div>
            </div>

            <div class="layui-row" style="width: 95%; margin: auto;padding-bottom:2px">
                <div class="layui-col-xs4">
            <span style="width:30%">公司LOGO：</span> 
                    </div>
             <div class="layui-col-xs8" style="border-width: 1px;border-style: dashed;border-color:gray;border-radius: 0px;right:0px;height:85px;" >
                 
                <span style="position: absolute;left: 3%;top: 10%;" class="imgFont"> 图片小于5M建议宽高比2:1</span>
                 <asp:FileUpload ID="FileUpload1" runat="server" Font-Size="3px" style="height:42px;position:absolute;top: 35%;left:25%;width:75%" />
                 <asp:Image ID="logoImg" runat="server" Width="100%" Height="100%" />
                 <input type="hidden" id="imgFile" runat="server" />
                 <input type="hidden" id="isUseLinkUrl" runat="server" value="0" />
                 <i class="layui-icon layui-icon-delete" style="font-size:25px;position:absolute;top:0px;right:0px" id="iconD" runat="server" onclick="clearImg()">&#xe640;</i> 
            </div>
            </div>

            <div class="layui-row" style="width: 95%; margin: auto;padding-bottom:10px">
                <div class="layui-col-xs4">
            <span style="width:30%">公司简介：</span> 
                    </div>
             <div class="layui-col-xs8"  style="border-width: 1px;border-radius: 0px;right:0px">
            <textarea class="layui-textarea" id="companyProfile" runat="server" maxlength="50" placeholder="字符长度小于50"></textarea>
            </div>
            </div>
            <div class="layui-row" style="text-align:center;margin-bottom:17%"><asp:Button Text="提交" CssClass="layui-btn layui-btn-normal layui-btn-sm" ID="btn_sub" runat="server" OnClick="Unnamed_Click1" /></div>



        <div  style="position:fixed;top:90%;left:0px;width:100%;height:10%">            
            <div class="u22" >
                <div style="width:50%;height:100%;float:left">
                    <img id="img1"  class="tabImg" src="images/u11.png" style="left:55%" onclick="location.href='Index.aspx'"/>
                </div>
                <div style="width:50%;height:100%;float:left">
                    <img id="img2" class="tabImg" src="images/u15.png" style="left:27%" onclick="location.href='AccountSettingV.aspx'"/>
                </div>
            </div>
            
        </div>      
    </form>
    <script>
        function clearImg() {
            $("#logoImg").hide();
            $("#imgFile").val("");
        }
        //手机正则验证
        function checkPhone() {
                var myreg = /^(((13[0-9]{1})|(15[0-9]{1})|(18[0-9]{1}))+\d{8})$/;
                if (!myreg.test($("#Phone").val())) {
                    return false;
                }
                return true;
            }

        layui.use('layer', function () {
                var layer = layui.layer;
            $("#btn1").on("click", function () {
                $("#companyName").val()

                })
            });
    </script>
</body>
</html>
