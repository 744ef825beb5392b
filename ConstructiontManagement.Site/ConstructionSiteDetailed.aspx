<%@ Page Language="C#" AutoEventWireup="true" CodeFile="constructionsitedetailed.aspx.cs" Inherits="ConstructionSiteDetailed" %>


<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <link rel="stylesheet" href="css/baseCss.css" />
    <link rel="stylesheet" href="js/layui2.2.3/css/layui.css" />
    <script src="js/jquery-1.11.1.min.js"></script>
    <script src="js/layui2.2.3/layui.js"></script>
    <script src="js/layui2.2.3/lay/modules/form.js"></script>
    <script src="js/layui2.2.3/layui.all.js"></script>
    <title>编辑工地</title>
</head>
<body>
    <form id="form1" runat="server">
        
        <div style="position: relative;width: 100%;height: 99.8%;overflow: hidden;top:1px;left:0px">
        <div style="overflow:auto;height:90%;overflow-x:hidden;padding-bottom:65px">
            <input id="StaffNo" runat="server" type="hidden" />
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
                    <input id="Title" runat="server" type="text" class="layui-input" placeholder="" value="" />
                </div>
            </div>
            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto;display:none">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">信息分类:</span>
                </div>
                <div class="layui-col-xs9 layui-form">
                    <input id="radio1" runat="server" name="InformationType" type="radio" title="线上" value="0" />
                    <input id="radio2" runat="server" name="InformationType" type="radio" title="线下" value="1" />
                </div>
            </div>
            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">工地状态：</span>
                </div>
                 <div class="layui-col-xs9 layui-form">
                    <input id="radio3" runat="server" name="SiteState" type="radio" title="在装" value="0" />
                    <input id="radio4" runat="server" name="SiteState" type="radio" title="已完工" value="1" />
                </div>
            </div>

            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">所属区域：</span>
                </div>
                <div class="layui-col-xs9 layui-form">
                    <input id="Region" runat="server" type="text" class="layui-input" placeholder="" value="" />
                </div>
            </div>

            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">详细地址：</span>
                </div>
                <div class="layui-col-xs9 layui-form">
                    <input id="DetailedAddress" runat="server" type="text" class="layui-input" placeholder="" value="" />
                </div>
            </div>

            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">房型：</span>
                </div>
                <div class="layui-col-xs2 layui-form">
                    <select id="RoomType1" runat="server">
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
                     <select id="RoomType2" runat="server">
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
                     <select id="RoomType3" runat="server">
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
                    <input id="ArchitectureAcreage" runat="server" type="text" class="layui-input" placeholder="请输入建筑面积                单位:平方米" value="" />
                </div>
                </div>
                <div class="layui-row" style="border-bottom:1px solid #8fc2f8;">
                <div class="layui-col-xs10"  style="padding:10px;">
                    <span style="font-size:16px;color:#45add4;font-weight:bold">工单信息:</span>
                </div>
                 
            </div>
            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span class="layui-badge-dot" style="top:20%"></span>
                    <span style="width: 30%;position:relative;top:25%">工单号：</span>
                </div>
                <div class="layui-col-xs9 layui-form">
                    <input id="DocNo" runat="server" type="text" class="layui-input" placeholder="请输入工单号" onkeyup="value=value.replace(/[\W]/g,'')" value="" />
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
                    <input id="RenovationTotalPrice" runat="server" type="text" class="layui-input" placeholder="请输入装修总价                单位:万" value="" />
                </div>
            </div>
            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">装修风格：</span>
                </div>
                    <div class="layui-col-xs4 layui-form">
                    <select id="DecorationStyle" runat="server">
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
                    <select id="DecorationMethod" runat="server">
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
                    <input id="BuildingInformation" runat="server" type="text" class="layui-input" placeholder="请输入楼宇信息" value="" />
                </div>
            </div>
            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">联系人：</span>
                </div>
                <div class="layui-col-xs9 layui-form">
                    <input id="Contacts" runat="server" type="text" class="layui-input" placeholder="请输入联系人" value="" />
                </div>
            </div>
            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">联系电话：</span>
                </div>
                    <div class="layui-col-xs9 layui-form">
                    <input id="ContactNumber" runat="server" type="text" class="layui-input" placeholder="请输入联系电话" value="" />
                </div>
            </div>
            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto">
                <div class="layui-col-xs3" style="height:38px">
                    <span style="width: 30%;position:relative;top:25%">房源描述:</span>
                </div>
                <div class="layui-col-xs9 layui-form">

                    <textarea id="HouseDescription" runat="server" class="layui-textarea"></textarea>
                </div>
            </div>
            <div class="layui-row" style="padding-top:15px;width:90%;margin:auto;text-align:center;margin-bottom:4%">
                <input id="Saveadd" type="button" value="保存信息"  class="layui-btn layui-btn-normal layui-btn-sm"/>
            </div>


                 </div>


            

          
        </div>
    </form>
</body>
</html>


<script>
    $(function () {

        layui.form.render();
        layui.use('layer', function () {
            var layer = layui.layer;
            //保存事件
        $("#Saveadd").click(function () {
            var strID = '<%=HttpUtility.JavaScriptStringEncode(m_strID)%>';
            var Title = $("#Title").val();
            if (Title == "") {
                layer.msg("信息标题不能为空！");
                return false;
            }
            $.ajax({
                url: "MyConstructionSiteSave.ashx?procName=SiteSaveUpdate",
                data: {
                    "procName": 'SiteSaveUpdate', "strID": strID, "Title": Title,
                    "InformationType": $("input[name='InformationType']:checked").val() || "0",
                    "SiteState": $("input[name='SiteState']:checked").val() || "0",
                    "Region": $("#Region").val(), "DetailedAddress": $("#DetailedAddress").val(),
                    "RoomType1": $('#RoomType1 option:selected').text(), "RoomType2": $('#RoomType2 option:selected').text(),
                    "RoomType3": $('#RoomType3 option:selected').text(), "ArchitectureAcreage": $("#ArchitectureAcreage").val(),
                    "RenovationTotalPrice": $("#RenovationTotalPrice").val(), "DecorationStyle": $('#DecorationStyle option:selected').text(),
                    "DecorationMethod": $('#DecorationMethod option:selected').text(), "BuildingInformation": $("#BuildingInformation").val(),
                    "Contacts": $("#Contacts").val(), "ContactNumber": $("#ContactNumber").val(),
                    "HouseDescription": $("#HouseDescription").val(), "DocNo": $("#DocNo").val()
                },
                type: "post",
                dataType: "json",
                success: function (datas) {
                    if (datas.d == '1') {
                        layer.msg('保存成功！', {
                            time: 1000
                        }, function () {
                            window.location.href = 'MyConstructionSite.aspx';
                        });
                    } else {
                        layer.msg(datas.d);
                    }
                }
            });
        });
        });
    })
</script>
