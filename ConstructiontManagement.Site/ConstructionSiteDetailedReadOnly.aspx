<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ConstructionSiteDetailedReadOnly.aspx.cs" Inherits="ConstructionSiteDetailedReadOnly" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8"/>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <meta name="viewport" content="width=device-width,height=device-height,inital-scale=1.0,maximum-scale=1.0,user-scalable=no" />
    <link rel="stylesheet" href="css/baseCss.css" />
    <link rel="stylesheet" href="js/layui2.2.3/css/layui.css" />
    <script src="js/jquery-1.11.1.min.js"></script>
    <script src="js/layui2.2.3/layui.js"></script>
    <script src="js/layui2.2.3/lay/modules/form.js"></script>
    <title>工地详情</title>
</head>
<body>
    <form id="form1" runat="server">
        <div style="position: relative;width: 100%;height: 99.8%;overflow: hidden;top:1px;left:0px">
        <div style="overflow:auto;height:90%;overflow-x:hidden;padding-bottom:65px">
            <input type="hidden" id="StaffNo" runat="server" />
             <div class="layui-row" style="border-bottom:1px solid #8fc2f8;">
                <div class="layui-col-xs10"  style="padding:10px;">
                    <span style="font-size:16px;color:#45add4;font-weight:bold">基本信息:</span>
                </div>
                 <div class="layui-col-xs2" style="padding:10px;text-align:right">
                     <img src="images/uback.png" style="width:30px;margin:auto" onclick="history.back(-1)" /> 
                 </div>
                 
            </div>
             
            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">信息标题:</span>
                </div>
                <div class="layui-col-xs9">
                    <input id="Title" runat="server" class="layui-input" type="text" value="" placeholder=""  readonly="readonly"/>
                </div>
            </div>
            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto;display:none">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">信息分类:</span>
                </div>
                <div class="layui-col-xs9 layui-form">
                    <input id="radio1" runat="server" name="InformationType" type="radio" value="0" title="线上" />
                    <input id="radio2" runat="server" name="InformationType" type="radio" value="1" title="线下" />
                </div>
            </div>
            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">工地状态：</span>
                </div>
                 <div class="layui-col-xs9 layui-form">
                    <input id="radio3" runat="server" name="SiteState" type="radio" value="0" title="在装" disabled="disabled"/>
                    <input id="radio4" runat="server" name="SiteState" type="radio" value="1" title="已完工" disabled="disabled"/>
                </div>
            </div>

            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">所属区域：</span>
                </div>
                <div class="layui-col-xs9 layui-form">
                    <input id="Region" runat="server" class="layui-input" type="text" value="" placeholder=""  readonly="readonly"/>
                </div>
            </div>

            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">详细地址：</span>
                </div>
                <div class="layui-col-xs9 layui-form">
                    <input id="DetailedAddress" runat="server" class="layui-input" type="text" value="" placeholder=""  readonly="readonly"/>
                </div>
            </div>

            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">房型：</span>
                </div>
                <div class="layui-col-xs2 layui-form">
                    <select id="RoomType1" runat="server" disabled="disabled">
                        <option>0</option>
                        <option>1</option>
                        <option>2</option>
                        <option>3</option>
                        <option>4</option>
                        <option>5</option>
                        <option>6</option>
                    </select> </div>
                    <div class="layui-col-xs1 layui-form" style="height:38px">
                   <span style="width: 30%;position:relative;top:25%"> 室</span>
                        </div>
                    
                <div class="layui-col-xs2 layui-form">
                     <select id="RoomType2" runat="server" disabled="disabled">
                        <option>0</option>
                        <option>1</option>
                        <option>2</option>
                        <option>3</option>
                        <option>4</option>
                        <option>5</option>
                        <option>6</option>
                    </select>  </div>
                    <div class="layui-col-xs1 layui-form" style="height:38px">
                        <span style="width: 30%;position:relative;top:25%"> 厅</span>
                    </div>
                    
                    <div class="layui-col-xs2 layui-form">
                     <select id="RoomType3" runat="server" disabled="disabled">
                        <option>0</option>
                        <option>1</option>
                        <option>2</option>
                        <option>3</option>
                        <option>4</option>
                        <option>5</option>
                        <option>6</option>
                    </select>  </div>
                        <div class="layui-col-xs1 layui-form" style="height:38px">
                            <span style="width: 30%;position:relative;top:25%"> 卫</span>
                        </div>
               
            </div>

            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">建筑面积：</span>
                </div>
                <div class="layui-col-xs9 layui-form">
                    <input readonly="readonly" id="ArchitectureAcreage" runat="server" class="layui-input" type="text" value="" placeholder="请输入建筑面积                单位:平方米" />
                </div>

            </div>
            <div class="layui-row" style="border-bottom:1px solid #8fc2f8;">
                <div class="layui-col-xs10"  style="padding:10px;">
                    <span style="font-size:16px;color:#45add4;font-weight:bold">详细信息:</span>
                </div>
                 
            </div>
                  
           
            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">装修总价：</span>
                </div>
                <div class="layui-col-xs9 layui-form">
                    <input readonly="readonly" id="RenovationTotalPrice" runat="server" class="layui-input" type="text" value="" placeholder="请输入装修总价                单位:万"/>
                </div>
            </div>
            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">装修风格：</span>
                </div>
                    <div class="layui-col-xs4 layui-form">
                    <select id="DecorationStyle" runat="server" disabled="disabled">
                        <option>欧式</option>
                        <option>中式</option>
                        <option>美式</option>
                        <option>农家式</option>
                        <option>田园式</option>
                        <option>古典</option>
                        <option>后现代</option>
                    </select>
                </div>
            </div>

             <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">装修方式:</span>
                </div>
                     <div class="layui-col-xs4 layui-form">
                    <select id="DecorationMethod" runat="server" disabled="disabled">
                        <option>半包</option>
                        <option>全包</option>
                        <option>整装</option>
                    </select>
                </div>
            </div>

            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">楼宇信息：</span>
                </div>
                <div class="layui-col-xs9 layui-form">
                    <input readonly="readonly" id="BuildingInformation" runat="server" class="layui-input" type="text" value="" placeholder="请输入楼宇信息"/>
                </div>
            </div>
            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span  style="width: 30%;position:relative;top:25%">联系人：</span>
                </div>
                <div class="layui-col-xs9 layui-form">
                    <input readonly="readonly" id="Contacts" runat="server" class="layui-input" type="text" value="" placeholder="请输入联系人"/>
                </div>
            </div>
            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">联系电话：</span>
                </div>
                    <div class="layui-col-xs9 layui-form">
                    <input readonly="readonly" id="ContactNumber" runat="server" class="layui-input" type="text" value="" placeholder="请输入联系电话"/>
                </div>
            </div>
            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">房源描述:</span>
                </div>
                <div class="layui-col-xs9 layui-form">

                    <textarea readonly="readonly" id="HouseDescription" runat="server" class="layui-textarea"></textarea>
                </div>
            </div>
            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto;text-align:center;margin-bottom:4%">
                &nbsp
            </div>


                 </div>


            

            <div style="position: fixed; top: 90%; left: 0px; width: 100%; height: 10%">
                <div class="u22">
                    <div style="width: 50%; height: 100%; float: left">
                        <a href="Index.aspx" style="text-decoration: none; color: #333">
                            <img id="img1" class="tabImg" src="images/u11.png" style="left: 55%" />
                        </a>
                    </div>
                    <div style="width: 50%; height: 100%; float: left">
                        <img id="img2" class="tabImg" src="images/u15.png" style="left: 27%" />
                    </div>
                </div>
            </div>
        </div>
    </form>
</body>
</html>
