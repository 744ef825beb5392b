<%@ Page Language="C#" AutoEventWireup="true" CodeFile="CompletedConstructionSite.aspx.cs" Inherits="CompletedConstructionSite" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8"/>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <meta name="viewport" content="width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no" />
    <link rel="stylesheet" href="js/layui2.2.3/css/layui.css" />
    <script src="js/jquery-1.11.1.min.js"></script>
    <script src="js/layui2.2.3/layui.js"></script>
    <script src="js/layui2.2.3/lay/modules/form.js"></script>
    <link rel="stylesheet" href="css/baseCss.css" />
    <style>
        span {
            font-family: 'Arial Normal', 'Arial';
            font-weight: 400;
            font-style: normal;
            font-size: 16px;
            color: #333333;
            text-align: center;
            line-height: normal;
        }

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
    <title>完工工地</title>
</head>
<body>
    <form id="form1" runat="server">
        <div style="position: absolute;width: 100%;height: 99.8%;overflow: hidden;top:1px;left:0px">
            <div class="layui-row u93_div" >
               <div class="layui-col-xs5"> <span style="left:20px;top: 50%;transform: translateY(-50%);font-size:15px">全景包</span> </div>
                <div class="layui-col-xs4">&nbsp</div>
               <div class="layui-col-xs2" style="text-align:right">
                   <a href="index.aspx" style="text-decoration:none;color:#333">
                   <img src="images/uback.png" style="width:30px" />  </a></div>
                  
            </div>
            <input type="hidden" id="StaffNo" runat="server" />
            <div>
                <div style="padding: 3px; border-bottom-style: inset; text-align: right; border-bottom-width: 2px">
                    <img src="images/u100.png" style="width: 25px; height: 25px; position: relative; right: 11px;"  onclick="quanxuan()" />
                </div>
            </div>
            
                <div class="layui-row layui-form" style="padding:5px">
                    <div class="layui-col-xs1">
                           &nbsp&nbsp
                        </div>
                    <div class="layui-col-xs4">
                    <input type="text"  placeholder="起始日期" id="test1" name="TrnDate" class="layui-input" autocomplete="off"/>
                        </div>
                    <div class="layui-col-xs2" style="text-align:center;top:5px">
                        <span>至</span>
                            
                        </div>
                    <div class="layui-col-xs4">
                    <input type="text"  placeholder="截止日期" id="test2" name="TrnDate" class="layui-input" autocomplete="off" />
                      </div>
                    <div class="layui-col-xs1">
                           &nbsp&nbsp
                        </div>
                        
                    </div>
            
                        <div class="layui-row layui-form" style="padding:5px">

                            <div class="layui-col-xs1">&nbsp&nbsp</div>
                            <div class="layui-col-xs6 layui-form" >
                <input type="text"  class="layui-input" placeholder="标题关键字" id="Title" />
                         </div>
                            <div class="layui-col-xs1">&nbsp</div>
                            <div class="layui-col-xs3">
                       <input type="button" id="SelectBtn"  value="查询" class="layui-btn layui-btn-normal layui-btn-sm"/>
                         </div>
                            <div class="layui-col-xs1">&nbsp</div>
                            </div>
            <div style="margin: auto; width: 95%; top: 60px;">
               <div class="layui-row">
                   <div class="layui-col-xs2">
               <input id="checkbox-a" type="checkbox" style="max-width: 120px;vertical-align:middle;" /><a style="vertical-align:middle;">全选</a> 
                       </div>
                   <div class="layui-col-xs7">&nbsp</div>                  
                     
                   </div>
            </div>
            <br />
            <div id="cgxxList" style="height: 55%; overflow: auto">
            </div>
            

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

    layui.use('laydate', function () {
        var laydate = layui.laydate;

        //执行一个laydate实例
        laydate.render({
            elem: '#test1' //指定元素
        });
        laydate.render({
            elem: '#test2' //指定元素
        });
    });

    $(function () {
        var StaffNo = $("#StaffNo").val();
        layui.use(['form', 'element', 'layer', 'flow', 'laydate', 'jquery', 'upload'], function () {
            var form = layui.form,
                element = layui.element,
                flow = layui.flow,
                laydate = layui.laydate,
                upload = layui.upload, //上传
                $ = layui.$;
            $("#cgxxList").empty();
            flow.load({
                elem: '#cgxxList' //指定列表容器  
                , done: function (page, next) { //到达临界点（默认滚动触发），触发下一页
                    var lis = [];
                    $.ajax({
                        url: "MyConstructionSiteSave.ashx?procName=CompletedConstructionSite_Pagelogin",
                        data: { "procName": 'CompletedConstructionSite_Pagelogin', "strNo": StaffNo, "page": page, "limit": '6' },
                        type: "post",
                        dataType: "json",
                        success: function (res) {
                            var randomNum = Math.random();
                            var dt1 = res.data;
                            var ifDownload =( res.right[0].ifDownload == "1" ? "inline" : "none");
                            var ifTransfer = (res.right[0].ifTransfer == "1" ? "inline" : "none");
                            $("#spCount").html(dt1.length);
                            layui.each(res.data, function (index, item) {
                                lis.push('<div style=" margin: auto; width: 95%; top: 80px; font-size: 12px;border-bottom:1px dotted #e8e4e4">'
                                    + ' <div><input  class="qx" type="checkbox" value="' + htmlEncode(item.ID) + '" / style="vertical-align:middle; "><a style="color: #1b85f7; font-size: 14px;vertical-align:middle;" href="ConstructionSiteDetailedReadOnly.aspx?ID='+ htmlEncode(item.ID) + '">' + htmlEncode(item.rownum) + '.' + htmlEncode(item.Title) + '</a></div>'
                                    + ' <div style="padding:5px;margin-top: 1%;border-bottom:1px dotted #e8e4e4"><a style="margin-left: 7%; color: #8fdeef">户型</a>  <a style="margin-left: 7%">' + htmlEncode(item.RoomType1) + '室' + htmlEncode(item.RoomType2) + '厅' + htmlEncode(item.RoomType3) + '卫' + htmlEncode(item.ArchitectureAcreage) + '平 (' + htmlEncode(item.caseInformationType) + '  ' + ((item.StaffName == null) ? "" : htmlEncode(item.StaffName) ) + ')</a>  <a style="float: right; color: red">' + htmlEncode(item.RenovationTotalPrice) + '万元</a></div>'
                                    + ' <div style="padding:5px;margin-top: 1%;border-bottom:1px dotted #e8e4e4"><a style="margin-left: 7%; color: #8fdeef">位置</a>  <a style="margin-left: 7%">' + htmlEncode(item.DetailedAddress) + ' ,' + htmlEncode(item.BuildingInformation) + ' </a><a style="float: right">' + htmlEncode(item.DecorationMethod) + '/' + htmlEncode(item.DecorationStyle) + '</a></div>'
                                    + ' <div style="padding:5px;margin-top: 1%;"><a style="margin-left: 7%; color: #8fdeef">管理</a>  '
                                    + '<a class="transform" data-role="' + htmlEncode(item.ID) + '" style= "margin-left: 7%" >  <img src="images/cpano/reset_GD.png" style="width:20px;height:20px;color:gray"/></a > '
                                    + '<a href= "ShowPano.aspx?ID=' + htmlEncode(item.ID) + '&Group=1&fs=1&x=' + randomNum+'" style= "margin-left: 1%" >  <img src="images/cpano/eye_.GD.png" style="width:20px;height:20px;color:gray"/></a >  '
                                    + '<a class="logindelID" data-role="' + htmlEncode(item.ID) + '" style= "margin-left: 1%;cursor:pointer" > <img src="images/cpano/garbage_GD.png" style="width:20px;height:20px;color:gray"/></a > '
                                    + '<a href="ImproPano.aspx?ID='+ htmlEncode(item.ID) + '" data-role="' + htmlEncode(item.ID) + '" style= "margin-left: 1%;cursor:pointer;display:'+ifDownload+'" > <img src="images/cpano/Download_GD.png" style="width:20px;height:20px;color:gray"/></a ></div > '
                                    + ' </div>');
                            });

                            //执行下一页渲染，第二参数为：满足“加载更多”的条件，即后面仍有分页
                            //pages为Ajax返回的总页数，只有当前页小于总页数的情况下，才会继续出现加载更多
                            next(lis.join(''), page < res.count);
                            $(".logindelID").off("click").click(function () {
                                var id = $(this).data("role");
                                layer.confirm('确定要删除选择的数据吗？', function (index) {
                                    $.ajax({
                                        url: 'MyConstructionSite.aspx/MyConstructionSite_delID',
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

                            $(".transform").click(function () {
                                var id = $(this).data("role");
                                layer.confirm('确定将选中工地状态设置为在装？', function (index) {
                                    $.ajax({
                                        url: 'CompletedConstructionSite.aspx/MyConstructionSite_transform',
                                        data: "{id:'" + id + "'}",
                                        type: 'post',
                                        dataType: 'json',
                                        contentType: "application/json",
                                        success: function (datas) {
                                            var dt = datas.d;
                                            if (dt == "1") {
                                                layer.msg('设置成功', {
                                                    icon: 1,
                                                    time: 1500
                                                }, function () {
                                                    window.location.reload();
                                                });
                                            } else {
                                                layer.msg(dt);
                                            }
                                            
                                           
                                        }
                                    });
                                });
                            })

                        },
                        error: function () {
                            layer.alert("服务器开小差了,请稍后重！", "-1");
                        }
                    });
                }
            });
        }
    )
      

    })
    $("#SelectBtn").click(function () {

        var StaffNo = $("#StaffNo").val();
        var Title = $("#Title").val();
        var test1 = $("#test1").val();
        var test2 = $("#test2").val();
        layui.use(['form', 'element', 'layer', 'flow', 'laydate', 'jquery', 'upload'], function () {
            var form = layui.form,
                element = layui.element,
                flow = layui.flow,
                laydate = layui.laydate,
                upload = layui.upload, //上传
                $ = layui.$;
            $("#cgxxList").empty();
            flow.load({
                elem: '#cgxxList' //指定列表容器  
                , done: function (page, next) { //到达临界点（默认滚动触发），触发下一页
                    var lis = [];
                    $.ajax({
                        url: "MyConstructionSiteSave.ashx?procName=MyConstructionSite_Page",
                        data: { "procName": 'MyConstructionSite_Page', "strNo": StaffNo, "SiteState": 1, "InformationType": 5, "page": page, "limit": '6', "test1": test1, "test2": test2, "Title": Title },
                        type: "post",
                        dataType: "json",
                        success: function (res) {
                             var randomNum = Math.random();
                            var dt1 = res.data;
                            var ifDownload =( res.right[0].ifDownload == "1" ? "inline" : "none");
                            var ifTransfer = (res.right[0].ifTransfer == "1" ? "inline" : "none");
                            $("#spCount").html(dt1.length);
                            layui.each(res.data, function (index, item) {
                                lis.push('<div style=" margin: auto; width: 95%; top: 80px; font-size: 12px;border-bottom:1px dotted #e8e4e4">'
                                    + ' <div><input  class="qx" type="checkbox" value="' + htmlEncode(item.ID) + '" / style="vertical-align:middle; "><a style="color: #1b85f7; font-size: 14px;vertical-align:middle;">' + htmlEncode(item.rownum) + '.' + htmlEncode(item.Title) + '</a></div>'
                                    + ' <div style="padding:5px;margin-top: 1%;border-bottom:1px dotted #e8e4e4"><a style="margin-left: 7%; color: #8fdeef">户型</a>  <a style="margin-left: 7%">' + htmlEncode(item.RoomType1) + '室' + htmlEncode(item.RoomType2) + '厅' + htmlEncode(item.RoomType3) + '卫' + htmlEncode(item.ArchitectureAcreage) + '平 (' + htmlEncode(item.caseInformationType) + '  ' + ((item.StaffName == null) ? "" : htmlEncode(item.StaffName) ) + ')</a>  <a style="float: right; color: red">' + htmlEncode(item.RenovationTotalPrice) + '万元</a></div>'
                                    + ' <div style="padding:5px;margin-top: 1%;border-bottom:1px dotted #e8e4e4"><a style="margin-left: 7%; color: #8fdeef">位置</a>  <a style="margin-left: 7%">' + htmlEncode(item.DetailedAddress) + ' ,' + htmlEncode(item.BuildingInformation) + ' </a><a style="float: right">' + htmlEncode(item.DecorationMethod) + '/' + htmlEncode(item.DecorationStyle) + '</a></div>'
                                    + ' <div style="padding:5px;margin-top: 1%;"><a style="margin-left: 7%; color: #8fdeef">管理</a>  '
                                    + '<a href= "ConstructionSiteDetailed.aspx?ID=' + htmlEncode(item.ID) + '" style= "margin-left: 7%" >  <img src="images/cpano/reset_GD.png" style="width:20px;height:20px;color:gray"/></a > '
                                    + '<a href= "ShowPano_GD.aspx?ID=' + htmlEncode(item.ID) + '&fs=1&x=' + randomNum+'" style= "margin-left: 1%" >  <img src="images/cpano/eye_.GD.png" style="width:20px;height:20px;color:gray"/></a >  '
                                    + '<a class="logindelID" data-role="' + htmlEncode(item.ID) + '" style= "margin-left: 1%;cursor:pointer" > <img src="images/cpano/garbage_GD.png" style="width:20px;height:20px;color:gray"/></a >'
                                    + '<a  data-role="' + htmlEncode(item.ID) + '" style= "margin-left: 1%;cursor:pointer;display:'+ifDownload+'" > <img src="images/cpano/Download_GD.png" style="width:20px;height:20px;color:gray"/></a ></div > '
                                    + ' </div>');
                            });

                            //执行下一页渲染，第二参数为：满足“加载更多”的条件，即后面仍有分页
                            //pages为Ajax返回的总页数，只有当前页小于总页数的情况下，才会继续出现加载更多
                            next(lis.join(''), page < res.count);
                            $(".logindelID").off("click").click(function () {
                                var id = $(this).data("role");
                                layer.confirm('确定要删除选中的数据吗？', function (index) {
                                    $.ajax({
                                        url: 'MyConstructionSite.aspx/MyConstructionSite_delID',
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
                        },
                        error: function () {
                            layer.alert("服务器开小差了,请稍后重！", "-1");
                        }
                    });
                }
            });
        }
    )
    })

    function htmlEncode(value) {
        return String(value).replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/>/g, '&gt;').replace(/"/g, '&quot;').replace(/'/g, '&#39;');
    }

    $('#checkbox-a').click(function () {
        var xz = $(this).prop("checked");//判断全选按钮的选中状态
        var ck = $(".qx").prop("checked", xz);  //让class名为qx的选项的选中状态和全选按钮的选中状态一致。  
    });
    function quanxuan() {
        //找到下面所有的复选框

        var arr = new Array();
        //获取class为qx且被选中的checkbox的值
        $("input:checkbox[class='qx']:checked").each(function (i) {
                arr[i] = $(this).val();
        });
        if (arr.length == 0) {
            return;
        }
            var vals = arr.join(",");
          
            layer.confirm('确定要删除选中的数据吗？', function (index) {
                if (vals == "" && vals==null) {
                    layer.msg('至少选中一项要删除的数据');
                } else {
                    $.ajax({
                        url: 'MyConstructionSite.aspx/MyConstructionSite_delIDs',
                        data: "{ids:'" + vals + "'}",
                        type: 'post',
                        dataType: 'json',
                        contentType: "application/json",
                        success: function (datas) {
                            var dt = datas.d;
                                layer.msg('删除成功');
                                window.location.reload();
                            
                        }
                    });
                }
            });       
    }


    
</script>
