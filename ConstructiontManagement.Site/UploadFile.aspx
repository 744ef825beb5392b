<%@ Page Language="C#" AutoEventWireup="true" CodeFile="UploadFile.aspx.cs" Inherits="UploadFile" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8"/>
    <meta name="viewport" content="width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no">
    
    <script src="js/jquery-1.11.1.min.js"></script>
    <script src="js/layui2.2.3/layui.js"></script>
    <script src="js/layui2.2.3/lay/modules/form.js"></script>
    

    <link  href="js/layui2.2.3/css/layui.css" rel="stylesheet">

    <script src="js/webuploader/webuploader.js"></script>
    <script src="js/webuploader/webuploader.min.js"></script>    
    <link  href="js/webuploader/webuploader.css" rel="stylesheet">

   
    <link  href="css/baseCss.css?x=1" rel="stylesheet" >

    <title>文件上传</title>
</head>
<body>
    <form id="form1" runat="server">
        <div style="position: absolute;width: 100%;height: 99.8%;overflow-y: hidden;top:1px;left:0px">
            <div class="u93_div">
               <div style="float:left;width:50%"> <span style="left:20px;position: absolute;top: 50%;transform: translateY(-50%);font-size:15px">全景包</span> </div>
               <div style="float:right;width:50%">
                   <a href="pictureLibrary.aspx" style="text-decoration:none;color:#333">
                   <img src="images/u96.png" style="position: absolute; top: 50%; transform: translateY(-50%); right: 52px; width: 20px; height: 20px;" />
                   <span style="right:20px;position: absolute;top: 50%;transform: translateY(-50%);font-size:15px" >返回</span> </div>
                   </a>
            </div>

            <div class="layui-row" style="padding:5px">
            <div class="layui-col-xs3" style="text-align:center"></div>
            <div class="layui-col-xs4 layui-form">
                
            </div>            
                </div>

            <div style="height:75%;overflow:auto">

            
            <div id="uploader-demo" class="wu-example" onclick="uploadClick()" style="min-height:100px;margin-top:20px">
                <div id="Tips" style="position:absolute;margin:auto;top:15%;left:0;right:0;bottom:0">
                <p style="text-align:center;font-size:18px;font-weight:bold">
                <i class="layui-icon layui-icon-triangle-r">&#xe623;</i>   
                <span >点击上传</span></p>
                <p style="text-align: center; padding: 10px;">
                <span class="u3">大小不超过10M</span>
            </p>
                <p style="text-align: center; padding: 10px;">
                <span class="u3">支持jpg,mp3格式</span>
            </p></div>
                <div id="fileList" class="uploader-list" style="width: 100%; overflow: hidden;">
                </div>

            </div>

            <div style="position: relative; margin: auto; width: 85%; top: 50px; height: 30px;text-align:center">


                        <div id="filePicker" style="display:none">选择图片</div>
                        <span id="btnSub" style="margin-bottom:20px;margin-top:5px;background-color:#00b7ee"  class="layui-btn layui-btn-normal">开始上传</span>
                        


            </div>
                </div>

        <div style="position:absolute;height: 4%;top: 86%;width: 100%;text-align:center"><span class="u75">示例单位</span></div>

        <div  style="position:absolute;top:90%;left:0px;width:100%;height:10%">            
            <div class="u22" >
                <div style="width:50%;height:100%;float:left">
                    <a href="Index.aspx" style="text-decoration:none;color:#333">
                    <img id="img1"  class="tabImg" src="images/u11.png" style="left:55%"/>
                        </a>
                </div>
                <div style="width:50%;height:100%;float:left">
                    <img id="img2" class="tabImg" src="images/u15.png" style="left:27%"/>
                </div>
            </div>
            
        </div>
         </div>

        <script>
             layui.use('layer', function () {
                 var layer = layui.layer;
            });

            function uploadClick() {
                $("#filePicker").children().eq(1).children().eq(1).click();
            }
         var uploader = WebUploader.create({

             // 选完文件后，是否自动上传。
             auto: false,

             // swf文件路径
             swf: '../js/webuploader/Uploader.swf',

             // 文件接收服务端。
             server: '../js/webuploader/fileupload.ashx',

             // 选择文件的按钮。可选。
             // 内部根据当前运行是创建，可能是input元素，也可能是flash.
             pick: '#filePicker',
             duplicate: true,
             // 只允许选择图片文件。
             accept: {
                 title: 'Images,audio',
                 extensions: 'jpg,mp3',
                 mimeTypes: 'image/*,audio/*'
             }
         });

            uploader.on('fileQueued', function (file) {
             $("#Tips").fadeOut();
             var $li = $(                
                 '<div id="' + file.id + '" class="file-item thumbnail" style="min-width:100px;min-height:100px;padding:5px;text-align:center" >' +
                 '<div style="position:relative;background-color:rgba(0, 0, 0, 0);padding-bottom:3px" ><input type="button" class="layui-btn layui-btn-sm layui-btn-danger remove_x" style="width:100%;height:25px" value="移除文件"></div>' +
                 '<img>' +
                 '<div class="info">' + file.name + '</div>' +
                 '</div>'
             ),
                 $img = $li.find('img');

             // $list为容器jQuery实例
             $("#fileList").append($li);

             // 创建缩略图
             // 如果为非图片文件，可以不用调用此方法。
             // thumbnailWidth x thumbnailHeight 为 100 x 100
             uploader.makeThumb(file, function (error, src) {
                 if (error) {
                     $img.replaceWith("<div style='width:100px;height:100px;color:gray'> 音频文件 </div>");
                     return;
                 }

                 $img.attr('src', src);
             }, 100, 100);
         });

         // 文件上传过程中创建进度条实时显示。
         uploader.on('uploadProgress', function (file, percentage) {
             var $li = $('#' + file.id),
                 $percent = $li.find('.progress span');

             // 避免重复创建
             if (!$percent.length) {
                 $percent = $('<p class="progress"><span></span></p>')
                     .appendTo($li)
                     .find('span');
             }

             $percent.css('width', percentage * 100 + '%');
         });

         
      

         // 文件上传失败，显示上传出错。
         uploader.on('uploadError', function (file) {
             var $li = $('#' + file.id),
                 $error = $li.find('div.error');

             // 避免重复创建
             if (!$error.length) {
                 $error = $('<div class="error" style="color:red;font-weight:bold;position:absolute;top:50%;"></div>').appendTo($li);
             }

             $error.text('文件上传失败');
         });

         // 完成上传完了，成功或者失败，先删除进度条。
         uploader.on('uploadComplete', function (file) {
             $('#' + file.id).find('.progress').remove();
         });

         //执行删除方法
         $("#fileList").on("click", ".remove_x", function () {

             var id = $(this).parent().parent().attr("id");

             if (id != "hasImg") {
                 uploader.removeFile(uploader.getFile(id, true));
                 $(this).parent().parent().remove();
             } else {
                 $(this).parent().parent().remove();
             }
             if (uploader.getFiles("inited").length == 0) {
                 $("#Tips").fadeIn();
             }
             return false;
            });
            //上传前添加项目参数
            uploader.on('uploadBeforeSend', function (obj, data, headers) {
                data.methodType = "SourceUpload";
            });
            //所有文件上传 调用方法
            uploader.on('uploadFinished', function (obj, data, headers) {
            });

            //开始上传
            $("#btnSub").click(function () {
                if (uploader.getFiles("inited").length != 0) {
                    layer.msg('正在努力上传，请稍等', {
                        time: 2000
                    }, function () {
                        uploader.upload();
                    });
                } else {
                    layer.msg('请选择上传图片', {
                        time: 2000
                    });
                }
            });

            // 文件上传成功，给item添加成功class, 用样式标记上传成功。
            uploader.on('uploadSuccess', function (file, response) {
                if (response._raw == "")
                    $('#' + file.id).append("<i class='layui-icon layui-icon-ok' style='position: absolute;top:30%;left: 30%;color: red;font-size:40px;ont-weight:bolder;font-weight:900'>&#xe605;</i> ");
                else
                    $('#' + file.id).append("<i class='layui-icon layui-icon-close' style='position: absolute;top:30%;display:block;color:red;font-weight:bolder;'>" + response.errorMsg + "</i> ");
                var data = response;
                $('#' + file.id).attr("data-src", data.id);
            });
        </script>
    </form>
</body>
</html>
