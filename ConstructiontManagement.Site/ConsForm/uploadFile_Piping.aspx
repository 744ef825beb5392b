<%@ Page Language="C#" AutoEventWireup="true" CodeFile="uploadFile_Piping.aspx.cs" Inherits="ConsForm_uploadFile_Piping" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
   <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <meta name="viewport" content="width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no">
    <script src="../js/jquery-1.11.1.min.js"></script>
    <script src="../js/layui2.2.3/layui.js"></script>
    <script src="../js/layui2.2.3/lay/modules/form.js"></script>
    <link href="../js/layui2.2.3/css/layui.css" rel="stylesheet" />
    <script src="../js/webuploader/webuploader.js"></script>
    <script src="../js/webuploader/webuploader.min.js"></script>    
    <link href="../js/webuploader/webuploader.css" rel="stylesheet" />
    <link href="../css/baseCss.css?x=1" rel="stylesheet" />
    <title>管路图上传</title> 
</head>
<body>
    <form id="form1" runat="server">
   
        <input type="hidden" id="groupID" value="<%: groupID %>" />

        <div class="layui-row" style="padding:5px">
            <div class="layui-col-xs3" style="text-align:center"></div>
            <div class="layui-col-xs4 layui-form">
                <select name="city" lay-verify="" id="SourceGroup" runat="server">
                </select> 
            </div>
                </div>


            <div class="layui-row" style="padding:5px">
            <div class="layui-col-xs3" style="text-align:center"></div>
            <div class="layui-col-xs4 layui-form">
                <input type="hidden" id="panoID" runat="server" />
            </div>
             <div class="layui-col-xs5" style="text-align:center">
                <input type="button" value="添加文件" id="_addBtn">
            </div>
        </div>      

        <div id="pthis">
            <!--dom结构部分-->
            <div id="wrapper">
                <!--头部，相册选择和格式选择-->
                <div id="container">
                    <div id="uploader">
                        <div class="queueList">
                            <div class="placeholder"></div>
                        </div>
                    </div>
                    <!--底部-->

                    <div class="bottomButtomRed">
                        <div id="status" class="status" >
                            <span class="updateTip">文件上传成功</span>
                        </div>
                        <div id="addresBar">
                            <div class="uploadProcess">
                                <div class="precessForeground" style="width: 0px;"></div>
                                <div class="prosessWords">
                                    <span class="processNum" >0%</span>
                                    <span class="prosessSize">(0KB/s)</span>
                                    <span class="lastTime">（剩余<span class="lastMinPoint">0</span>分<span class="lastSecPoint">0</span>秒）</span>
                                </div>
                            </div>
                        </div>
                        <div class="btns">
                            <div id="filePicker"></div>
                            <div class="uploadBtn">
                                <span class="webuploader-pick opr-btn" id="ctlBtn">继续上传</span>
                                <span class="webuploader-pick opr-btn disableBtn" id="pauseBtn" onclick="webUploaderStop()">暂停</span>
                                <span class="webuploader-pick opr-btn" onclick="webUploaderStart()">开始</span>
                                <span class="webuploader-pick opr-btn " onclick="webUploaderRemove()">删除</span>
                            
                            </div>

                        </div>
                    </div>
                    <div class="imgReview" data-toggle="lightbox">
                        <ul class="filelist">
                        </ul>
                    </div>
                </div>
            </div>
        </div>
        
         <div class="layui-row" style="padding:5px">
            <div class="layui-col-xs3" style="text-align:center">
            </div>
            <div class="layui-col-xs4">           
                      <input type="button"  value="全部删除" onclick="deleteUrl()" class="layui-btn layui-btn-sm" >  
            </div>
            <div class="layui-col-xs5" style="text-align:center">
               <input type="button"  value="上传完成,返回" onclick="javascript:CloseBoXSave()" class="layui-btn layui-btn-sm" >
            </div>
        </div>
    </form>
    <script type="text/javascript">
        $("#status").hide();
        var uploader = WebUploader.create({
            auto: false,
            swf: '../js/webuploader/Uploader.swf',
            // 文件接收服务端:管路图图片(TP=pp)
            server: '../js/webuploader/fileupload.ashx',
            pick: '#filePicker',
            duplicate: true,
            accept: {
                title: 'Images',
                extensions: 'jpg,jpeg,png,gif,bmp',
                mimeTypes: 'image/*'
            }
        });
        //添加文件
        $("#_addBtn").click(function () {
            $("#filePicker input[type='file']").click();
        });
        uploader.on('fileQueued', function (file) {
            var $li = $('<li id="' + file.id + '"><p class="imgWrap"><img></p><p class="title">' + file.name + '</p><p class="progress"><span></span></p></li>');
            $(".filelist").append($li);
            uploader.makeThumb(file, function (error, src) {
                if (!error) $li.find('img').attr('src', src);
            }, 110, 110);
        });
        uploader.on('uploadProgress', function (file, percentage) {
            $('#' + file.id).find('.progress span').css('width', percentage * 100 + '%');
            $(".processNum").text(Math.round(percentage * 100) + '%');
        });
        //上传前添加工单和房间参数
        uploader.on('uploadBeforeSend', function (obj, data, headers) {
            data.TP = "pp";
            data.projectID = $("#panoID").val();
            data.groupGD = $("#SourceGroup").val();
        });
        uploader.on('uploadSuccess', function (file, response) {
            if (response._raw == "")
                $('#' + file.id).append('<span class="success">上传成功</span>');
            else
                $('#' + file.id).append('<span class="error" style="color:red">' + response.errorMsg + '</span>');
        });
        uploader.on('uploadError', function (file) {
            $('#' + file.id).append('<span class="error" style="color:red">文件上传失败</span>');
        });
        uploader.on('uploadFinished', function () {
            $("#status").show();
        });
        $("#ctlBtn").click(function () {
            webUploaderStart();
        });
        //开始
        function webUploaderStart() {
            if (uploader.getFiles("inited", "queued", "interrupt").length == 0) {
                layer.msg('请选择上传图片');
                return;
            }
            uploader.upload();
        }
        //暂停
        function webUploaderStop() {
            uploader.stop(true);
        }
        //删除未上传的文件
        function webUploaderRemove() {
            $.each(uploader.getFiles("inited", "queued", "interrupt"), function (i, file) {
                uploader.removeFile(file, true);
                $('#' + file.id).remove();
            });
        }
        //全部删除:清空列表
        function deleteUrl() {
            uploader.reset();
            $(".filelist").empty();
            $("#status").hide();
        }
        //上传完成,返回
        function CloseBoXSave() {
            window.location.href = "PipingDiagram.aspx?ID=" + encodeURIComponent($("#panoID").val()) + "&Group=" + encodeURIComponent($("#SourceGroup").val());
        }
    </script>
</body>
</html>
