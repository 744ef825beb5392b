<%@ Page Language="C#" AutoEventWireup="true" CodeFile="LoginNew.aspx.cs" Inherits="LoginNew" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <meta name="viewport" content="width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no">
    <link rel="stylesheet" href="js/layui2.2.3/css/layui.css">
    <title>登录</title>
</head>
<body>
    <form id="form1" runat="server">
        <div style="width: 80%; margin: 60px auto;">
            <h2 style="text-align: center; margin-bottom: 20px;">登录</h2>
            <input type="text" id="loginname" class="layui-input" placeholder="手机号" autocomplete="off" />
            <input type="password" id="loginpwd" class="layui-input" placeholder="密码" style="margin-top: 10px;" />
            <button id="submit" type="button" class="layui-btn" style="width: 100%; margin-top: 20px;">登录</button>
            <p style="margin-top: 15px; text-align: right;"><a href="register_zfb.aspx">注册</a></p>
        </div>
        <script src="js/jquery-1.11.1.min.js"></script>
        <script src="js/layui2.2.3/layui.js"></script>
        <script>
            layui.use('layer', function () {
                var layer = layui.layer;
                $("#submit").on("click", function () {
                    if ($("#loginname").val() == "") {
                        layer.msg("请填写手机号");
                        return;
                    }
                    if ($("#loginpwd").val() == "") {
                        layer.msg("请输入密码");
                        return;
                    }
                    $.ajax({
                        url: "LoginNew.aspx/checkPwd",
                        data: JSON.stringify({ telephone: $("#loginname").val(), pwd: $("#loginpwd").val() }),
                        type: "post",
                        dataType: "json",
                        contentType: "application/json",
                        success: function (datas) {
                            if (datas.d == "1") {
                                window.location.href = "Index.aspx";
                            } else {
                                layer.msg(datas.d);
                            }
                        },
                        error: function () {
                            layer.msg("服务器开小差了,请稍后重试！");
                        }
                    });
                });
            });
        </script>
    </form>
</body>
</html>
