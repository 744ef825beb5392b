<%@ Page Language="C#" AutoEventWireup="true" CodeFile="SGBDList.aspx.cs" Inherits="ConsForm_SGBDList" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8"/>
    <meta name="viewport" content="width=device-width,height=device-height,initial-scale=1.0,maximum-scale=1.0,user-scalable=no" />
    <link rel="stylesheet" href="../css/baseCss.css" />
    <link href="../js/layui2.2.3/css/layui.css" rel="stylesheet" />
    <link rel="stylesheet" href="../js/layui2.2.3/css/layui.css" />
    <script src="../js/jquery-1.11.1.min.js"></script>
    <script src="../js/layui2.2.3/layui.js"></script>
    <script src="../js/layui2.2.3/lay/modules/form.js"></script>
    <script src="../js/jQuery-jcDate-jquery.js"></script>
    <script src="../js/jQuery-jcDate.js"></script>
    <link href="../css/ks5u_station_jcDate.css" rel="stylesheet" />
    <title>平面工地</title>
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
</head>
<body>
        <form id="form1" runat="server">
            <div style="position: absolute; width: 100%; height: 99.8%; overflow: hidden; top: 1px; left: 0px">
                <div class="layui-row u93_div" >
               <div class="layui-col-xs5"> <span style="left:20px;top: 50%;transform: translateY(-50%);font-size:15px">全景包</span> </div>
                <div class="layui-col-xs4">&nbsp</div>
               <div class="layui-col-xs2" style="text-align:right">
                   <a href="../index.aspx" style="text-decoration:none;color:#333">
                   <img src="../images/uback.png" style="width:30px" />  </a></div>
                  
            </div>
                <input type="hidden" id="StaffNo" runat="server" />
                <div>
                <div style="padding: 3px; border-bottom-style: inset; text-align: right; border-bottom-width: 2px">
                    <a href="SGBD.aspx" style="text-decoration: none; color: #333">
                        <img src="../images/u101.png" style="width: 22px; height: 22px; right: 24px; position: relative;" /></a>
                    <img src="../images/u100.png" style="width: 25px; height: 25px; position: relative; right: 11px;"  onclick="quanxuan()" />
                </div>
            </div>

                <div class="layui-row layui-form" style="padding:5px">                    
                    <div class="layui-col-xs5">
                    <input type="text"  placeholder="起始日期" id="test1" name="TrnDate" class="layui-input" autocomplete="off"/>
                        </div>
                    <div class="layui-col-xs1" style="text-align:center;top:5px">
                        <span>至</span>
                        </div>
                    <div class="layui-col-xs5">
                    <input type="text"  placeholder="截止日期" id="test2" name="TrnDate" class="layui-input" autocomplete="off" />
                      </div>
                    </div>

                <div class="layui-row layui-form" style="padding: 5px">

                <div class="layui-col-xs7 layui-form">
                    <input type="text" class="layui-input" placeholder="标题或工单号关键字" id="Title" />
                </div>
                <div class="layui-col-xs2">
                      &nbsp
                </div>


                <div class="layui-col-xs1">
                    <input type="button" id="SelectBtn" value="点击查看" class="layui-btn layui-btn-normal layui-btn-sm" /></div>
            </div>

                <div style="margin: auto; width: 95%; top: 60px;">
               <div class="layui-row">
                   <div class="layui-col-xs2">
               <input id="checkbox-a" type="checkbox" style="max-width: 120px;vertical-align:middle;" /><a style="vertical-align:middle;">全选</a> 
                       </div>
                   <div class="layui-col-xs7">&nbsp</div>                  
                     <div class="layui-col-xs1">
                       
                         </div>
                   </div>
            </div>
            <br />
            <div id="cgxxList" style="height: 55%; overflow: auto">
            </div>
                <div  style="position:absolute;top:90%;left:0px;width:100%;height:10%">            
            <div class="u22" >
                <div style="width:50%;height:100%;float:left">
                    <img id="img1"  class="tabImg" src="../images/u11.png" style="left:55%" onclick="location.href='../Index.aspx'"/>
                </div>
                <div style="width:50%;height:100%;float:left">
                    <img id="img2" class="tabImg" src="../images/u15.png" style="left:27%" onclick="location.href='../AccountSettingV.aspx'"/>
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
        $(".pgc-datepicker-range-input").jcDate({
            Class: "", //为input注入自定义的class类（默认为空）
            Event: "click", //设置触发控件的事件，默认为click
            Speed: 100,    //设置控件弹窗的速度，默认100（单位ms）
            Left: 0,       //设置控件left，默认0
            Top: 22,       //设置控件top，默认22
            Format: "-",   //设置控件日期样式,默认"-",效果例如：XXXX-XX-XX
            DoubleNum: true, //设置控件日期月日格式，默认true,例如：true：2015-05-01 false：2015-5-1
            Timeout: 100  //设置鼠标离开日期弹窗，消失时间，默认100（单位ms）
           
        });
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
                        url: "../MyConstructionSiteSave.ashx?procName=SGBDList_Pagelogin",
                        data: { "procName": 'SGBDList_Pagelogin', "strNo": StaffNo, "page": page, "limit": '6' },
                        type: "post",
                        dataType: "json",
                        success: function (res) {
                            var randomNum = Math.random();
                            var dt1 = res.data;
                            $("#spCount").html(dt1.length);
                            layui.each(res.data, function (index, item) {
                                lis.push('<div style=" margin: auto; width: 95%; top: 80px; font-size: 12px;border-bottom:1px dotted #e8e4e4">'
                                    + ' <div><input  class="qx" type="checkbox" value="' + item.cid + '" / style="vertical-align:middle; "><a style="color: #1b85f7; font-size: 14px;vertical-align:middle;">' + item.rownum + '.' + item.Title + '</a><div style="background-size:100% 100%;width: 120px; height: 25px; position: relative; float: right;text-align:center" ><span style="    width: 100px;display: block;color: red;font-weight: bold;text-overflow: ellipsis;overflow: hidden;text-align:right">' + item.DocNo + '</span></div></div>'
                                    + ' <div style="padding:5px;margin-top: 1%;border-bottom:1px dotted #e8e4e4"><a style="margin-left: 7%; color: #8fdeef">位置</a>  <a style="margin-left: 7%">' + item.YZAddressD + '&nbsp&nbsp(' + ((item.StaffName == null) ? "" : item.StaffName )+ ')</a>  <a style="float: right; color: red">' + item.SGName + '</a></div>'
                                    + ' <div style="padding:5px;margin-top: 1%;border-bottom:1px dotted #e8e4e4"><a style="margin-left: 7%; color: #8fdeef">业主姓名,业主号码</a>  <a style="margin-left: 7%">' + item.YZName + ' ,' + item.YZTel + ' </a><a style="float: right"></a></div>'
                                    + ' <div style="padding:5px;margin-top: 1%;"><a style="margin-left: 7%; color: #8fdeef">管理</a>  '
                                    + '<a href= "SGBDDetails.aspx?ID=' + item.cid + '" style= "margin-left: 7%" >  <img src="../images/cpano/edit_.GD.png" style="width:20px;height:20px;color:gray"/></a > '
                                    + ' <a href= "PipingDiagram.aspx?ID=' + item.cid + '" style= "margin-left: 3%" >  <img src="../images/cpano/cemare_GD.png" style="width:20px;height:20px;color:gray"/></a > '
                                    + '<a href= "ShowP.aspx?ID=' + item.cid + '&fs=1&x=' + randomNum+'" style= "margin-left: 3%" >  <img src="../images/cpano/eye_.GD.png" style="width:20px;height:20px;color:gray"/></a >  '
                                    + '<a class="logindelID" data-role="' + item.cid + '" style= "margin-left: 3%;cursor:pointer" > <img src="../images/cpano/garbage_GD.png" style="width:20px;height:20px;color:gray"/></a > '
                                    + '</div > </div>');
                            });

                            //执行下一页渲染，第二参数为：满足“加载更多”的条件，即后面仍有分页
                            //pages为Ajax返回的总页数，只有当前页小于总页数的情况下，才会继续出现加载更多
                            next(lis.join(''), page < res.count);
                            $(".logindelID").off("click").click(function () {
                                var id = $(this).data("role");
                                layer.confirm('确定要删除选择的数据吗？', function (index) {
                                    $.ajax({
                                        url: 'SGBDList.aspx/SGBD_delID',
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
    $("#SelectBtn").click(function () {

        var StaffNo = $("#StaffNo").val();
        var SiteState = "0";//选中的文本
        var InformationType = $('#InformationType option:selected').val();//选中的文本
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
                        url: "../MyConstructionSiteSave.ashx?procName=SGBDList_Page",
                        data: { "procName": 'SGBDList_Page', "strNo": StaffNo,  "page": page, "limit": '6', "test1": test1, "test2": test2, "Title": Title },
                        type: "post",
                        dataType: "json",
                        success: function (res) {
                             var randomNum = Math.random();
                            var dt1 = res.data;
                            $("#spCount").html(dt1.length);
                            layui.each(res.data, function (index, item) {
                                lis.push('<div style=" margin: auto; width: 95%; top: 80px; font-size: 12px;border-bottom:1px dotted #e8e4e4">'
                                    + ' <div><input  class="qx" type="checkbox" value="' + item.CID + '" / style="vertical-align:middle; "><a style="color: #1b85f7; font-size: 14px;vertical-align:middle;">' + item.rownum + '.' + item.Title + '</a><div style="background-size:100% 100%;width: 8s0px; height: 25px; position: relative; float: right;text-align:center" ><span style="width: 100px;display: block;color: red;font-weight: bold;text-overflow: ellipsis;overflow: hidden;text-align:right">' + item.DocNo + '</span></div></div>'
                                    + ' <div style="padding:5px;margin-top: 1%;border-bottom:1px dotted #e8e4e4"><a style="margin-left: 7%; color: #8fdeef">位置</a>  <a style="margin-left: 7%">' + item.YZAddressD + '</a>  <a style="float: right; color: red">' + item.SGName + '</a></div>'
                                    + ' <div style="padding:5px;margin-top: 1%;border-bottom:1px dotted #e8e4e4"><a style="margin-left: 7%; color: #8fdeef">业主姓名,业主号码</a>  <a style="margin-left: 7%">' + item.YZName + ' ,' + item.YZTel + ' </a><a style="float: right"></a></div>'
                                    + ' <div style="padding:5px;margin-top: 1%;"><a style="margin-left: 7%; color: #8fdeef">管理</a>  '
                                    + '<a href= "SGBDDetails.aspx?ID=' + item.CID + '" style= "margin-left: 7%" >  <img src="../images/cpano/edit_.GD.png" style="width:20px;height:20px;color:gray"/></a > '
                                    + ' <a href= "PipingDiagram.aspx?ID=' + item.CID + '" style= "margin-left: 3%" >  <img src="../images/cpano/cemare_GD.png" style="width:20px;height:20px;color:gray"/></a > '
                                    + '<a href= "ShowP.aspx?ID=' + item.CID + '&fs=1&x=' + randomNum+'" style= "margin-left: 3%" >  <img src="../images/cpano/eye_.GD.png" style="width:20px;height:20px;color:gray"/></a >  '
                                    + '<a class="logindelID" data-role="' + item.CID + '" style= "margin-left: 3%;cursor:pointer" > <img src="../images/cpano/garbage_GD.png" style="width:20px;height:20px;color:gray"/></a > '
                                    + '</div > </div>');
                            });

                            //执行下一页渲染，第二参数为：满足“加载更多”的条件，即后面仍有分页
                            //pages为Ajax返回的总页数，只有当前页小于总页数的情况下，才会继续出现加载更多
                            next(lis.join(''), page < res.count);
                            $(".logindelID").off("click").click(function () {
                                var id = $(this).data("role");
                                layer.confirm('确定要删除选择的数据吗？', function (index) {
                                    $.ajax({
                                        url: 'SGBDList.aspx/SGBD_delID',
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
                        url: 'SGBDList.aspx/SGBD_delIDs',
                        data: "{ids:'" + vals + "'}",
                        type: 'post',
                        dataType: 'json',
                        contentType: "application/json",
                        success: function (datas) {
                            var dt = datas.d;
                            if (dt == "0") layer.msg('账户与素材编号不匹配!');
                            else layer.msg('成功删除' + dt+"条工地记录");
                                window.location.reload();
                            
                        }
                    });
                }
            });       
    }


    
</script>
