<%@ Page Language="C#" AutoEventWireup="true" CodeFile="EnterpriseInfoAdmin.aspx.cs" Inherits="Manager_EnterpriseInfoAdmin" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <meta name="viewport" content="width=device-width, initial-scale=1, maximum-scale=1" />
    <link rel="stylesheet" href="../js/layui2.2.3/css/layui.css" />
    <link rel="stylesheet" href="../css/baseCss.css" />
    <script src="../js/jquery-1.11.1.min.js"></script>
    <script src="../js/layui2.2.3/layui.js"></script>
    <script src="../js/layui2.2.3/lay/modules/element.js"></script>
    <script src="../js/layui2.2.3/lay/modules/form.js"></script>
    <script src="../js/layui2.2.3/lay/modules/table.js"></script>
    <title></title>
</head>
<body>
   <div class="layui-tab layui-tab-brief" lay-filter="myTab">
        <ul class="layui-tab-title">
            <li class="layui-this">核心地市信息</li>
            <li title="">普通地市信息</li>
            <li title="">地市人员信息</li>
        </ul>
        <div class="layui-tab-content">
            <div class="layui-tab-item layui-show" id="Enterprise">
                <input type="hidden" value="<%= staffNo %>" id="hidStaff">
                <blockquote class="layui-elem-quote layui-text" style="border-left:none;">
                    <div class="layui-inline">
                        <label class="LableWidth80">地市标题:</label>
                        <div class="layui-input-inline">
                            <input type="text" id="txtEnterpriseTitle" class="layui-textarea" style="width:99%;margin-top:5px;" />
                        </div>
                    </div>
                    <div class="layui-inline">
                        <a class="layui-btn layui-btn-warm searchE " id="btnSearchE">
                            <i class="layui-icon">&#xe615;</i>搜索
                        </a>
                        <a class="layui-btn layui-btn-normal addNewE" id="btnAddE">
                            <i class="layui-icon">&#xe654;</i>新增地市
                        </a>
                        <a class="layui-btn layui-btn-danger resetE " id="btnResetE">
                            <i class="layui-icon">&#xe640;</i>重置
                        </a>
                    </div>
                </blockquote>
                <table class="layui-hide" id="tableE" lay-filter="tableE"></table>
            </div>

            <div class="layui-tab-item " id="EnterpriseCity">
                <input type="hidden" value="<%= staffNo %>" id="hidStaff2">
                <blockquote class="layui-elem-quote layui-text" style="border-left:none;">
                    <div class="layui-inline">
                        <label class="layui-form-label LableWidth">地市名称:</label>
                        <div class="layui-input-inline">
                            <input type="text" id="txtTitle" class="layui-textarea" style="width:99%;margin-top:5px;" />
                        </div>
                    </div>
                    <div class="layui-inline">
                        <label class="layui-form-label LableWidth80">地市通讯录:</label>
                        <div class="layui-input-inline">
                            <input type="text" id="txtLinkManName" class="layui-textarea" style="width:99%;margin-top:5px;" />
                        </div>
                    </div>
                    <div class="layui-inline">
                        <a class="layui-btn layui-btn-warm search " id="btnSearch">
                            <i class="layui-icon">&#xe615;</i>搜索
                        </a>
                        <a class="layui-btn layui-btn-normal addNew" id="btnAdd">
                            <i class="layui-icon">&#xe654;</i>新增信息
                        </a>
                        <a class="layui-btn layui-btn-danger reset " id="btnReset">
                            <i class="layui-icon">&#xe640;</i>重置
                        </a>
                    </div>
                </blockquote>
                <table class="layui-hide" id="tableInfo" lay-filter="tableInfo"></table>
            </div>

            <div class="layui-tab-item" id="Enterprisestaff">
                <blockquote class="layui-elem-quote layui-text" style="border-left:none;">
                    <div class="layui-inline">
                        <label class="layui-form-label LableWidth">管理员:</label>
                        <div class="layui-input-inline">
                            <input type="text" id="txtManager" class="layui-textarea" style="width:99%;margin-top:5px;" />
                        </div>
                    </div>
                    <div class="layui-inline">
                        <a class="layui-btn layui-btn-warm searchManager " id="btnSearchM">
                            <i class="layui-icon">&#xe615;</i>搜索
                        </a>
                        <a class="layui-btn layui-btn-normal addNewM" id="btnAddM">
                            <i class="layui-icon">&#xe654;</i>新增管理员
                        </a>
                        <a class="layui-btn layui-btn-danger resetManager " id="btnResetM">
                            <i class="layui-icon">&#xe640;</i>重置
                        </a>
                    </div>
                </blockquote>
                <table class="layui-hide" id="tableManager" lay-filter="tableManager"></table>
            </div>

        </div>
       <script type="text/javascript">
        var table = layui.table;
        var type = 1;
       </script>
       <script src="../js/enterpriseInfo.js"></script>
    </div>
</body>
</html>
