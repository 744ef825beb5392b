<%@ Page Language="C#" AutoEventWireup="true" CodeFile="newTest.aspx.cs" Inherits="newTest" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
<meta http-equiv="Content-Type" content="text/html; charset=utf-8"/>
<meta name="viewport" content="width=device-width, initial-scale=1.0"/>
    <link rel="stylesheet" href="js/layui2.2.3/css/layui.css"/>
    <script src="js/jquery-1.11.1.min.js"></script>
    <script src="js/layui2.2.3/layui.js"></script>
    <script src="js/layui2.2.3/lay/modules/layer.js"></script>
    <script src="js/layui2.2.3/lay/modules/element.js"></script>
    <script src="js/layui2.2.3/lay/modules/carousel.js"></script>
    <title></title>
    <style>
        img{
            width: 100%;position: relative;margin: auto;top: 25%;height:300px;
        }
    </style>
</head>
<body>
    <div class="layui-carousel" id="test1" style="position:absolute">

        <div carousel-item>
            <div><img name="pic" src="images/123.png" /></div>
            <div><img name="pic"  src="images/2.jpg" /></div>
            <div><img name="pic"  src="images/3.jpg" /></div>
            <div><img name="pic"  src="images/4.jpg" /></div>
            <div><img name="pic"  src="images/7.jpg" /></div>
        </div>
    </div>
    <!-- 条目中可以是任意内容，如：<img src=""> -->

    <script>
        layui.use('carousel', function () {
            var carousel = layui.carousel;
            //建造实例
            carousel.render({
                elem: '#test1'
                , width: '100%' //设置容器宽度
                ,height:'100%'
                , arrow: 'always' //始终显示箭头
                , autoplay: false
                ,index:3
    //,anim: 'updown' //切换动画方式
  });
});
    </script>
    
</body>
</html>
