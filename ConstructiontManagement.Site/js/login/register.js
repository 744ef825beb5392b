// register_zfb.aspx: the captcha image, the input hints, the terms, registration (served as js/login/register.js).
$(function () {
    yzmGet();
});

//刷新验证码
function yzmGet() {
    $("#imgCaptcha").attr("src", "RegisterCaptcha.ashx?t=" + new Date().getTime());
}

//输入时隐藏对应的提示: 0 手机号, 1 密码, 3 验证码
function IfShow(n) {
    var labels = { "0": "#lblU", "1": "#lblU1", "3": "#lblyzm" };
    $(labels[n]).hide();
}

//勾选同意后隐藏提示
function hideRead() {
    if ($("#IfAgree").is(":checked")) {
        $("#lbRead").hide();
    }
}

//服务条款和隐私政策
function tanchu() {
    layui.use('layer', function () {
        layui.layer.open({
            title: '服务条款和隐私政策',
            content: '注册即表示您同意本站的服务条款和隐私政策。',
            btn: ['同意'],
            yes: function (index) {
                $("#IfAgree").prop("checked", true);
                hideRead();
                layui.layer.close(index);
            }
        });
    });
}

//注册
function Register() {
    var phone = $.trim($("#UserName").val());
    var pwd = $("#Password").val();
    var yzm = $.trim($("#txtyzm").val());
    if (phone == "") {
        $("#lblU").text("请填写手机号").show();
        return;
    }
    if (!/^1[3-9]\d{9}$/.test(phone)) {
        $("#lblU").text("手机号格式错误").show();
        return;
    }
    if (pwd == "") {
        $("#lblU1").text("请填写密码").show();
        return;
    }
    if (pwd.length < 6) {
        $("#lblU1").text("密码不少于6位").show();
        return;
    }
    if (yzm == "") {
        $("#lblyzm").show();
        return;
    }
    if (!$("#IfAgree").is(":checked")) {
        $("#lbRead").show();
        return;
    }
    $.ajax({
        url: "register_zfb.aspx/Register1",
        data: JSON.stringify({ strUserName: phone, strPassword: pwd, captcha: yzm }),
        type: "post",
        dataType: "json",
        contentType: "application/json",
        success: function (datas) {
            if (datas.d == "1") {
                alert("注册成功");
                location.href = "LoginNew.aspx";
            } else {
                alert(datas.d);
                $("#txtyzm").val("");
                yzmGet();
            }
        },
        error: function () {
            alert("服务器开小差了,请稍后重试！");
        }
    });
}
