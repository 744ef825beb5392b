<%@ Page Language="C#" AutoEventWireup="true" CodeFile="index.aspx.cs" Inherits="Maneger_index" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <meta name="viewport" content="width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no">
    <link rel="stylesheet" href="../js/layui2.2.3/css/layui.css" />
    <title>全景包后台管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <div style="width: 90%; margin: 20px auto;">
            <h2>全景包后台管理</h2>
            <ul class="layui-nav layui-nav-tree" style="margin-top: 15px; width: 100%;">
                <li class="layui-nav-item"><a href="Account.aspx">账户管理</a></li>
                <li class="layui-nav-item"><a href="AddAccount.aspx">新增账户</a></li>
                <li class="layui-nav-item"><a href="UserTypeControl.aspx">账户类型管理</a></li>
                <li class="layui-nav-item"><a href="AddUserType.aspx">新增账户类型</a></li>
                <li class="layui-nav-item"><a href="ProjectControl.aspx">项目管理</a></li>
                <li class="layui-nav-item"><a href="ProjectControlP.aspx">管道图报单管理</a></li>
                <li class="layui-nav-item"><a href="EnterpriseInfoAdmin.aspx">企业信息管理</a></li>
            </ul>
        </div>
    </form>
</body>
</html>
