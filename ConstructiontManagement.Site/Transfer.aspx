<%@ Page Language="C#" AutoEventWireup="true" Inherits="Transfer" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <meta name="viewport" content="width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no" />
    <link rel="stylesheet" href="js/layui2.2.3/css/layui.css" />
    <link rel="stylesheet" href="css/baseCss.css" />
    <script src="js/jquery-1.11.1.min.js"></script>
    <script src="js/layui2.2.3/layui.js"></script>
    <script src="js/layui2.2.3/lay/modules/element.js"></script>
    <script src="js/layui2.2.3/lay/modules/form.js"></script>
    <script src="js/layui2.2.3/lay/modules/table.js"></script>
    <title>工地转发</title>
</head>
<body>
    <form id="form1" runat="server">
        <div class="layui-row" style="border-bottom:1px solid #8fc2f8;">
                <div class="layui-col-xs9"  style="padding:10px;">
                    <span style="font-size:16px;color:#45add4">工地转发:</span>
                </div>
        <div class="layui-col-xs3"  style="padding:10px;text-align:right">
           <a href="MyConstructionSite.aspx">  <img src="images/uback.png" style="width:30px"  /> </a>
             </div>
            </div>
        <table id="demo" lay-filter="child"></table>
    </form>
    </body>
    <script type="text/javascript">
        function GetHref(ID) {
            window.location.href = "ProjectDetail.aspx?ID=" + ID;
        }
        //查询
        function SearchClient() {
            var condition = $("#demoReload").val();
            test.reload({
                height: window.screen.availHeight - 110,
                where: {                                           //设定异步数据接口的额外参数，任意设
                    keyWord: condition
                    , staffNo: '<%=HttpUtility.JavaScriptStringEncode(staffNo)%>'
                    , projectID:'<%=HttpUtility.JavaScriptStringEncode(projectID)%>'
                }
            });
        }
        //转发
        function TransferClick(targetStaff) {
            var match = /[?&]ID=([^&]*)/i.exec(window.location.search);
            var projectID = match ? decodeURIComponent(match[1]) : '';
            $.ajax({
                type: "POST",
                url: "Transfer.aspx/TransferGD",
                contentType: "application/json; charset=utf-8",
                dataType: "json",
                data: JSON.stringify({ staffNo: targetStaff, projectID: projectID }),
                success: function (data) {
                    alert(data.d);
                }
            });
        }
        var table, table;
        layui.config({
            base: '/src/layui/'
        }).use(['table'], function () {
            table = layui.table;


            test = table.render({
                elem: '#demo'
                , url: 'handler/WorkingHandler.ashx?Method=GetGDBranchTableEmployee'
                , cellMinWidth: 0
                , page: {
                    limit: 10,
                    limits: [10, 20, 30, 40, 50, 60, 70, 80, 90],
                    groups: 2
                }

                , limit: 10
                , cols: [[
                { align: 'center', width: '100%', templet: '#ItemInfotpl' }
                ]]

            });


        })

    </script>

    <script id="ItemInfotpl" type="text/html">
            <div class="layui-row" style="border-bottom:1px solid #f5f5f5;">
                <div class="layui-col-xs12"  style="padding:10px;">
                    姓名： {{ d.RealName}}&emsp;&emsp;&emsp;
                <a href="javascript:void(0);" onclick="TransferClick('{{ d.StaffNo }}');">
                    转发</a>
                </div>
            </div>
    </script>
</html>
