<%@ Page Language="C#" AutoEventWireup="true" CodeFile="PanoBGMS_GD.aspx.cs" Inherits="PanoBGMS_GD" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8"/>

    <meta name="viewport" content="width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no"/>
    <link rel="stylesheet" href="js/layui2.2.3/css/layui.css" />
    <script src="js/jquery-1.11.1.min.js"></script>
    <script src="js/layui2.2.3/layui.js"></script>
    <script src="js/layui2.2.3/lay/modules/form.js"></script>
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
                <div class="layui-row" style="margin: auto; width: 80%; text-align: center; padding: 20px;margin-top:20px">
                    
                    <div class="layui-col-xs7 layui-col-xs-offset3" style="padding:10px;text-align:right">
                    </div>
            <div class="layui-col-xs3" style="padding: 10px; text-align: right;">
                <a href="ConstructionSitePano.aspx?ID=<%: HttpUtility.UrlEncode(projectID ?? "") %>">   <img src="images/u96.png" style="width:20px;" />返回 </a> 
                </div>
                  <input type="hidden" id="panoID" runat="server"/>
                  <div class="layui-col-xs12 layui-form">
                  <input id="IFBgm" type="checkbox" runat="server" name="open" lay-skin="switch" lay-filter="switchTest" lay-text="开启|关闭">

                <select name="city" lay-verify="Bgm" runat="server" id="BgmDropList">

                  </select>
               </div>
            

            </div>

        <div class="layui-row" style="margin: auto; width: 80%; text-align: center; padding: 20px;margin-top:20px;border-bottom: 1px solid rgba(20, 25, 27, 0.2);">
                 <input type="button" value="保存设置" id="btn_save" runat="server" class="layui-btn layui-btn-sm" onclick="saveBgm()"/>

             </div>
        <div class="layui-row" style="margin: auto; width: 80%; text-align: center; padding: 20px;margin-top:20px;">
                  <a href="PanoBGM_GD.aspx?ID=<%: HttpUtility.UrlEncode(projectID ?? "") %>">   
                      
                      <img src="images/u96.png" style="width:20px;" />
                       <span style="font-size:16px">点击全景背景音乐库切换音乐</span> 
                  </a>
                 <div style="font-size:18px;text-align:left">全景背景音乐库：默认背景音乐 <span style="color:red;"><%: oldBgm %></span> </div>
             </div>
        <script>
            layui.use('form', function () {
                var form = layui.form;
                form.render();
            });

            function saveBgm() {
                $.ajax({
                    type: "POST",
                    url: "PanoBGMS_GD.aspx/SaveBGM",
                    contentType: "application/json; charset=utf-8",
                    dataType: "json",
                    data: JSON.stringify({
                        panoID: $("#panoID").val(),
                        BgmID: $("#BgmDropList").val(),
                        state: $("#IFBgm").is(":checked") ? "1" : "0",
                        bgm: $("#BgmDropList option:selected").text()
                    }),
                    success: function (data) {
                        if (data.d == "1") {
                            location.href = "PanoBGMS_GD.aspx?ID=<%= HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(projectID ?? "")) %>";
                        } else {
                            alert(data.d);
                        }
                    }
                });
            }
        </script>
    </form>
</body>
</html>
