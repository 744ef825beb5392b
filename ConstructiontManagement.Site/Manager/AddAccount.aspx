<%@ Page Language="C#" AutoEventWireup="true" MaintainScrollPositionOnPostback="true"  EnableEventValidation="false" CodeFile="AddAccount.aspx.cs" Inherits="Manager_AddAccount" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml" style="overflow-x:hidden">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8">
    <meta name="viewport" content="width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no">
    <link rel="stylesheet" href="../js/layui2.2.3/css/layui.css">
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
                    <span style="font-size:16px;color:#45add4">新增账户:</span>
                </div>
        <div class="layui-col-xs3"  style="padding:10px;text-align:right">
           <a href="javaScript:history.go(-1)">  <img src="../images/uback.png" style="width:30px"  /> </a>
             </div>
            </div>
            
            <%--主体开始--%>
         
          <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">姓名:</span>
                </div>
                <div class="layui-col-xs9">
                    <input type="text" id="Name" runat="server"  class="layui-input" value="" placeholder="" autocomplete="off" maxlength="10" />
                </div>
            </div>
        <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%" >手机号:</span>
                </div>
                <div class="layui-col-xs9">
                    <input type="text" id="Phone" runat="server"  class="layui-input" value="" placeholder=""   maxlength="11" autocomplete="off"  />
                </div>
            </div>
         <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">密码:</span>
                </div>
                <div class="layui-col-xs9">
                    <input type="password" id="pwd" runat="server"  class="layui-input" maxlength="16" autocomplete="off" onkeydown="if(event.keyCode==32) return false" />
                </div>
            </div>
            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">账户类型:</span>
                </div>
                <div class="layui-col-xs9 layui-form">
                    <select id="userType" runat="server" lay-verify="ut">
                       
                    </select>
                </div>
            </div>
            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">VIP起始时间:</span>
                </div>
                <div class="layui-col-xs9">
                    <input type="text" runat="server"  id="beginDate" placeholder="起始日期" name="TrnDate" class="layui-input" autocomplete="off" />
                </div>
            </div>
            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">VIP结束时间:</span>
                </div>
                <div class="layui-col-xs9">
                    <input type="text" runat="server" id="endDate"  placeholder="截止日期" name="TrnDate" class="layui-input" autocomplete="off" />
                </div>
            </div>

        <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">所属父亲账户:</span>
                </div>
                <div class="layui-col-xs9">
                    <input type="text" id="fAccount" runat="server"  class="layui-input" value="" placeholder="" />
                </div>
            </div>

          <div class="layui-row" style="padding-top:15px;width:90%;margin:auto;text-align:center">
              <input type="button"  class="layui-btn layui-btn-danger " value="保存信息" id="btn1"  />
           </div>

        <script>
            layui.use('laydate', function () {
                var laydate = layui.laydate;

                //执行一个laydate实例
                laydate.render({
                    elem: '#beginDate' //指定元素
                    , format: 'yyyy-MM-dd'
                });
                laydate.render({
                    elem: '#endDate' //指定元素
                    , format: 'yyyy-MM-dd'
                    , max: '2119-12-31'
                });
            });


             layui.use('layer', function () {
                $("#btn1").on("click", function () {
                    var layer = layui.layer;
                    if ($("#Name").val() == ""){
                        layer.msg("姓名不能为空");
                        return;
                    }
                    if ($("#pwd").val() == ""){
                        layer.msg("密码不能为空");
                        return;
                    }
                    if ($("#pwd").val().length < 6) {
                        layer.msg("密码长度在6~16位之间");
                        return;
                    }
                    if ($("#beginDate").val() > $("#endDate").val()) {
                        layer.msg("起始时间不能大于结束时间");
                        return;
                    }
                    if (!checkPhone()) {
                        layer.msg("手机格式错误");
                        return;
                    }
                    if ($("#userType").val()=="2"&&$("#fAccount").val()=="") {
                        layer.msg("新增子账户时需要填写所属父账户！");
                        return;
                    }
                    if ($("#userType").val() == "1") {
                        if ($("#endDate").val() == "" || $("#beginDate").val() == "") {
                        layer.msg("新增VIP账户时需要填写起始时间！");
                        return;
                        }
                    }
                    
                $.ajax({
                    url: "AddAccount.aspx/AddAccount",
                    data: JSON.stringify({ staffName: $("#Name").val(), strPassword: $("#pwd").val(), userType: $("#userType").val(), telephone: $("#Phone").val(), beginDate: $("#beginDate").val(), endDate: $("#endDate").val(), SuperiorAccount: $("#fAccount").val() }),
                    type: "post",
                    dataType: "json",
                    contentType: "application/json",
                    success: function (datas) {
                        var dt = datas.d;
                        if (dt == "1") {
                            layer.msg('新增成功!'); 
                        } else {
                            layer.msg(dt)
                        }
                    },
                    error: function (datas) {
                        layer.msg("服务器开小差了,请稍后重试！");
                    }
                });
                })

            })
            //手机验证
            function checkPhone() {
                var myreg = /^(((13[0-9]{1})|(14[0-9]{1})|(15[0-9]{1})|(16[0-9]{1})|(17[0-9]{1})|(18[0-9]{1})|(19[0-9]{1}))+\d{8})$/;
                if (!myreg.test($("#Phone").val())) {
                    return false;
                }
                return true;
            }
        </script>
    </form>
</body>
</html>
