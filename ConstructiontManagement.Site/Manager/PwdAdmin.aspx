<%@ Page Language="C#" AutoEventWireup="true" CodeFile="PwdAdmin.aspx.cs" Inherits="Manager_PwdAdmin" %>


<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <meta name="viewport" content="width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no">
    <link rel="stylesheet" href="../js/layui2.2.3/css/layui.css" />
    <link rel="stylesheet" href="../css/baseCss.css" />
    <script src="../js/jquery-1.11.1.min.js"></script>
    <script src="../js/layui2.2.3/layui.js"></script>
    <script src="../js/layui2.2.3/lay/modules/element.js"></script>
    <script src="../js/layui2.2.3/lay/modules/form.js"></script>
    <script src="../js/layui2.2.3/lay/modules/table.js"></script>
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <div class="layui-row" style="border-bottom:1px solid #8fc2f8;">
                <div class="layui-col-xs9"  style="padding:10px;">
                    <span style="font-size:16px;color:#45add4"><%=id%></span> 密码修改
                </div>
                <div class="layui-col-xs3">
                    <input type="password" id="pwd1" runat="server" value="" class="layui-input" placeholder="新登录密码" maxlength="16" onkeydown="if(event.keyCode==32) return false" />
                </div>
            </div>
            <div class="layui-row" style="padding:10px;">
                <div class="layui-col-xs9"  >
                    
                </div>
                <div class="layui-col-xs3">
                    <input type="hidden" id="staffNo" runat="server" />
                    <input type="password" id="pwd2" runat="server" value="" class="layui-input" placeholder="再次输入新登录密码" maxlength="16" onkeydown="if(event.keyCode==32) return false" />
                </div>
            </div>
            <div class="layui-row" style="padding:10px;text-align:right">
                <input type="button" class="layui-btn layui-btn-danger" value="保存" id="btnPwd" />
            </div>
    </form>
    <script>
        layui.use('layer', function () {
                var layer = layui.layer;
            $("#btnPwd").on("click", function () {
                if ($("#pwd1").val() !== $("#pwd2").val()) {
                    layer.msg("登录密码不一致");
                    return;
                }
                if ($("#pwd1").val()==""||$("#pwd2").val()=="") {
                    layer.msg("请设置登录密码");
                    return;
                }
                if ($("#pwd1").val().length<6) {
                    layer.msg("密码长度在6~16位之间");
                        return;
                }
                  

                    $.ajax({
                        url: "PwdAdmin.aspx/UpdateAccountPwd",
                        data: JSON.stringify({ pwd: $("#pwd1").val(), staffno: $("#staffNo").val() }),
                        type: "post",
                        dataType: "json",
                        contentType: "application/json",
                        success: function (datas) {
                            var dt = datas.d;
                            switch (dt) {
                                case "1":
                                    layer.msg('编辑成功', {
                                        icon: 1,
                                        time: 1500
                                    }, function () {
                                        location.href = 'Account.aspx';
                                    }); 
                                    break;
                                default:
                                     layer.msg(dt.split("!")[0], {
                                        icon: 1,
                                        time: 1500
                                    }); 
                                    break;
                            }
                        },
                        error: function (datas) {
                            alert("服务器开小差了,请稍后重试！", "-1");
                        }
                    })

            })
        });

    </script>
</body>
</html>
