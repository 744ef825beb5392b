<%@ Page Language="C#" AutoEventWireup="true" CodeFile="uploadFile_GD.aspx.cs" Inherits="uploadFile_GD" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
<meta http-equiv="Content-Type" content="text/html; charset=utf-8"/>
<meta name="viewport" content="width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no"/>
    <script src="js/jquery-1.11.1.min.js"></script>
    <script src="js/layui2.2.3/layui.js"></script>
    <script src="js/layui2.2.3/lay/modules/form.js"></script>
    <link href="js/layui2.2.3/css/layui.css" rel="stylesheet" />
    <script src="js/webuploader/webuploader.js"></script>
    <script src="js/webuploader/webuploader.min.js"></script>    
    <link href="js/webuploader/webuploader.css" rel="stylesheet" />
    <link href="css/baseCss.css?x=1" rel="stylesheet" />
    <title>文件上传</title>
</head>
<body>
    <form id="form1" runat="server">
    <script type="text/javascript">
        var groupID = "<%= HttpUtility.JavaScriptStringEncode(groupID) %>";
    </script>

        <div class="layui-row" style="padding:5px">
            <div class="layui-col-xs3" style="text-align:center"></div>
            <div class="layui-col-xs4 layui-form">
                <select name="city" lay-verify="" runat="server" id="SourceGroup">
                </select>
            </div>
                </div>


            <div class="layui-row" style="padding:5px">
            <div class="layui-col-xs3" style="text-align:center"></div>
            <div class="layui-col-xs4 layui-form">
                <input type="hidden" runat="server" id="panoID" />
            </div>
        </div>


        <div class="layui-row" style="padding:15px">
            <div class="layui-col-xs3" style="text-align:center"><label style="font-size: 16px">桩顶测量</label></div>
            <div id="file1" class="layui-col-xs3">
                <div id="uploader1" class="wu-example">
                    <div class="queueList">
                        <div id="dndArea1" class="placeholder">
                            <div class="statusBar" style="display: none;">
                                <div class="progress">
                                    <span class="text"></span>
                                    <span class="percentage"></span>
                                </div>
                                <div class="info"></div>
                            </div>
                        </div>
                    </div>


                    <div id="filePicker1">
                        选择文件
                    </div>


                </div>
            </div>

            <div class="layui-col-xs3">
                <input type='radio' name='leixing' value='1' style="display:none" />
                <input type='radio' name='up' value='1' style="display:none" />
                <button class="layui-btn layui-btn-primary layui-btn-sm" id="btnSetUpData1">上传</button>
            </div>
        </div>


        <div class="layui-row" style="padding:15px">
            <div class="layui-col-xs3" style="text-align:center"><label style="font-size: 16px">桩头钢筋埋设长度</label></div>
            <div class="layui-col-xs3">
                <div id="uploader2" class="wu-example">
                    <div class="queueList">
                        <div id="dndArea2" class="placeholder">
                            <div class="statusBar" style="display: none;">
                                <div class="progress">
                                    <span class="text"></span>
                                    <span class="percentage"></span>
                                </div>
                                <div class="info"></div>
                            </div>
                        </div>
                    </div>


                    <div id="filePicker2">
                        选择文件
                    </div>


                </div>
            </div>

            <div class="layui-col-xs3">
                <input type='radio' name='leixing' value='2' style="display:none" />
                <input type='radio' name='up' value='2' style="display:none" />
                <button class="layui-btn layui-btn-primary layui-btn-sm" id="btnSetUpData2">上传</button>
            </div>
        </div>

    <script type="text/javascript">
        $(function () {
            var form = layui.form;
            var $ = layui.jquery;
            var uploader2;
            var uploader1;

            uploader1 = WebUploader.create({
                formData: {
                    uvName: 'MyForm',
                    PileType: "1",
                    UVPointCode: $("#panoID").val()//桩号
                },

                // 指定Drag And Drop拖拽的容器，如果不指定，则不启动。
                dnd: '#dndArea1',

                // swf文件路径
                swf: '../swf/Uploader.swf',

                // 文件接收服务端。
                server: 'handle.ashx?action=Upload_PileFile',


                fileNumLimit: 100,
                fileSizeLimit: 10 * 1024 * 1024,    // 10 M
                fileSingleSizeLimit: 10 * 1024 * 1024    // 10 M

            });



            uploader2 = WebUploader.create({
                formData: {
                    uvName: 'MyForm',
                    PileType: "2",
                    UVPointCode: $("#panoID").val()//桩号
                },

                // 指定Drag And Drop拖拽的容器，如果不指定，则不启动。
                dnd: '#dndArea2',

                // swf文件路径
                swf: '../swf/Uploader.swf',

                // 文件接收服务端。
                server: 'handle.ashx?action=Upload_PileFile',


                fileNumLimit: 100,
                fileSizeLimit: 10 * 1024 * 1024,    // 10 M
                fileSingleSizeLimit: 10 * 1024 * 1024    // 10 M

            });

            // 当有文件添加进来的时候
            uploader1.on('fileQueued', function (file) {


                $procress1 = $('.statusBar');

                // 准备文本信息
                $name = $("<p class='title'>" + file.name + "</p>"),

                $info2 = $('<p class="state">等待上传...</p>'),

                // 制作文件添加容器，添加到父容器
                $item = $('<div class="file-item clearfix">')
                .append($name)
                .append($info2);

                $("#uploader1 .queueList").append($item);


                $procress1.show();
                $('.progress').show(); //上传完隐藏
                $('#filePicker1').show(); //上传完隐藏
                $('#filePicker2').show(); //上传完隐藏

                uploader1.upload();  //上传文件
            });

            var errorMessage1 = "";

            // 一个文件上传成功
            uploader1.on('uploadSuccess', function (file, response) {

                var $existLi = $("#" + file.id).find('p.state');
                $existLi.text("已上传.");

                var node = "";

                if (response.text == "0") {
                    node = "- 上传失败，上传文件不规范！";
                }
                else {
                    node = "- 上传成功！";
                    $(".progress").attr('style', 'display:none');
                }
                errorMessage1 = errorMessage1 + node + "<br/>";


            });
            // 上传失败时触发
            uploader1.on('uploadError', function (file, reason) {
                var $photoLi;
                // 判断当前文件是否在原始附件集合里
                $photoLi = $('[data-fileid=' + file.id + ']');
                // 显示“上传失败”的提示
                $photoLi.find('.file-panel').addClass('upload-error');
                $photoLi.find('.file-panel .state').text("上传失败.");
            });

            // 上传发生错误时触发
            uploader1.on('error', function (type) {
                switch (type) {
                    case "Q_EXCEED_NUM_LIMIT":
                        $("#result").html("你上传多个文件");
                        break;
                    default:
                        break;
                }
            });

            uploader1.on('uploadFinished', function () {

                $.layer.confirm(errorMessage1, function () {

                }, null, "提示", {
                    icon: 1,
                    btns: { "确定": true }
                });


                setTimeout(reloadRM, 500);
            });

            // 当有文件添加进来的时候
            uploader2.on('fileQueued', function (file) {


                $procress2 = $('.statusBar');

                // 准备文本信息
                $name = $("<p class='title'>" + file.name + "</p>"),

                $info2 = $('<p class="state">等待上传...</p>'),

                // 制作文件添加容器，添加到父容器
                $item = $('<div class="file-item clearfix">')
                .append($name)
                .append($info2);

                $("#uploader2 .queueList").append($item);

                $procress2.show();
                $('.progress').show(); //上传完隐藏
                $('#filePicker1').show(); //上传完隐藏
                $('#filePicker2').show(); //上传完隐藏

                uploader2.upload();  //上传文件
            });

            var errorMessage2 = "";

            // 一个文件上传成功
            uploader2.on('uploadSuccess', function (file, response) {

                var $existLi = $("#" + file.id).find('p.state');
                $existLi.text("已上传.");

                var node = "";

                if (response.text == "0") {
                    node = "- 上传失败，上传文件不规范！";
                }
                else {
                    node = "- 上传成功！";
                    $(".progress").attr('style', 'display:none');
                }
                errorMessage2 = errorMessage2 + node + "<br/>";


            });
            // 上传失败时触发
            uploader2.on('uploadError', function (file, reason) {
                var $photoLi;
                // 判断当前文件是否在原始附件集合里
                $photoLi = $('[data-fileid=' + file.id + ']');
                // 显示“上传失败”的提示
                $photoLi.find('.file-panel').addClass('upload-error');
                $photoLi.find('.file-panel .state').text("上传失败.");
            });

            // 上传发生错误时触发
            uploader2.on('error', function (type) {
                switch (type) {
                    case "Q_EXCEED_NUM_LIMIT":
                        $("#result").html("你上传多个文件");
                        break;
                    default:
                        break;
                }
            });

            uploader2.on('uploadFinished', function () {
                $.layer.confirm(errorMessage2, function () {

                }, null, "提示", {
                    icon: 1,
                    btns: { "确定": true }
                });

                setTimeout(reloadRM, 500);
            });

            function reloadRM() {

                GetUploaderRoll(".flashTableInner", 0);
                uploader1.destroy();
                uploader2.destroy();

                window.location.reload();


            }

        });
    </script>
    </form>
</body>
</html>
