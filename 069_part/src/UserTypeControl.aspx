<%@ Page Language="C#" AutoEventWireup="true" CodeFile="UserTypeControl.aspx.cs" Inherits="Manager_UserTypeControl" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <meta name="viewport" content="width=device-width, initial-scale=1, maximum-scale=1">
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
    <form id="form1" runat="server">
        <div>
            <input type="button" value="新增" 	class="layui-btn layui-btn-normal" style="margin:15px" onclick="location.href='AddUserType.aspx'"/>
            <table id="demo" lay-filter="child"></table>
        </div>
        <script type="text/html" id="barDemo">
          <a class="layui-btn layui-btn-xs" lay-event="edit">编辑</a>
          <a class="layui-btn layui-btn-danger layui-btn-xs" lay-event="del">删除</a>
      </script>
        <script type="text/html" id="qxTpl">
  {{#  if(d.ifDownload == '1'){ }}
    <span style="color: #F581B1;">{{ d.ifDownload=="1"?"开启":"关闭" }}</span>
  {{#  } else { }}
    {{ d.ifDownload=="1"?"开启":"关闭" }}
  {{#  } }}
</script>
        <script type="text/html" id="qxTp2">
  {{#  if(d.ifTransfer == '1'){ }}
    <span style="color: #F581B1;">{{ d.ifTransfer=="1"?"开启":"关闭" }}</span>
  {{#  } else { }}
    {{ d.ifTransfer=="1"?"开启":"关闭" }}
  {{#  } }}
</script>
        <script type="text/html" id="qxTp3">
  {{#  if(d.ifChildAccount == '1'){ }}
    <span style="color: #F581B1;">{{ d.ifChildAccount=="1"?"开启":"关闭" }}</span>
  {{#  } else { }}
    {{ d.ifChildAccount=="1"?"开启":"关闭" }}
  {{#  } }}
</script>
    </form>
</body>
</html>
