<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ReplaceImg.aspx.cs" Inherits="ReplaceImg" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
<meta http-equiv="Content-Type" content="text/html; charset=utf-8"/>
<meta name="viewport" content="width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no"/>
    <script src="js/jquery-1.11.1.min.js"></script>
    <script src="js/layui2.2.3/layui.js"></script>
    <link href="js/layui2.2.3/css/layui.css" rel="stylesheet" />
    <script src="js/webuploader/webuploader.min.js"></script>
    <link href="js/webuploader/webuploader.css" rel="stylesheet" />
    <link href="css/baseCss.css?x=1" rel="stylesheet" />
    <title>替换全景图</title>
</head>
<body>
    <form id="form1" runat="server">
        <div class="u93_div" style="padding:10px">
            <span style="font-size:15px">替换全景图</span>
            <a href="javascript:history.go(-1)" style="float:right;color:#333">返回</a>
        </div>
        <input type="hidden" runat="server" id="panoID" />
        <input type="hidden" id="savePath" value="<%= HttpUtility.HtmlAttributeEncode(path) %>" />
        <input type="hidden" id="imgID" value="<%= HttpUtility.HtmlAttributeEncode(ImgID) %>" />

        <div id="fileList" class="uploader-list" style="width:100%;overflow:hidden;min-height:100px"></div>

        <div style="text-align:center;padding:15px">
            <div id="filePicker" style="display:inline-block">选择图片</div>
            <span id="btnSub" class="layui-btn layui-btn-normal" style="background-color:#00b7ee">开始替换</span>
        </div>
        <p style="text-align:center"><span class="u3">大小不超过10M，支持jpg,png格式</span></p>

    <script type="text/javascript">
        layui.use('layer', function () { });

        var uploader = WebUploader.create({
            auto: false,
            swf: 'js/webuploader/Uploader.swf',
            server: 'js/webuploader/fileupload.ashx',
            pick: { id: '#filePicker', multiple: false },
            fileNumLimit: 1,
            // 全景图保持原尺寸上传
            compress: false,
            accept: {
                title: 'Images',
                extensions: 'jpg,jpeg,png',
                mimeTypes: 'image/*'
            }
        });

        uploader.on('fileQueued', function (file) {
            $("#fileList").append('<div id="' + file.id + '" class="file-item" style="padding:5px"><span class="info">' + file.name + '</span> <span class="state">等待上传</span></div>');
        });

        //上传前添加替换参数
        uploader.on('uploadBeforeSend', function (obj, data, headers) {
            data.TP = "ReplaceImg";
            data.savePath = $("#savePath").val();
            data.imgID = $("#imgID").val();
        });

        uploader.on('uploadSuccess', function (file, response) {
            $('#' + file.id).find('.state').text(response._raw == "" ? "替换成功" : response.errorMsg);
        });

        uploader.on('uploadError', function (file) {
            $('#' + file.id).find('.state').text('文件上传失败');
        });

        $("#btnSub").click(function () {
            if (uploader.getFiles("inited").length != 0) {
                uploader.upload();
            } else {
                layer.msg('请选择上传图片', { time: 2000 });
            }
        });
    </script>
    </form>
</body>
</html>
