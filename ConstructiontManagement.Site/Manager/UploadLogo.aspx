<%@ Page Language="C#" AutoEventWireup="true" CodeFile="UploadLogo.aspx.cs" Inherits="Manager_UploadLogo" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8"/>
    <script src="../js/jquery-1.11.1.min.js"></script>
    <script src="../js/layui2.2.3/layui.js"></script>
    <link href="../js/layui2.2.3/css/layui.css" rel="stylesheet" />
    <script src="../js/webuploader/webuploader.min.js"></script>
    <link href="../js/webuploader/webuploader.css" rel="stylesheet" />
    <title>上传LOGO</title>
</head>
<body>
    <form id="form1" runat="server">
        <input type="hidden" id="staffNo" runat="server" />
        <input type="hidden" id="panoID" runat="server" />
        <div style="padding:20px;text-align:center">
            <p><span>LOGO图片，大小不超过10M</span></p>
            <div id="fileList" class="uploader-list"></div>
            <div id="filePicker">选择图片</div>
            <span id="btnSub" class="layui-btn layui-btn-normal">开始上传</span>
        </div>
    </form>
    <script>
        layui.use('layer', function () {
            var layer = layui.layer;
        });
        var uploader = WebUploader.create({
            auto: false,
            swf: '../js/webuploader/Uploader.swf',
            server: '../js/webuploader/fileupload.ashx',
            pick: '#filePicker',
            fileNumLimit: 1,
            accept: {
                title: 'Images',
                extensions: 'jpg,jpeg,png,gif,bmp',
                mimeTypes: 'image/*'
            }
        });
        uploader.on('fileQueued', function (file) {
            $("#fileList").append('<div id="' + file.id + '">' + file.name + '</div>');
        });
        //上传前添加参数
        uploader.on('uploadBeforeSend', function (obj, data, headers) {
            data.TP = "LogoAdmin";
            data.staffNo = $("#staffNo").val();
        });
        uploader.on('uploadSuccess', function (file, response) {
            if (response._raw == "")
                $('#' + file.id).append(" 上传成功");
            else
                $('#' + file.id).append(" " + response.errorMsg);
        });
        uploader.on('uploadError', function (file) {
            $('#' + file.id).append(" 文件上传失败");
        });
        //开始上传
        $("#btnSub").click(function () {
            if (uploader.getFiles("inited").length != 0) {
                uploader.upload();
            } else {
                layer.msg('请选择上传图片', { time: 2000 });
            }
        });
    </script>
</body>
</html>
