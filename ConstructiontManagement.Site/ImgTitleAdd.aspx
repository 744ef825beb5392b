<%@ page language="C#" autoeventwireup="true" codefile="ImgTitleAdd.aspx.cs" inherits="ImgTitleAdd" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <meta name='viewport' content='width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no' />
    <link rel="stylesheet" href="js/layui2.2.3/css/layui.css" />
    <script src="js/jquery-1.11.1.min.js"></script>
    <script src="js/layui2.2.3/layui.js"></script>
    <script src="js/layui2.2.3/lay/modules/form.js"></script>
    <style>
        button{
            margin:5px;
        }
    </style>
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <div class='layui-row' style='text-align: center; margin: 10px; font-size: 15px; color: #68ae23;'>
            可点击下面名称作为场景名
        </div>
        <div class='layui-row'>
           <button class='layui-btn layui-btn-primary layui-btn-sm'>入户</button>
            <button class='layui-btn layui-btn-sm'>玄关</button> 
            <button class='layui-btn layui-btn-normal layui-btn-sm'>客厅</button> 
            <button class='layui-btn layui-btn-warm layui-btn-sm'>餐厅</button> 
            <button class='layui-btn layui-btn-danger layui-btn-sm'>厨房</button> 
            <button class='layui-btn layui-btn-disabled layui-btn-sm'>主卧</button> 
            <button class='layui-btn layui-btn-primary layui-btn-sm'>次卧</button> 
            <button class='layui-btn layui-btn-primary layui-btn-sm'>书房</button>
            <button class='layui-btn layui-btn-sm'>儿童房</button> 
            <button class='layui-btn layui-btn-normal layui-btn-sm'>走廊</button> 
            <button class='layui-btn layui-btn-warm layui-btn-sm'>阁楼</button> 
            <button class='layui-btn layui-btn-danger layui-btn-sm'>阳台</button> 
            <button class='layui-btn layui-btn-disabled layui-btn-sm'>露台</button> 
            <button class='layui-btn layui-btn-primary layui-btn-sm'>花园 </button>
            <button class='layui-btn layui-btn-primary layui-btn-sm'>主卫</button>
            <button class='layui-btn layui-btn-sm'>次卫</button> 
            <button class='layui-btn layui-btn-normal layui-btn-sm'>卫生间</button> 
            <button class='layui-btn layui-btn-warm layui-btn-sm'>榻榻米</button> 
            <button class='layui-btn layui-btn-danger layui-btn-sm'>保姆房 </button> 
            <button class='layui-btn layui-btn-disabled layui-btn-sm'>盥洗间</button> 
            <button class='layui-btn layui-btn-primary layui-btn-sm'>衣帽间</button>
            <button class='layui-btn layui-btn-primary layui-btn-sm'>娱乐室</button>
            <button class='layui-btn layui-btn-sm'>储藏间</button> 
            <button class='layui-btn layui-btn-normal layui-btn-sm'> 外景</button> 
            <button class='layui-btn layui-btn-warm layui-btn-sm'>客餐厅 </button> 
        </div>
        <div class='layui-row' style='margin-top:30px'>
            <div class='layui-col-xs1'>
                &nbsp
                </div>
            <div class='layui-col-xs5'>
                    <input name='Text2' type='text' id='Text2' class='layui-input' placeholder='其他名称'/>
                </div>
            <div class='layui-col-xs4'>
                  <input type='button' class='layui-btn layui-btn-normal ' value='提交' id='dxm' onclick=''/>
                  </div>
            </div>
    </form>
</body>
</html>
