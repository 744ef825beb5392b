<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SGBD.aspx.cs" Inherits="SGBD" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <meta name="viewport" content="width=device-width,height=device-height,initial-scale=1.0,maximum-scale=1.0,user-scalable=no" />
  
     <link href="../css/baseCss.css" rel="stylesheet" />

    <link href="../js/layui2.2.3/css/layui.css" rel="stylesheet" />
     <script src="../js/jquery-1.11.1.min.js"></script>
    <script src="../js/layui2.2.3/layui.all.js"></script>
   <script src="../js/layui2.2.3/lay/modules/layer.js"></script>
    <title>施工报单</title>
</head>
<body>
    <form id="form1" runat="server">
        <div style="position: relative;width: 100%;height: 99.8%;overflow: hidden;top:1px;left:0px">
            
            <div style="overflow:auto;height:90%;overflow-x:hidden;padding-bottom:25px">
                <input type="hidden" id="StaffNo" runat="server" />

                <div class="layui-row" style="border-bottom: 1px solid #ccc;">
                    <div class="layui-col-xs10" style="padding: 10px;">
                        <span style="font-size:16px;color:#45add4;font-weight:bold">工单信息</span>
                    </div>
                    <div class="layui-col-xs2" style="padding:10px;text-align:right">
                     <img src="../images/uback.png" style="width:30px;margin:auto" onclick="history.back(-1)" /> 
                 </div>
                </div>
                <div class="layui-row" style="padding-top: 15px; width: 95%; margin: auto">
                    <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">信息标题:</span>
                </div>
                <div class="layui-col-xs9">
                    <input type="text" class="layui-input" id="Title" maxlength="20" runat="server" data-key="true" />
                </div>
                </div>
                <div class="layui-row" style="padding-top: 15px; width: 95%; margin: auto">
                    <div class="layui-col-xs3" style="height:38px">
                        <span class="layui-badge-dot" style="top:20%"></span>
                    <span style="width: 30%;position:relative;top:25%">工单号:</span>
                </div>
                <div class="layui-col-xs9">
                    <input type="text" class="layui-input" id="txtDocNo" maxlength="20" runat="server" data-key="true" onkeyup="value=value.replace(/[\W]/g,'')" />
                </div>
                </div>
                
                <div class="layui-row" style="border-bottom: 1px solid #ccc;">
                    <div class="layui-col-xs10" style="padding: 10px;">
                        <span style="font-size:16px;color:#45add4;font-weight:bold">业主信息</span>
                    </div>
                    
                </div>
                <div class="layui-row" style="padding-top: 15px; width: 95%; margin: auto">
                    <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">业主姓名:</span>
                </div>
                <div class="layui-col-xs9">
                    <input type="text" class="layui-input" id="txtName" maxlength="10" runat="server" data-key="true" />
                </div>
                </div>
                <div class="layui-row" style="padding-top: 15px; width: 95%; margin: auto">
                    <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">业主手机号:</span>
                </div>
                <div class="layui-col-xs9">
                    <input type="text" class="layui-input" id="txtTel" maxlength="11" runat="server" data-key="true" />
                </div>
                </div>
                <div class="layui-row" style="padding-top: 15px; width: 95%; margin: auto">
                    <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">所属区域:</span>
                </div>
                <div class="layui-col-xs9">
                    <input type="text" class="layui-input" id="txtAddress" maxlength="20" runat="server" data-key="true" />
                </div>
                </div>
                <div class="layui-row" style="padding-top: 15px; width: 95%; margin: auto">
                    <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">详细地址:</span>
                </div>
                <div class="layui-col-xs9">
                    <input type="text" class="layui-input" id="txtAddressDetail" maxlength="40" runat="server" data-key="true" />
                </div>
                </div>
                <div class="layui-row" style="border-bottom: 1px solid #ccc;">
                    <div class="layui-col-xs10" style="padding: 10px;">
                        <span style="font-size:16px;color:#45add4;font-weight:bold">经销商信息</span>
                    </div>
                </div>
                <div class="layui-row" style="padding-top: 15px; width: 95%; margin: auto">
                    <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">经销商信息:</span>
                </div>
                <div class="layui-col-xs9">
                    <input type="text" class="layui-input" id="txtJXS" maxlength="20" runat="server" data-key="true" />
                </div>
                </div>
                 
                      <div class="layui-row" style="border-bottom: 1px solid #ccc;">
                    <div class="layui-col-xs10" style="padding: 10px;">
                        <span style="font-size:16px;color:#45add4;font-weight:bold">水工信息</span>
                    </div>
                </div>
                 <div class="layui-row" style="padding-top: 15px; width: 95%; margin: auto">
                     <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">水工姓名:</span>
                </div>
                <div class="layui-col-xs9">
                    <input type="text" class="layui-input" id="txtSGName" maxlength="10" runat="server" data-key="true" />
                </div>
                </div>
                <div class="layui-row" style="padding-top: 15px; width: 95%; margin: auto">
                    <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">水工手机号:</span>
                </div>
                <div class="layui-col-xs9">
                    <input type="text" class="layui-input" id="txtSGTel" maxlength="11" runat="server" data-key="true" />
                </div>
                </div>
                 <div class="layui-row" style="padding-top:15px;width:95%;margin:auto">
                     <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">备注:</span>
                </div>
                <div class="layui-col-xs9 layui-form">

                    <textarea class="layui-textarea" ID="txtMemo" runat="server" maxlength="50"></textarea>
                </div>
                </div>
                <div class="layui-row" style="padding-top: 15px; width: 95%; margin-bottom: 10px; text-align: center">
                    <asp:Button ID="btnSaveAdd" CssClass="layui-btn layui-btn-normal layui-btn-sm" runat="server" Text="保存信息" OnClick="btnSaveAdd_Click" OnClientClick="return check();" />
                </div>
            </div>
            
        </div>
    </form>
</body>
</html>

 
 
<script  type="text/javascript">
    //数据判断
    function check() {
        var bl = true;
        var myTel = /^(((13[0-9]{1})|(15[0-9]{1})|(18[0-9]{1})|(17[0-9]{1})|(14[0-9]{1})|(19[0-9]{1})|(16[0-9]{1}))+\d{8})$/;
        if (!myTel.test($("#txtTel").val())) {
            layer.msg("业主手机号格式有误！");
            return false;
        }

        if ($("#txtSGTel").val() != "") {
            if (!myTel.test($("#txtSGTel").val())) {
                layer.msg("水工手机号格式有误！");
                return false;
            }
        }
        $("#form1").find('input,select,textarea').each(function (r) {
            var name = $(this).attr("placeholder");
            var key = $(this).attr("data-key");
            if (name != "" && name != undefined && name != null && (key == true || key == "true")) {
                var val = $(this).val();
                if (val === "") {
                    layer.msg("请输入" + name);
                    bl = false;
                    return false;
                }
            } 
        })        
        return bl;
    }
    
</script>
