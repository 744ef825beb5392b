<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Login.aspx.cs" Inherits="ConsForm_Login" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>管道图系统-用户登录界面</title>
    <meta name="viewport" content="width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no" />
    <link rel="stylesheet" href="../css/index.css?x=1213" />
    <link rel="stylesheet" href="../css/loginwap.css" />
    <link rel="stylesheet" href="../css/bootstrap.min.css" />
    <script src="../js/jquery-1.11.1.min.js"></script>
    <style type="text/css">
        html, body {
            height: 100%;
            width: 100%;
        }
        .op-container {
            position: relative;
            width: 100%;
            margin: 20px 0;
            text-align: left;
            font-size: 16px;
        }
        .op-container .go-register {
                text-decoration: underline;
                color: #858585;
            }
            .op-container .forget-pwd {
                position: absolute;
                right: 0;
                text-decoration: underline;
                color: #858585;
            }

        .mask {
            position: fixed;
            display: none;
            top: 0;
            bottom: 0;
            right: 0;
            left: 0;
            background-color: rgba(0,0,0,0.5);
        }

        .retrive-pwd-ways {
            position: fixed;
            display: none;
            bottom: 5px;
            left: 10px;
            right: 10px;
            font-size: 16px;
        }
        .retrive-pwd-ways li {
                background-color: #fff;
                width: 100%;
                height: 40px;
                line-height: 40px;
                text-align: center;
        }
       .retrive-pwd-ways li:nth-child(1) {
                    -moz-border-radius-topleft: 5px;
                    -webkit-border-top-left-radius: 5px;
                    border-top-left-radius: 5px;
                    -moz-border-radius-topright: 5px;
                    -webkit-border-top-right-radius: 5px;
                    border-top-right-radius: 5px;
                    border-bottom: 1px solid #9f9f9f;
                    border-radius: 5px;
                    -moz-border-radius: 5px;
                    -webkit-border-radius: 5px;
                }

                .retrive-pwd-ways li:last-child {
                    margin-top: 10px;
                    -moz-border-radius: 5px;
                    -webkit-border-radius: 5px;
                    border-radius: 5px;
                }

        .span {
            font-size: 16px;
            font-family: 'Microsoft YaHei';
            font-weight: 500;
            float: left;
            padding-top: 10px;
            padding-left: 3px;
        }

        .btnCode {
            height: 26px;
            font-size: 10px;
            border-top-left-radius: 8px;
            border-top-right-radius: 8px;
            border-bottom-left-radius: 8px;
            border-bottom-right-radius: 8px;
            background-color: #164c88;
            line-height: 26px;
            color: #fff;
            text-align: center;
            margin-left: 15px;
        }
    </style>
</head>
<body>
          <form id="form1" runat="server" style="background-color: #fff;height:100%">
        <asp:HiddenField ID="txtFrom" runat="server" />
        <div class="main">
            <div class="row" style="border-bottom: 1px solid #ccc;padding-bottom: 10px;">
                <div class="col-xs-12" style="text-align:center; font-family: 'Microsoft YaHei'; font-size: 18px; font-weight: bold;">管 道 图</div>
            </div>
            <div class="item item-tips"  >
                <div class="err-msg" style="padding:10px;text-align:center">
                    <img src="../images/qjb.jpg"  style="width:120px;height:120px;"/>
                </div>
            </div>
            <div class="item item-username" style="margin-top: 2rem;">
                <div style="border: 1px solid #ccc; padding-bottom: 5px;">
                    <input class="txt-input txt-username" style="width: 100%; border: 0px;text-align:center;" id="DocNo" type="text" placeholder="请输入工单号" autofocus="" required=""   maxlength="20" autocomplete="off" onkeyup="value=value.replace(/[\W]/g,'')"/>
                </div>
            </div>
              <div class="row">
                <div class="col-xs-12" style="text-align: center;">
                    <span  id="txtTishi" style="color: #ff6a00; font-size: 12px;"></span>
                </div>
            </div>
            <div class="item item-btns" style="margin-top: 20px">
                <a class="btn-login"   href="javascript:login();" id="btnLogin" style="background-color: orange; margin-top:10px; color: white">查&nbsp;&nbsp;看</a>
            </div>
          
        </div>
    </form>
    <link rel="stylesheet" href="../js/layui2.2.3/css/layui.css"/>
    <script src="../js/layui2.2.3/layui.js"></script>
    <script src="../js/layui2.2.3/lay/modules/form.js"></script>
    <script>
        function login() {
            if (Trim($("#DocNo").val(), "g") == "") {
                layer.msg("请输入工单号");
                return;
            }
            $.ajax({
                url: "login.aspx/getShowSource",
                data: "{DocNo:'" + $("#DocNo").val() + "'}",
                type: "post",
                dataType: "json",
                contentType: "application/json",
                success: function (datas) {
                    var dt = datas.d;
                    if (dt == "1") {
                        window.location.href = "ShowSource.aspx?DocNo=" + encodeURIComponent($("#DocNo").val());
                    } else if (dt == "2"){
                        window.location.href = "ShowSourceP.aspx?DocNo=" + encodeURIComponent($("#DocNo").val());
                    }
                    else {
                        layer.msg(dt, {
                            time: 2000 //2秒关闭（如果不配置，默认是3秒）
                        });
                    }
                },
                error: function (datas) {
                    layer.msg('服务器开小差了,请稍后重试！', {
                            time: 2000 //2秒关闭（如果不配置，默认是3秒）
                        });
                }
            });

        }

        function Trim(str, is_global) {
            var result;
            result = str.replace(/(^\s+)|(\s+$)/g, "");
            if (is_global.toLowerCase() == "g") {
                result = result.replace(/\s/g, "");
            }
            return result;
        }
    </script>
</body>
</html>
