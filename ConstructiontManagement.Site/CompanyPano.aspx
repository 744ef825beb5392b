<%@ Page Language="C#" AutoEventWireup="true" CodeFile="CompanyPano.aspx.cs" Inherits="CompanyPano" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <meta name="viewport" content="width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no" />
    <link href="js/layui2.2.3/css/layui.css" rel="stylesheet" />
    <script src="js/jquery-1.11.1.min.js"></script>
    <script src="js/layui2.2.3/layui.js"></script>
    <style>
        .left-column { float: left; width: 50%; display: none; }
        .right-column { float: right; width: 50%; display: none; }
        .layui-form-label { width: 110px; }
    </style>
    <title>公司VR</title>
</head>
<body>
    <form id="form1" runat="server">
        <div class="layui-row" style="border-bottom: 1px solid rgba(22, 155, 213, 0.2);">
            <div class="layui-col-xs9" style="padding:10px">
                <span style="font-size:17px;color:rgba(22, 155, 213, 1)">公司VR</span>
            </div>
            <div class="layui-col-xs3" style="padding: 10px; text-align: right;">
                <a href="Index.aspx"><img src="images/u96.png" style="width:20px;" />返回 </a>
            </div>
        </div>

        <div class="layui-row" style="padding:10px">
            <div class="layui-col-xs4">
                <select id="SourceGroup" runat="server" class="layui-input" onchange="showGroup()"></select>
            </div>
            <div class="layui-col-xs8" style="text-align:right">
                <input type="button" id="btn_group" runat="server" value="分组设置" class="layui-btn layui-btn-sm" />
                <input type="button" id="btn_bgm" runat="server" value="背景音乐" class="layui-btn layui-btn-sm" />
                <input type="button" id="btn_huxing" runat="server" value="户型图" class="layui-btn layui-btn-sm" />
            </div>
        </div>

        <div id="sourceList" style="min-height:140px"></div>

        <div class="layui-form" style="margin:10px;border-top: 1px solid rgba(20, 25, 27, 0.2);padding-top:10px">
            <div class="layui-form-item">
                <label class="layui-form-label">项目标题</label>
                <div class="layui-input-block"><input type="text" id="Title" runat="server" class="layui-input" /></div>
            </div>
            <div class="layui-form-item">
                <label class="layui-form-label">陀螺仪</label>
                <div class="layui-input-inline"><input type="checkbox" id="IFgyroscope" runat="server" lay-skin="switch" lay-filter="attr" lay-text="开启|关闭" /></div>
                <label class="layui-form-label">留言</label>
                <div class="layui-input-inline"><input type="checkbox" id="IFmessage" runat="server" lay-skin="switch" lay-filter="attr" lay-text="开启|关闭" /></div>
            </div>
            <div class="layui-form-item">
                <label class="layui-form-label">点赞</label>
                <div class="layui-input-inline"><input type="checkbox" id="IFFabulous" runat="server" lay-skin="switch" lay-filter="attr" lay-text="开启|关闭" /></div>
                <label class="layui-form-label">小行星开场</label>
                <div class="layui-input-inline"><input type="checkbox" id="IFAsteroid" runat="server" lay-skin="switch" lay-filter="attr" lay-text="开启|关闭" /></div>
            </div>
            <div class="layui-form-item">
                <label class="layui-form-label">分享</label>
                <div class="layui-input-inline"><input type="checkbox" id="IFshare" runat="server" lay-skin="switch" lay-filter="attr" lay-text="开启|关闭" /></div>
                <label class="layui-form-label">户型图</label>
                <div class="layui-input-inline"><input type="checkbox" id="IFHuxing" runat="server" lay-skin="switch" lay-filter="attr" lay-text="开启|关闭" /></div>
            </div>
            <div class="layui-form-item">
                <label class="layui-form-label">人气</label>
                <div class="layui-input-inline"><input type="checkbox" id="IFPopularity" runat="server" lay-skin="switch" lay-filter="attr" lay-text="开启|关闭" /></div>
                <label class="layui-form-label">自动旋转</label>
                <div class="layui-input-inline"><input type="checkbox" id="IFProjectRotation" runat="server" lay-skin="switch" lay-filter="attr" lay-text="开启|关闭" /></div>
            </div>
            <div class="layui-form-item">
                <label class="layui-form-label">官网链接</label>
                <div class="layui-input-inline"><input type="checkbox" id="IFVRcomponents" runat="server" lay-skin="switch" lay-filter="attr" lay-text="开启|关闭" /></div>
                <div class="layui-input-inline"><input type="text" id="OfficialWebAddress" runat="server" class="layui-input" placeholder="官网地址" /></div>
            </div>
            <div class="layui-form-item">
                <label class="layui-form-label">浏览密码</label>
                <div class="layui-input-inline"><input type="checkbox" id="IFBrowsePasswords" runat="server" lay-skin="switch" lay-text="开启|关闭" /></div>
                <div class="layui-input-inline"><input type="text" id="BrowsePasswords" runat="server" class="layui-input" placeholder="密码" /></div>
            </div>
            <div class="layui-form-item">
                <label class="layui-form-label">滚动字幕</label>
                <div class="layui-input-inline"><input type="checkbox" id="IFRollingCaptions" runat="server" lay-skin="switch" lay-text="开启|关闭" /></div>
                <div class="layui-input-inline"><input type="text" id="RollingCaptionsText" runat="server" class="layui-input" placeholder="字幕内容" /></div>
            </div>
            <div class="layui-form-item">
                <label class="layui-form-label">皮肤模板</label>
                <div class="layui-input-inline">
                    <select id="SkinFormwork" runat="server" DataSource='<%# new[] { "默认皮肤", "简洁皮肤" } %>'></select>
                </div>
                <label class="layui-form-label">首场景</label>
                <div class="layui-input-inline">
                    <select id="FirstScene" runat="server" DataSource='<%# SourceGroup.DataSource %>' DataTextField="GroupName" DataValueField="value"></select>
                </div>
            </div>
            <div style="text-align:center;padding:10px">
                <input type="button" value="保存设置" class="layui-btn layui-btn-sm" onclick="saveSetting()" />
            </div>
        </div>
    </form>
    <script>
        var panoID = "<%= HttpUtility.JavaScriptStringEncode(panoID ?? "") %>";
        var ifCompany = "1";
        var layer;
        // the group asked for (?Group=): Page_Load selects it before the list is bound
        if ("<%= HttpUtility.JavaScriptStringEncode(group ?? "") %>" != "") { $("#SourceGroup").val("<%= HttpUtility.JavaScriptStringEncode(group ?? "") %>"); }

        function pageMethod(name, data, done) {
            $.ajax({
                type: "POST",
                url: "CompanyPano.aspx/" + name,
                contentType: "application/json; charset=utf-8",
                dataType: "json",
                data: JSON.stringify(data),
                success: function (r) { done(r.d); },
                error: function (x) { alert(x.responseText); }
            });
        }

        function loadSource() {
            pageMethod("ShowGroupSource", { panoID: panoID }, function (d) {
                $("#sourceList").html(d);
                showGroup();
            });
        }

        function showGroup() {
            $(".group").hide();
            $("#group" + $("#SourceGroup").val()).show();
        }

        function moveIn(el) { $(el).find(".left-column,.right-column").show(); }
        function moveOut(el) { $(el).find(".left-column,.right-column").hide(); }

        function Displace(tag, id) {
            pageMethod("Displace", { imgID: String(id), tag: tag }, function (d) {
                if (d == "1") { loadSource(); } else { alert(d); }
            });
        }

        // 0@{StaffNo}@{group}@{fileName}@{imgPath}
        function removeKr(arg) {
            var a = arg.split("@");
            if (!confirm("确定删除该素材？")) { return; }
            pageMethod("RemoveKr", { fileName: a[3], group: a[2], panoID: panoID, imgPath: a[4] }, function (d) {
                if (d == "1") { loadSource(); } else { alert(d); }
            });
        }

        function ImgTitleLayer(id) {
            layer.open({
                type: 2,
                title: "场景名称",
                area: ["90%", "70%"],
                content: "ImgTitleAdd.aspx",
                success: function (layero, index) {
                    var body = layer.getChildFrame("body", index);
                    body.find("button").click(function () { saveTitle(id, $.trim($(this).text()), index); return false; });
                    body.find("#dxm").click(function () { saveTitle(id, $.trim(body.find("#Text2").val()), index); });
                }
            });
        }

        function saveTitle(id, title, index) {
            if (title == "") { alert("请输入场景名称"); return; }
            pageMethod("ImgTitleUpdate", { imgID: String(id), title: title }, function (d) {
                if (d == "1") { layer.close(index); loadSource(); } else { alert(d); }
            });
        }

        function operated(d) {
            if (d.indexOf("Sucess") >= 0) { layer.msg("设置成功"); } else { alert(d); }
        }

        function flag(id) { return $("#" + id).is(":checked") ? "1" : "0"; }

        function saveSetting() {
            $.post("MyConstructionSiteSave.ashx?procName=SiteSaveaddVR", {
                IFgyroscope: flag("IFgyroscope"), IFVRcomponents: flag("IFVRcomponents"), IFmessage: flag("IFmessage"),
                IFshare: flag("IFshare"), IFFabulous: flag("IFFabulous"), IFHuxing: flag("IFHuxing"),
                IFAsteroid: flag("IFAsteroid"), IFPopularity: flag("IFPopularity"), IFBrowsePasswords: flag("IFBrowsePasswords"),
                IFRollingCaptions: flag("IFRollingCaptions"), IFProjectRotation: flag("IFProjectRotation"),
                FirstScene: $("#FirstScene").val(), SkinFormwork: $("#SkinFormwork").val(),
                OfficialWebAddress: $("#OfficialWebAddress").val(), BrowsePasswords: $("#BrowsePasswords").val(),
                RollingCaptionsText: $("#RollingCaptionsText").val(), ID: panoID
            }, function (d) {
                if (d == "1") { layer.msg("保存成功"); } else { alert(d); }
            });
        }

        layui.use(["form", "layer"], function () {
            var form = layui.form;
            layer = layui.layer;
            form.render();
            form.on("switch(attr)", function (data) {
                var name = data.elem.id.substring(2);
                var state = data.elem.checked ? "1" : "0";
                if (name == "Asteroid") {
                    pageMethod("OperateAsteroid", { panoID: panoID, ifCompany: ifCompany, state: state }, operated);
                } else if (name == "ProjectRotation") {
                    pageMethod("OperateProjectRotation", { panoID: panoID, ifCompany: ifCompany, state: state }, operated);
                } else {
                    pageMethod("OperateAttribute", { panoID: panoID, attribute: name, ifCompany: ifCompany, state: state }, operated);
                }
            });
        });
        loadSource();
    </script>
</body>
</html>
