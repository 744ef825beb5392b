<%@ Page Language="C#" AutoEventWireup="true" CodeFile="PanoBGM_GD.aspx.cs" Inherits="PanoBGM_GD" EnableSessionState="True" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <meta name="viewport" content="width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no;">
    <link href="js/layui2.2.3/css/layui.css" rel="stylesheet" />
    <script src="js/jquery-1.11.1.min.js"></script>
    <script src="js/layui2.2.3/layui.js"></script>
    <script src="js/layui2.2.3/lay/modules/form.js"></script>
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <!--第一部分-->
        <!--logo全景展示-->
               <div class="layui-input-block" style="padding:10px;text-align:right">
                    </div>
            <div class="layui-col-xs3" style="padding: 10px; text-align: right;">
                <a href="ConstructionSitePano.aspx?ID=<%=projectID %>">   <img src="images/u96.png" style="width:20px;" />返回 </a> 
                </div>
                  <input type="hidden" id="panoID" runat="server" />
        <!--=============-->
        <!--第二部分-->
        <div style="margin:auto;width:80%;text-align:center;margin-top:20px;">
         <!--选择背景音乐-->
            <div class="layui-form-item layui-form" pane >
                <label class="layui-form-label">启用环境音效</label>
                 <div class="layui-input-inline">
                         <input type="checkbox" runat="server" id="IFBgm" name="open" lay-skin="switch" lay-filter="switchTest" lay-text="开启|关闭" />
                 </div>
              
                <label class="layui-form-label">选择音效</label>
                <div class="layui-input-inline" style=" padding:5px;">
                    <select id="BgmDropList" runat="server" name="city" lay-verify="Bgm">
                    </select>
               </div>
            
            </div>

        <div class="layui-row" style="margin: auto; width: 80%; text-align: center; padding: 20px;margin-top:20px;border-bottom: 1px solid rgba(20, 25, 27, 0.2);">
                 <input type="button" id="btn_save" runat="server" value="保存设置" class="layui-btn layui-btn-sm" onclick="saveBgm()" />

             </div>
        <div class="layui-row" style="margin: auto; width: 80%; text-align: center; padding: 20px;margin-top:20px;">
                  <a href="PanoBGMS_GD.aspx?ID=<%=projectID %>">   <i class="layui-icon layui-icon-tabs" style="font-size: 30px;margin-left:25px; color: #049AD0;"> 点击查看“本项目可使用音效”及“全局可使用音效”</i></a>
                 <a style="margin:24px;">当前选择生效的环境音效为：<i style="color:#F6122B"><%=oldBgm %></i></a>
                <a style="text-decoration: underline;float:left;padding: 5px;display: block;
    cursor: initial;">如需获取本项目或全局的环境音乐或环境音效列表，咨询管理员添加。本项目可使用音效，由员工“科慧自建”上传至科慧平台中，方便该项目播放；全局可使用音效由管理员统一上传，平台所有项目均可自由使用。选中像喇叭的图标，可试听项目对应音效，建议科慧自建的单个项目目标大小限制在10M以内，加载更迅速。无法识别的单个文件或上传失败。</a>
           
                <table class="layui-table" style="margin-top:40px;width:100%;float:left">
                </table>
        </div>
        </div>
        <script>
            layui.use('form', function () {
                layui.form.render();
            });

            function saveBgm() {
                $.ajax({
                    type: "POST",
                    url: "PanoBGM_GD.aspx/SaveBGM",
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
                            location.href = "PanoBGM_GD.aspx?ID=" + encodeURIComponent($("#panoID").val());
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
