<%@ Page Language="C#" AutoEventWireup="true" CodeFile="register_zfb.aspx.cs" Inherits="register_zfb" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <meta name="viewport" content="width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no" />
    <link href="css/bootstrap.min.css" rel="stylesheet" />
    <link href="css/login.css" rel="stylesheet" />
    <script src="js/jquery-1.11.1.min.js"></script>
    <script src="js/login/register.js?x=1.1"></script>
    <link href="css/loginwap.css" rel="stylesheet" />
        <link rel="stylesheet" href="js/BG/css/supersized.css" />
        
    <script src="http://apps.bdimg.com/libs/jquery/1.6.4/jquery.min.js" type="text/javascript"></script>
        <script src="js/jquery-1.11.1.min.js"></script>
        <script src="js/BG/js/supersized.3.2.7.min.js"></script>
        <script src="js/BG/js/supersized-init.js?x=1"></script>
        <script src="js/layui2.2.3/layui.js"></script>
    <style>
        input{
         background-color:rgba(45,45,45,.15) !important;
         border:aliceblue;
        }
    </style>
    <script>
        window.onload = function()
		{
			$(".connect p").eq(0).animate({"left":"0%"}, 600);
			$(".connect p").eq(1).animate({"left":"0%"}, 400);
		}
		function is_hide(){ $(".alert").animate({"top":"-40%"}, 300) }
		function is_show(){ $(".alert").show().animate({"top":"45%"}, 300) }
    </script>
    <title></title>
</head>
<body style="background-color:rgb(218, 248, 244)">
    <form id="form1" runat="server">

        

        <div style="width: 92%; height: 70%; position: absolute; margin: auto; top: 0; bottom: 0; right: 0; left: 0;">
             

            <div style="text-align: center;padding-bottom:20px">
                <h1 style="font-size: 30px;color:white;">账号注册</h1>
            </div>
                        <div class="hang">
                            <div class="input-group">
                                <div class="input-group-addon" style="background-color:rgba(45,45,45,.15) !important;border:0px;">
                                    <img src="images/Login/Phone1.png" width="17" id="dImg" alt="" />
                                </div>
                                <asp:TextBox ID="UserName" runat="server" onfocus="IfShow('0')" onkeydown="IfShow('0')" lay-verify="phone" autocomplete="off" ForeColor="White" BorderStyle="None" CssClass="form-control px" Width="100%" MaxLength="30" placeholder="手机号"></asp:TextBox>
                                <label id="lblU" class="error" style="display: none">请填写手机号</label>
                            </div>
                        </div>
                        <div class="hang">
                            <div class="input-group">
                                <div class="input-group-addon" style="background-color:rgba(45,45,45,.15) !important;border:0px;">
                                    <img src="images/Login/pass.png" width="17" alt="" />
                                </div>
                                <asp:TextBox ID="Password" runat="server" onfocus="IfShow('1')" onkeydown="IfShow('1')" TextMode="Password" ForeColor="White" MaxLength="20" Width="100%" BorderStyle="None" CssClass="form-control px" placeholder="密码（不少于6位）"></asp:TextBox>
                                <label id="lblU1" class="error" style="display: none">请填写密码</label>
                            </div>
                            <div id="capslock" style="display: none; font-size: 11px; margin-top: 6px; color: white"><i></i><s></s>键盘大写锁定已打开</div>
                        </div>

                        
                        <div class="hang" id="dyzm">
                            <div class="input-group">
                                <div class="input-group-addon" style="background-color:rgba(45,45,45,.15) !important;border:0px;">
                                    <img src="images/Login/yzm.png" width="17" alt="" />
                                </div> 
                                <input class="form-control px" id="txtyzm" onfocus="IfShow('3')" onkeydown="IfShow('3')" placeholder="请输入验证码" style="float: left;width:55%;border:none;color:white;margin-top:1px" />
                                <label id="lblyzm" class="error" style="display: none; margin-right: 18%;">请输入验证码</label>
                                <img id="imgCaptcha" alt="验证码" title="点击刷新验证码" style="width: 25%; height: 34px; margin-top: 2px; cursor: pointer; border-radius: 4px;" onclick="yzmGet()" />
                            </div>
                        </div>


                         <div id="tkAgree"style="margin-top:20px;">
                            <input type="checkbox" onchange="hideRead()" lay-filter="agree" id="IfAgree" lay-skin="primary"/>
                        
                               <a  onclick="tanchu()" >我已阅读并同意相关服务条款和隐私政策</a>
                               
                           
                         </div>
                         <div>
                             <label id="lbRead"  style="color:red;font-weight:500;cursor:text;transition:.25s ease-out;display: none">请勾选“阅读并同意相关服务条款和隐私政策”</label>
                         </div>

            <div class="item item-login-option">
                <p class="op-container">
                    <span id="register" class="forget-pwd" style="left: 0px"><a href="LoginNew.aspx" style="float:right;">已有账号，跳转登录</a>   </span>
                    
                </p>
            </div>
                        

                        <div class="hang input-group" style="margin-top: 40px; text-align: center;display:block">
                            <input type="button"class="btn btn-info nopadding" id="btnRegister" onclick="Register()" tanchuclass="btn"   style =" 20px; background-color: #00CEBD; color: white; width: 30%;" value="注            册" />
                            
                            
                            <asp:TextBox ID="txtType" runat="server" Style="display: none" Text="0"></asp:TextBox>
                        </div>
        </div>
    </form>
</body>
</html>
