<%@ Page Language="C#" AutoEventWireup="true" CodeFile="accountsettingv.aspx.cs" Inherits="AccountSettingV" %>

<%-- Rebuilt from the literals of ASP/accountsettingv_aspx.cs (head, controls, staffNo);
     the body text and script between them were lost with the page's string resource and are written
     anew here: the account panel (LoginBand), the child accounts, mobile number, password, name. --%>
<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <meta name="viewport" content="width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no" />
    <link rel="stylesheet" href="js/layui2.2.3/css/layui.css" />
    <link rel="stylesheet" href="css/baseCss.css" />
    <script src="js/jquery-1.11.1.min.js"></script>
    <script src="js/layui2.2.3/layui.js"></script>
    <script src="js/layui2.2.3/lay/modules/element.js"></script>
    <script src="js/layui2.2.3/lay/modules/form.js"></script>
    <script src="js/layui2.2.3/lay/modules/table.js"></script>
    <title></title>
</head>
<body>
    <div class="layui-row" style="border-bottom:1px solid #8fc2f8;">
        <div class="layui-col-xs9" style="padding:10px;">
            <span style="font-size:16px;color:#45add4">账号设置:</span>
        </div>
        <div class="layui-col-xs3" style="padding:10px;text-align:right">
            <a href="javaScript:history.go(-1)"><img src="images/uback.png" style="width:30px" /></a>
        </div>
    </div>
    <div class="layui-tab layui-tab-brief">
        <ul class="layui-tab-title">
            <li class="layui-this">账号信息</li>
            <li>修改手机号</li>
            <li>修改密码</li>
            <li>修改姓名</li>
        </ul>
        <div class="layui-tab-content">
            <%--账号信息--%>
            <div class="layui-tab-item layui-show">
                <div style="display:none">
                    <select id="department" runat="server"><option>选择部门</option></select>
                </div>
                <div id="accountInfo"></div>
                <div id="childAccounts" style="display:none;padding-top:25px;width:90%;margin:auto">
                    <input type="button" class="layui-btn layui-btn-normal layui-btn-sm" value="新增子账号" onclick="location.href='AddChildAccount.aspx'" />
                    <table id="childTable" lay-filter="child"></table>
                </div>
            </div>
            <%--修改手机号--%>
            <div class="layui-tab-item">
                <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                    <div class="layui-col-xs3" style="height:38px"><span style="width: 30%;position:relative;top:25%">原手机号:</span></div>
                    <div class="layui-col-xs9"><input id="oldPhone" runat="server" class="layui-input" type="text" value="" placeholder="" /></div>
                </div>
                <div class="layui-row" style="padding-top:15px;width:90%;margin:auto;display:none">
                    <div class="layui-col-xs3" style="height:38px"><span style="width: 30%;position:relative;top:25%">验证码:</span></div>
                    <div class="layui-col-xs9"><input id="YzmPH" runat="server" class="layui-input" type="text" value="" placeholder="" /></div>
                </div>
                <div class="layui-row" style="padding-top:15px;width:90%;margin:auto;display:none">
                    <div class="layui-col-xs3" style="height:38px"><span style="width: 30%;position:relative;top:25%">短信码:</span></div>
                    <div class="layui-col-xs9"><input id="Text2" runat="server" class="layui-input" type="text" value="" placeholder="" /></div>
                </div>
                <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                    <div class="layui-col-xs3" style="height:38px"><span style="width: 30%;position:relative;top:25%">新手机号:</span></div>
                    <div class="layui-col-xs9"><input id="newPhone" runat="server" class="layui-input" type="text" value="" placeholder="" maxlength="11" /></div>
                </div>
                <div class="layui-row" style="padding-top:15px;width:90%;margin:auto;text-align:center">
                    <input type="button" class="layui-btn layui-btn-danger" value="保存" id="btnPhone" />
                </div>
            </div>
            <%--修改密码--%>
            <div class="layui-tab-item">
                <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                    <div class="layui-col-xs3" style="height:38px"><span style="width: 30%;position:relative;top:25%">新密码:</span></div>
                    <div class="layui-col-xs9"><input id="pwd1" runat="server" class="layui-input" type="password" value="" placeholder="" maxlength="16" onkeydown="if(event.keyCode==32) return false" /></div>
                </div>
                <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                    <div class="layui-col-xs3" style="height:38px"><span style="width: 30%;position:relative;top:25%">确认密码:</span></div>
                    <div class="layui-col-xs9"><input id="pwd2" runat="server" class="layui-input" type="password" value="" placeholder="" maxlength="16" onkeydown="if(event.keyCode==32) return false" /></div>
                </div>
                <div class="layui-row" style="padding-top:15px;width:90%;margin:auto;display:none">
                    <div class="layui-col-xs3" style="height:38px"><span style="width: 30%;position:relative;top:25%">验证码:</span></div>
                    <div class="layui-col-xs9"><input id="YzmPwd" runat="server" class="layui-input" type="text" value="" placeholder="" /></div>
                </div>
                <div class="layui-row" style="padding-top:15px;width:90%;margin:auto;display:none">
                    <div class="layui-col-xs3" style="height:38px"><span style="width: 30%;position:relative;top:25%">短信码:</span></div>
                    <div class="layui-col-xs9"><input id="Text5" runat="server" class="layui-input" type="text" value="" placeholder="" /></div>
                </div>
                <div class="layui-row" style="padding-top:15px;width:90%;margin:auto;text-align:center">
                    <input type="button" class="layui-btn layui-btn-danger" value="保存" id="btnPwd" />
                </div>
            </div>
            <%--修改姓名--%>
            <div class="layui-tab-item">
                <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                    <div class="layui-col-xs3" style="height:38px"><span style="width: 30%;position:relative;top:25%">姓名:</span></div>
                    <div class="layui-col-xs9"><input id="Name" runat="server" class="layui-input" type="text" value="" placeholder="" maxlength="6" /></div>
                </div>
                <div class="layui-row" style="padding-top:15px;width:90%;margin:auto;display:none">
                    <div class="layui-col-xs3" style="height:38px"><span style="width: 30%;position:relative;top:25%">验证码:</span></div>
                    <div class="layui-col-xs9"><input id="YzmName" runat="server" class="layui-input" type="text" value="" placeholder="" /></div>
                </div>
                <div class="layui-row" style="padding-top:15px;width:90%;margin:auto;display:none">
                    <div class="layui-col-xs3" style="height:38px"><span style="width: 30%;position:relative;top:25%">短信码:</span></div>
                    <div class="layui-col-xs9"><input id="Text3" runat="server" class="layui-input" type="text" value="" placeholder="" /></div>
                </div>
                <div class="layui-row" style="padding-top:15px;width:90%;margin:auto;text-align:center">
                    <input type="button" class="layui-btn layui-btn-danger" value="保存" id="btnName" />
                </div>
            </div>
        </div>
    </div>
    <script type="text/html" id="barChild">
        <a class="layui-btn layui-btn-xs" lay-event="edit">编辑</a>
        <a class="layui-btn layui-btn-danger layui-btn-xs" lay-event="del">删除</a>
    </script>
    <script>
        var staffNo = '<%= staffNo %>';
        function post(method, args, success) {
            $.ajax({
                url: "AccountSettingV.aspx/" + method,
                data: JSON.stringify(args),
                type: "post",
                dataType: "json",
                contentType: "application/json",
                success: function (datas) { success(datas.d); },
                error: function () { layui.layer.msg("服务器开小差了,请稍后重试！"); }
            });
        }
        //手机验证
        function checkPhone(phone) {
            return /^(((13[0-9]{1})|(14[0-9]{1})|(15[0-9]{1})|(16[0-9]{1})|(17[0-9]{1})|(18[0-9]{1})|(19[0-9]{1}))+\d{8})$/.test(phone);
        }
        layui.use(['element', 'form', 'table', 'layer'], function () {
            var form = layui.form, table = layui.table, layer = layui.layer;
            function saved(d) {
                if (d == "1") {
                    layer.msg('修改成功', { icon: 1, time: 1500 }, function () { location.reload(); });
                } else {
                    layer.msg(d);
                }
            }
            function delAccount(no, done) {
                post("DelAccount", { unsubscribe: String(no) }, function (d) {
                    if (d == "1") {
                        layer.msg('删除成功', { icon: 1, time: 1500 }, done);
                    } else {
                        layer.msg(d);
                    }
                });
            }
            function loadChildAccounts() {
                post("ChildAccountList", {}, function (d) {
                    table.render({
                        elem: '#childTable'
                        , data: JSON.parse(d)
                        , cols: [[
                            { field: 'StaffNo', title: '账号' }
                            , { field: 'StaffName', title: '姓名' }
                            , { field: 'MobileTel', title: '手机号' }
                            , { title: '操作', width: 130, toolbar: '#barChild' }
                        ]]
                        , page: true
                        , limit: 10
                    });
                });
            }
            //账号信息
            post("LoginBand", {}, function (d) {
                var info = JSON.parse(d);
                $("#accountInfo").html(info.html);
                form.render();
                if (info.childAccount == 1) {
                    $("#childAccounts").show();
                    loadChildAccounts();
                }
            });
            $("#accountInfo").on("click", "input[value='注销用户']", function () {
                layer.confirm("确定注销当前账号吗？", function () {
                    delAccount(staffNo, function () { location.href = "LoginNew.aspx"; });
                });
            });
            table.on('tool(child)', function (obj) {
                if (obj.event === 'edit') {
                    location.href = "UpdateChildAccount.aspx?ID=" + obj.data.StaffNo;
                } else if (obj.event === 'del') {
                    layer.confirm("确定删除该子账号吗？", function (index) {
                        layer.close(index);
                        delAccount(obj.data.StaffNo, loadChildAccounts);
                    });
                }
            });
            $("#btnPhone").on("click", function () {
                if ($("#oldPhone").val() == "") {
                    layer.msg("请填写原手机号");
                    return;
                }
                if (!checkPhone($("#newPhone").val())) {
                    layer.msg("手机格式错误");
                    return;
                }
                post("UpdateAccountPhone", { oldPhone: $("#oldPhone").val(), newPhone: $("#newPhone").val() }, saved);
            });
            $("#btnPwd").on("click", function () {
                if ($("#pwd1").val() !== $("#pwd2").val()) {
                    layer.msg("登录密码不一致");
                    return;
                }
                if ($("#pwd1").val() == "") {
                    layer.msg("请设置登录密码");
                    return;
                }
                if ($("#pwd1").val().length < 6) {
                    layer.msg("密码长度在6~16位之间");
                    return;
                }
                post("UpdateAccountPwd", { pwd: $("#pwd1").val() }, saved);
            });
            $("#btnName").on("click", function () {
                if ($("#Name").val() == "") {
                    layer.msg("姓名不能为空");
                    return;
                }
                post("UpdateAccountName", { name: $("#Name").val() }, saved);
            });
        });
    </script>
</body>
</html>
