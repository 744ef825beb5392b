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
            <div class="layui-col-md1 layui-form ">
<input type="text" name="title" id="staffNo"  placeholder="账户" autocomplete="off" class="layui-input"/>   
            </div>
            <div class="layui-col-md1 layui-form ">
<input type="text" name="title" id="userType"  placeholder="账户类型关键字" autocomplete="off" class="layui-input"/>  
            </div>
            <div class="layui-col-md1">
<input type="text" name="title" id="phoneNumber"  placeholder="手机号关键字" autocomplete="off" class="layui-input"/>  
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

$("#search").click(function () {
	 layui.use('table', function () {
                var staffNo=$("#staffNo").val();
                var userType=$("#userType").val();
                var phoneNumber=$("#phoneNumber").val();
                layui.table.reload('demo', {
                    url: '/home/GetPersonCertInfo?staffNo='+'<%=staffNo%>'
                    , where: { staffNoKey: staffNo, userType: userType, phoneNumber: phoneNumber }
                    , page: { curr: 1 }
                });
        });
});
$(document).ready(function () {
     layui.use(['element', 'table'], function () {
                var element = layui.element
                    , table = layui.table;
                
                var tableData = table.render({
                    elem: '#demo'
                    , cellMinWidth: '150'
                    , url: '/home/GetPersonCertInfo?staffNo='+'<%=staffNo%>'
                    , height: $(window).height() - 150
                    , cols: [[
                        { field: 'StaffNo', width: 150, title: '账户' }
                        , { field: 'Username', width: 150, title: '账户名称' }
                        , { field: 'PhoneNumber', width: 150, title: '手机号' }
                        , { field: 'UserType', width: 150, title: '账户类型' }
                        , { field: 'CheckStatus', width: 150, title: '身份照审核状态' }
                        , {
                            width: 200, title: '操作', toolbar: '#barDemo'                        
                        }
                    ]]
                    , page: true
                    , limit: 15
                    , limits: [15, 20, 30, 40, 50, 100]
                });

                table.on('tool(child)', function (obj) {  
                    if (obj.event === 'edit') {
                           var index = layui.layer.open({
                                title: obj.data.Username+'审核',
                                type: 2,
                                content: "PersonAIDCheckpage.aspx?id="+obj.data.ID,
                                area: [$(window).width()-500+'px',$(window).height()-50+'px'],
                                maxmin: true,
                                cancel:function(index){
                                },
                                end:function(){   
                                    tableData.reload();
                                }
                            });
                    }
                });
           });
});
</script>
</body>
</html>
