<%@ Page Language="C#" AutoEventWireup="true" CodeFile="PanoGroup_GD.aspx.cs" Inherits="PanoGroup_GD" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
<meta http-equiv="Content-Type" content="text/html; charset=utf-8"/>
    <meta name="viewport" content="width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no" />
    <link rel="stylesheet" href="js/layui2.2.3/css/layui.css"/>
    <script src="js/jquery-1.11.1.min.js"></script>
    <script src="js/layui2.2.3/layui.js"></script>
    <script src="js/layui2.2.3/lay/modules/form.js"></script>
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <div class="layui-row" style="border-bottom: 1px solid rgba(22, 155, 213, 0.2);">
            <div class="layui-col-xs6" style="padding:10px">
            <span style="font-size:17px;color:rgba(22, 155, 213, 1)">项目分组</span>
                </div>
                <div class="layui-col-xs3" style="padding:10px;text-align:right">
                    </div>
            <div class="layui-col-xs3" style="padding: 10px; text-align: right;">
                <a href="ConstructionSitePano.aspx?ID=<%=HttpUtility.UrlEncode(projectID ?? "")%>">   <img src="images/u96.png" style="width:20px;" />返回 </a> 
                   
                </div>
                  <input type="hidden" id="hiddenGroup" runat="server" />
            
        </div>
    <div class='layui-row'style="margin-bottom:10px;margin-top:10px" >
        <input value="" id='imgID' type='hidden' />
        <div class="layui-col-xs3" style='margin: 3px;text-align:center'>
            <input type="button" class="layui-btn layui-btn-normal layui-btn-sm" id="btn1" onclick='swtichG("1")' runat="server" />
        </div>
        <div class="layui-col-xs3" style='margin: 3px;text-align:center'>
            <input type="button" class="layui-btn layui-btn-normal layui-btn-sm" id="btn2" onclick='swtichG("2")' runat="server" />
        </div>
        <div class="layui-col-xs3" style='margin: 3px;text-align:center'>
            <input type="button" class="layui-btn layui-btn-normal layui-btn-sm" id="btn3" onclick='swtichG("3")' runat="server" />
        </div>
        <div class="layui-col-xs3" style='margin: 3px;text-align:center'>
            <input type="button" class="layui-btn layui-btn-normal layui-btn-sm" id="btn4" onclick='swtichG("4")' runat="server" />
        </div>
        <div class="layui-col-xs3" style='margin: 3px;text-align:center'>
            <input type="button" class="layui-btn layui-btn-normal layui-btn-sm" id="btn5" onclick='swtichG("5")' runat="server" />
        </div>
        <input type="hidden" id="hiddenID" runat="server" />
        <div class="layui-col-xs3" style='margin: 3px;text-align:center'>
            <input type="button" class="layui-btn layui-btn-normal layui-btn-sm" id="btn6" onclick='swtichG("6")' runat="server" />
        </div>
    </div>
    <div class="layui-row layui-form" style="margin: auto; width: 90%; padding-top: 20px; border-top: 1px solid gray;height: 40px; padding: 5px;" id="div1" runat="server">
            <div class="layui-col-xs2" style="text-align:right;padding-top:8px">
                <span>是否显示</span>
            </div>
        <div class="layui-col-xs2">
            &nbsp&nbsp
            </div>
            <div class="layui-col-xs6">
                <input type="checkbox" name="zzz" lay-skin="switch" lay-text="开启|关闭" id="Checkbox" lay-filter="IFmessage" runat="server" />
            </div>
            </div>

   
    <div class='layui-row layui-form' style='margin: auto; width: 90%; padding-top: 20px;height: 40px; padding: 5px;'>
            <div class="layui-col-xs2" style="text-align:right;padding-top:8px">
                <span>分组名称</span>
            </div>
        <div class="layui-col-xs2">
            &nbsp&nbsp
            </div>
            <div class="layui-col-xs6">
                <input type="text" name="title" autocomplete="off" class="layui-input" id="GroupName" maxlength="6" runat="server" />
            </div>
            </div>
    <div class='layui-row layui-form' style='margin: auto; width: 90%; padding-top: 20px;height: 40px; padding: 5px;text-align:center'>
        <asp:Button Text="保存设置" ID="btn_save" runat="server" CssClass="layui-btn" OnClick="Btn_save_Click" />
        </div>
        </form>
<script>
    function swtichG(str) {
    location.href = "PanoGroup_GD.aspx?ID=<%=HttpUtility.JavaScriptStringEncode(projectID ?? "")%>&Group=" + str;
    
    }
    layui.use('form', function () {
        var form = layui.form;
        form.render();
    });  
</script>
</body>
    
</html>
