<%@ Page Language="C#" Debug="true" CodeFile="UpdateEnterprise.aspx.cs" Inherits="Manager_UpdateEnterprise" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <meta name="viewport" content="width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no">
    <link rel="stylesheet" href="css/baseCss.css">
    <link rel="stylesheet" href="../js/layui2.2.3/css/layui.css">
    <script src="../js/jquery-1.11.1.min.js"></script>
    <script src="../js/layui2.2.3/layui.js"></script>
    <script src="../js/layui2.2.3/lay/modules/form.js"></script>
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
    <title></title>
</head>
<body>
    <form id="form1" runat="server" style="overflow:hidden">
            <div class="layui-row u93_div"  style="margin-bottom:30px">
               <div class="layui-col-xs5"> <span style="left:20px;top: 50%;transform: translateY(-50%);font-size:15px"><%=staffno %>公司名称</span></div>
                </div>
             <div class="layui-row" style="margin-bottom:25px">
                <div class="layui-col-xs2">
                    <div style="margin-top:15px ">公司名称</div>
                </div>
                <div class="layui-col-xs10">
                    <input id="companyName" runat="server" class="layui-input" type="text" value="" placeholder="请输入公司名称(字符长度小于12)" maxlength="12" />
                </div>
            </div>
            <div class="layui-row" style="margin-bottom:25px">
                <div class="layui-col-xs2">
                    <div style="margin-top:15px">联系人</div>
                </div>
                <div class="layui-col-xs10">
                    <input id="linkMan" runat="server" class="layui-input" type="text" value="" placeholder="请输入联系人姓名(字符长度小于5)" maxlength="5" />
                </div>
            </div>
            <div class="layui-row" style="margin-bottom:25px">
                <div class="layui-col-xs2">
                    <div style="margin-top:15px">电话</div>
                </div>
                <div class="layui-col-xs10">
                    <input id="linkNum" runat="server" class="layui-input" type="text" value="" placeholder="请输入联系电话" maxlength="15" />
                </div>
            </div>
            <div class="layui-row" style="margin-bottom:25px">
                <div class="layui-col-xs2">
                    <div style="margin-top:15px">地址</div>
                </div>
                <div class="layui-col-xs10">
                    <input id="companyAddress1" runat="server" class="layui-input" type="text" value="" placeholder="请输入公司所属区域(字符长度小于25)" maxlength="25" />
                </div>
            </div>
            <div class="layui-row" style="margin-bottom:25px">
                <div class="layui-col-xs2">
                    <div style="margin-top:15px">详细地址</div>
                </div>
                <div class="layui-col-xs10">
                    <input id="companyAddress2" runat="server" class="layui-input" type="text" value="" placeholder="请输入公司详细地址(字符长度小于25)" maxlength="25" />
                </div>
            </div>
            <div class="layui-row" style="margin-bottom:25px">
                <div class="layui-col-xs2">
                    <div style="margin-top:15px">官网</div>
                </div>
                <div class="layui-col-xs10">
                    <input id="companyWeb" runat="server" class="layui-input" type="text" value="" placeholder="请输入公司官网网址(字符长度小于30)" maxlength="30" />
                </div>
            </div>
            <div class="layui-row">
                <div class="layui-col-xs12">
                    <div style="height:6px;border-bottom:2px red dashed;border-top:2px red dashed;text-align:center;vertical-align:middle;color:red;font-size:18px;position:relative">
                        移除当前logo图片请点击<i class="layui-icon layui-icon-delete" style="font-size:25px;position:absolute;top:-11px"></i></div>
                </div>
            </div>
            <div class="layui-row" style="margin-bottom:10px;height:240px;border:3px solid rgb(18,150,219);display:flex;align-items:center;justify-content:center;position:relative">
                 <asp:FileUpload ID="FileUpload1" style="height:42px;position:absolute;top: 35%;left:30%;width:75%" Font-Size ="3px" runat="server" />
                 <asp:Image ID="logoImg" Width="100%" Height="100%" runat="server" />
                 <input type="hidden" id="imgFile" runat="server" />
                 <input type="hidden" id="isUseLinkUrl" runat="server" value="0" />
                 <i id="iconD" runat="server" class="layui-icon layui-icon-delete" onclick="clearImg()" style="font-size:25px;position:absolute;top:0px;right:0px">&#xe640;</i>
                 
            </div>
            <div class="layui-row">
            <div class="layui-col-xs12">
                <div style="height:6px;border-bottom:2px red dashed;border-top:2px red dashed;text-align:center;vertical-align:middle;color:red;font-size:18px"><img src="../upload/upload.png" style="vertical-align:middle" />上传新的logo图片可更换</div>
            </div>
            </div>
            <div class="layui-row" style="margin-bottom:25px;margin-top:20px">
                <div class="layui-col-xs12">
                    <div style="margin-top:15px">公司简介：</div>
                </div>
                <div class="layui-col-xs12">
                    <textarea class="layui-textarea" id="companyProfile" runat="server" maxlength="50" placeholder="字符长度小于50"></textarea>
                </div>
            </div>
            <div class="layui-row" style="text-align:center;margin-bottom:17%"><asp:Button ID="btn_sub" CssClass="layui-btn layui-btn-normal layui-btn-sm" OnClick="Unnamed_Click1" runat="server" Text="编辑" /></div>



             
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
