<%@ Page Language="C#" AutoEventWireup="true" CodeFile="LoginAdmin.aspx.cs" Inherits="Maneger_LoginAdmin" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <meta name="viewport" content="width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no">
        <meta name="description" content="" />
        <meta name="author" content="" />

        <!-- CSS -->
        <link rel="stylesheet" href="../js/BG/css/reset.css">
        <link rel="stylesheet" href="../js/BG/css/supersized.css">
        <link rel="stylesheet" href="../js/BG/css/style.css">
	<title>全景包后台登录</title>
</head>
<body>
    <form id="form1" runat="server">
        <div class="page-container">
            <h1>全景包后台登录</h1>
            <form action="" method="post">
				<div>
					<input type="text" id="loginname" name="username" class="username" placeholder="管理员账号" autocomplete="off" />
				</div>
                <div>
					<input type="password" id="nloginpwd" name="password" class="password" placeholder="密码" oncontextmenu="return false" onpaste="return false"  />
                </div>
                <button id="submit" type="button">登录</button>

                <div style="padding-top: 20px; margin-bottom: 34px; font-size: 14px; position: relative; width: 100%;">
                    <p class="op-container" style="position: relative; width: 100%; margin: 20px 0; text-align: left; font-size: 16px;">
                        
                       
                </p>
            </div>
                  <div style="padding-top: 80px; margin-bottom: 34px; font-size: 14px; position: relative; width: 100%;"><span class="u75">@上海翊谱信息科技有限公司</span></div>
            </form>
        </div>
        <script src="http://apps.bdimg.com/libs/jquery/1.6.4/jquery.min.js" type="text/javascript"></script>
        <script src="../js/jquery-1.11.1.min.js"></script>
        <script src="../js/BG/js/supersized.3.2.7.min.js"></script>
        <script src="../js/BG/js/supersized-init.js?x=123"></script>
        <script src="../js/layui2.2.3/layui.js"></script>
        <script>
            layui.use('layer', function () {
                $("#submit").on("click", function () {
                    var layer = layui.layer;
                if ($("#loginname").val() == "") {
                    layer.msg("请填写账号");
                    return;
                }
                if ($("#nloginpwd").val() == "") {
                    layer.msg("请输入密码");
                    return;
                }

                $.ajax({
                    url: "LoginAdmin.aspx/checkPwd",
                    data: JSON.stringify({ telephone: $("#loginname").val(), pwd: $("#nloginpwd").val() }),
                    type: "post",
                    dataType: "json",
                    contentType: "application/json",
                    success: function (datas) {
                        var dt = datas.d;
                        if (dt == "1") {
                            window.location.href = "index.aspx";
                        } else {
                            layer.msg("账号或密码不正确！")
                        }
                    },
                    error: function (datas) {
                        layer.msg("服务器开小差了,请稍后重试！", "-1");
                    }
                });
                })

            })

		window.onload = function()
		{
			$(".connect p").eq(0).animate({"left":"0%"}, 600);
			$(".connect p").eq(1).animate({"left":"0%"}, 400);
		}
		</script>
    </form>
</body>
</html>
