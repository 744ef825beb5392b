<%@ Page Language="C#" AutoEventWireup="true" CodeFile="CarouselSelf.aspx.cs" Inherits="ConsForm_CarouselSelf" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8"/>
    <meta name="viewport" content="width=device-width, initial-scale=1.0,user-scalable=0">
    <link rel="stylesheet" href="../js/layui2.2.3/css/layui.css">
    <script src="../js/jquery-1.11.1.min.js"></script>
    <script src="../js/layui2.2.3/layui.js"></script>
    <script src="../js/layui2.2.3/lay/modules/layer.js"></script>
    <script src="../js/layui2.2.3/lay/modules/element.js"></script>
    <script src="../js/layui2.2.3/lay/modules/carousel.js"></script>
    <title></title>
    <style>
        img {
            width: 100%;
            position: absolute;
            height: auto;
            margin: auto;
            /* vertical-align: middle; */
            top: 0;
            bottom: 0;
            right: 0;
            left: 0;
        }
    </style>
</head>
<body>
    <div class="layui-carousel" id="test1" style="position:absolute">
        <div id="PicList" runat="server" carousel-item="">
        </div>
    </div>
    <script>
layui.use('carousel', function(){
  var carousel = layui.carousel;
  //建造实例
  carousel.render({
    elem: '#test1'
    ,width: '100%' //设置容器宽度
    ,height: '100vh' //设置容器高度
    //设置初始定位 指定显示的图片
    ,index: <%=Index%>
    //,anim: 'updown' //切换动画方式
  });
});
    </script>
</body>
</html>
