<%@ Page Language="C#" AutoEventWireup="true" Inherits="pictureLibrary" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
<meta http-equiv="Content-Type" content="text/html; charset=utf-8"/>
    <meta name="viewport" content="width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no" />
    <link href="css/baseCss.css" rel="stylesheet" />
    <link href="js/layui2.2.3/css/layui.css" rel="stylesheet" />
    <script src="js/jquery-1.11.1.min.js"></script>
    <script src="js/layui2.2.3/layui.js"></script>
    <title>素材库</title>
    <style>
       .u93_div {
            border-width: 0px;
            padding:10px;
            background: inherit;
            background-color: rgba(242, 242, 242, 1);
            border: none;
            border-radius: 0px;
            -moz-box-shadow: none;
            -webkit-box-shadow: none;
            box-shadow: none;
            height:auto;
        }

       
    </style>
</head>
<body>
    <form id="form1" runat="server">
        <div style="position: absolute;height: 99.8%;overflow: hidden;top:1px;left:0px;width:99.8%">
            <div class="layui-row u93_div">
               <div class="layui-col-xs5"> <span style="left:20px;top: 50%;transform: translateY(-50%);font-size:15px">全景包</span> </div>
                <div class="layui-col-xs4">&nbsp</div>
               <div class="layui-col-xs2" style="text-align:right">
                   <a href="index.aspx" style="text-decoration:none;color:#333">
                   <img src="images/uback.png" style="width:30px" />  </a></div>
                  
            </div>
        <div>
            <img src="images/u101.png" style="width: 50px;height: 50px;right: 24px;position: fixed;top:70%;z-index:100" onclick="location.href='UploadFile.aspx'"/>
        </div>
            

        <div style="height:75%;overflow:auto">
            <asp:Repeater ID="repeater1" runat="server">
                <ItemTemplate>
                    <div style="width:49%;float:left;text-align:center;position:relative">
                        
                      
                  <img src="<%# HttpUtility.HtmlEncode(Eval("sourcePath")) %>" style="width: 150px;height: 130px;padding-top:20px" class="m12" data-role="<%# HttpUtility.HtmlEncode(Eval("sourceID")) %>"/>
                          
                        <div style="display:block;height:17px">
                            <span style="width: 99%; font-size: 13px; position: relative; overflow: hidden; text-overflow: ellipsis; white-space: nowrap; display: block;"><%# HttpUtility.HtmlEncode(Eval("sourceName")) %></span>
                        </div>
                      </div>
                </ItemTemplate>
            </asp:Repeater>
              </div>
            <div class="layui-row" style="text-align:center"><span style="color:gray">点击素材可选择删除</span></div>
        <div style="position: absolute;height: 4%;top: 86%;width: 100%;text-align:center;display:none"><span class="u75">星河软件工作室</span></div>

        <div  style="position:absolute;top:90%;left:0px;width:100%;height:10%">            
            <div class="u22" >
                <div style="width:50%;height:100%;float:left">
                   <img id="img1"  class="tabImg" src="images/u11.png" style="left:55%" onclick="location.href='Index.aspx'"/>
                </div>
                <div style="width:50%;height:100%;float:left">
                    <img id="img2" class="tabImg" src="images/u15.png" style="left:27%" onclick="location.href='AccountSettingV.aspx'"/>
                </div>
            </div>
            
        </div>
            </div>
    </form>
</body>
</html>
<script>
    layui.use('layer', function () {
        var layer = layui.layer;
        $(".m12").on("click", function () {
            var id = $(this).data("role");
            layer.confirm('确定要删除选中的素材吗？', function (index) {
                $.ajax({
                    url: 'pictureLibrary.aspx/Source_delID',
                    data: "{id:'" + id + "'}",
                    type: 'post',
                    dataType: 'json',
                    contentType: "application/json",
                    success: function (datas) {
                        var dt = datas.d;
                        layer.msg('删除成功');
                        window.location.reload();

                    }
                });
            });

        })
    }); 
</script>
