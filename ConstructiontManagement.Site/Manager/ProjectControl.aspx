<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ProjectControl.aspx.cs" Inherits="Manager_ProjectControl"  %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml" style="overflow:hidden">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8"/>
    <meta name="viewport" content="width=device-width, initial-scale=1, maximum-scale=1">

    <link rel="stylesheet" href="../js/layui2.2.3/css/layui.css">
    <link rel="stylesheet" href="../css/baseCss.css">

    <script src="../js/jquery-1.11.1.min.js"></script>
    <script src="../js/layui2.2.3/layui.js"></script>
    <script src="../js/layui2.2.3/lay/modules/element.js"></script>
    <script src="../js/layui2.2.3/lay/modules/form.js"></script>
    <script src="../js/layui2.2.3/lay/modules/table.js"></script>
    
 
	
	<title></title>
</head>
<body>
        <form id="form2" runat="server">
            <div class=" layui-row layui-col-space10">
            <div class="layui-col-md2 layui-form ">
<input type="text" name="title" id="keyWord"  placeholder="标题/工单号/账户/手机号关键字" autocomplete="off" class="layui-input"/>   
            </div>
            <div class="layui-col-md1" style="text-align:center">
            <input type="button" value="查询" 	class="layui-btn layui-btn-normal"  id="search" />
           </div>                
        </div>
        <div>
            <table id="demo" lay-filter="child"></table>
        </div>
        <script type="text/html" id="barDemo">
          <a class="layui-btn layui-btn-xs" lay-event="edit">详情</a>
      </script>
    </form>
<script type="text/javascript">
//项目列表(ProjectControl.aspx/GetProjects),前端分页
function loadProjects() {
    $.ajax({
        url: 'ProjectControl.aspx/GetProjects',
        data: JSON.stringify({ keyWord: $("#keyWord").val() }),
        type: 'post',
        dataType: 'json',
        contentType: "application/json",
        success: function (datas) {
            layui.use(['element', 'table'], function () {
                var table = layui.table;
                table.render({
                    elem: '#demo'
                    , cellMinWidth: '150'
                    , data: JSON.parse(datas.d)
                    , height: $(window).height() - 150
                    , cols: [[
                        { field: 'ID', width: 80, title: '编号' }
                        , { field: 'Title', width: 200, title: '标题' }
                        , { field: 'DocNo', width: 150, title: '工单号' }
                        , { field: 'projectType', width: 100, title: '类型' }
                        , { field: 'SiteState', width: 100, title: '状态' }
                        , { field: 'StaffName', width: 150, title: '账户名称' }
                        , { field: 'MobileTel', width: 150, title: '手机号' }
                        , { field: 'CreateDate', width: 160, title: '创建时间' }
                        , {
                            width: 100, title: '操作', toolbar: '#barDemo'
                        }
                    ]]
                    , page: true
                    , limit: 15
                    , limits: [15, 20, 30, 40, 50, 100]
                });
            });
        }
    });
}
$("#search").click(function () {
    loadProjects();
});
$(document).ready(function () {
     layui.use(['element', 'table'], function () {
                var table = layui.table;
                loadProjects();
                table.on('tool(child)', function (obj) {  
                    if (obj.event === 'edit') {
                           var index = layui.layer.open({
                                title: obj.data.Title,
                                type: 2,
                                content: "ProjectDetail.aspx?ID="+obj.data.ID,
                                area: [$(window).width()-100+'px',$(window).height()-50+'px'],
                                maxmin: true,
                                cancel:function(index){
                                },
                                end:function(){   
                                    loadProjects();
                                }
                            });
                    }
                });
           });
});
</script>
</body>
</html>
