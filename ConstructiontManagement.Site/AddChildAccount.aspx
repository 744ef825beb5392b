<%@ Page Language="C#" AutoEventWireup="true" CodeFile="AddChildAccount.aspx.cs" Inherits="AddChildAccount" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml" style="overflow-x:hidden">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <meta name="viewport" content="width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no" />
    <link rel="stylesheet" href="js/layui2.2.3/css/layui.css" />
    <script src="js/jquery-1.11.1.min.js"></script>
    <script src="js/layui2.2.3/layui.js"></script>
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <div class="layui-row" style="border-bottom:1px solid #8fc2f8;">
            <div class="layui-col-xs9" style="padding:10px;">
                <span style="font-size:16px;color:#45add4">新增子账号:</span>
            </div>
            <div class="layui-col-xs3" style="padding:10px;text-align:right">
                <a href="AccountSettingV.aspx"><img src="images/uback.png" style="width:30px" /></a>
            </div>
        </div>
        <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
            <div class="layui-col-xs3" style="height:38px">
                <span style="width: 30%;position:relative;top:25%">姓名:</span>
            </div>
            <div class="layui-col-xs9">
                <input type="text" id="Name" class="layui-input" value="" autocomplete="off" maxlength="10" />
            </div>
        </div>
        <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
            <div class="layui-col-xs3" style="height:38px">
                <span style="width: 30%;position:relative;top:25%">手机号:</span>
            </div>
            <div class="layui-col-xs9">
                <input type="text" id="Phone" class="layui-input" value="" autocomplete="off" maxlength="11" />
            </div>
        </div>
        <div class="layui-row" style="padding-top:15px;width:90%;margin:auto;color:#999">默认密码为123456</div>
        <div class="layui-row" style="padding-top:15px;width:90%;margin:auto;text-align:center">
            <input type="button" class="layui-btn layui-btn-danger" value="保存信息" id="btn1" />
        </div>
    </form>
    <script>
        layui.use('layer', function () {
            var layer = layui.layer;
            $("#btn1").on("click", function () {
                if ($("#Name").val() == "") {
                    layer.msg("姓名不能为空");
                    return;
                }
                if (!/^1[3-9]\d{9}$/.test($("#Phone").val())) {
                    layer.msg("手机格式错误");
                    return;
                }
                $.ajax({
                    url: "AddChildAccount.aspx/AddAccount",
                    data: JSON.stringify({ strUserName: $("#Name").val(), strPhone: $("#Phone").val(), staffNo: '<%=staffNo%>' }),
                    type: "post",
                    dataType: "json",
                    contentType: "application/json",
                    success: function (datas) {
                        if (datas.d == "1") {
                            layer.msg('新增成功!', { icon: 1, time: 1500 }, function () {
                                location.href = 'AccountSettingV.aspx';
                            });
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
</body>
</html>
