/*
 * Builds the editing page for one panorama project by writing inline HTML and scripts into the
 * response on the first load. Page_Load checks the session and reads panoID from the query string,
 * then calls GroupSource, QueryPanoBase and QueryPanoCate in that order. Each of the three reads
 * the database through ManageDB, builds script text in a StringBuilder and writes it straight to
 * the response. GroupSource renders the scene thumbnails and hands the scene list to
 * PageBase.GetPanoInfoJs, QueryPanoBase sets the settings controls from one T_PanoBase row, and
 * QueryPanoCate builds a category checkbox table.
 */
using Bussiness;
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Web.Security;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class ConstructionSitePano : System.Web.UI.Page
{
    /// <summary>
    /// Filled from the query string only on a first, non-postback load; on postbacks it keeps its
    /// empty-string default.
    /// </summary>
    public string panoID="";
    protected void Page_Load(object sender, EventArgs e)
    {
         // With no user name in the session, the script moves the top-level window, not just the
         // current frame, to Login.aspx, and the rest of the load is skipped.
         if (Session["UserName"] == null)
         {
             Response.Write("<script language='javascript'>window.top.location.href='Login.aspx'</script>");
             return;
         }
         // All rendering happens on the first request only; postbacks write nothing from this
         // method.
         if (!IsPostBack)
         {
             panoID = Request.QueryString["panoID"];
             // A missing panoID shows an alert and steps back in history, and Response.End stops
             // the request, so the three calls below never receive null.
             if (panoID == null)
             {
                 Response.Write("<script language='javascript' dafer='return '>alert('没有获取全景信息!');history.go(-1)</script>"); Response.End();
             }
             // The calls run in this fixed order, and each writes its own script blocks to the
             // response in that same order.
             GroupSource(panoID);
             QueryPanoBase(panoID);
             QueryPanoCate(panoID);
         }
    }

    /// <summary>
    /// Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. ab'c becomes
    /// ab''c; null stays null, and string.Format then inserts it as an empty string.
    /// </summary>
    private static string EscapeSql(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// 首页默认显示第一个场景
    /// </summary>
    public void GroupSource(string panoID)
    {
        // The subquery takes the next order code across every scene of the panorama that has a
        // file name, while the outer query keeps only group '1', so each returned row carries the
        // same maxOrderCode. Example: order codes 1, 2 and 5 give 6. With no scenes, MAX is NULL
        // and so is the sum.
        string sql = string.Format(@"select a.*,(select max(orderCode)+1 from T_Source a where a.isDelete=0 and a.panoID='{0}' and FileName<>'' and FileName<>''  ) as maxOrderCode from T_Source a where a.isDelete=0 and a.panoID='{0}' and FileName<>'' and FileName<>'' and  SourceGroupID='1'  order by orderCode", EscapeSql(panoID));
        DataSet ds = ManageDB.QueryDataSet(sql);
        // The id is encoded for JavaScript first and then for an HTML attribute, because it ends
        // up in a JS string inside an onclick attribute, which the browser attribute-decodes
        // before it parses the script.
        string panoIDJs = HttpUtility.JavaScriptStringEncode(panoID);
        string panoIDInMarkup = HttpUtility.HtmlAttributeEncode(panoIDJs);
        System.Text.StringBuilder strbul = new System.Text.StringBuilder(string.Empty);
        strbul.Append(@"<div class=""layui-row"" style=""border-bottom:1px solid rgba(22,155,213,0.2);padding:10px"">
                  <div class=""layui-col-xs6"">
                    <span style=""font-size:17px;color:rgba(22,155,213,1);display:inline;"">全景场景</span>
                    <div class=""layui-btn-normal layui-btn layui-btn-xs"" onclick=""AddSource('1')"" style=""border-radius:50%;padding:0 5px""><i class=""layui-icon"">&#xe61f;</i></div></div></div>
                   
                 ");
        // With no scenes in group 1, a placeholder row is appended so the loop below still renders
        // one entry that carries the next order code for adding a scene; its ID, FileName and
        // SourceName are DBNull and render as empty.
        if (ds.Tables[0].Rows.Count == 0)
        {
            // An aggregate query without GROUP BY returns exactly one row, so dr exists even when
            // no scene matches.
            DataRow dr = ManageDB.QueryDR(string.Format(@"select max(orderCode)+1 as maxOrderCode,'1' as SourceGroupID,'1' as IsAutomatic from T_Source where isDelete=0 and panoID='{0}' and  FileName<>'' and FileName<>''", EscapeSql(panoID)));
            // Overrides the literal '1' from the query, so the placeholder's switch renders
            // unchecked.
            dr["IsAutomatic"] = "0";
            DataRow newRow = ds.Tables[0].NewRow();
            newRow["maxOrderCode"] = dr["maxOrderCode"];
            newRow["SourceGroupID"] = dr["SourceGroupID"];
            newRow["IsAutomatic"] = dr["IsAutomatic"];
            ds.Tables[0].Rows.Add(newRow);
        }
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            
            // Concatenating with "" turns DBNull into an empty string before the path is built.
            string FileNameStr = (row["FileName"] + "").ToString();
            // The thumbnail path is ServicePath + \Lib\GraphicAndVideo\<name>\<name>_s.jpg; for
            // the file name abc that is ...\Lib\GraphicAndVideo\abc\abc_s.jpg.
            string filenamesrc =  PageBase.ServicePath + @"\Lib\GraphicAndVideo\" + FileNameStr + @"\" + FileNameStr + @"_s.jpg";


            // The element ids newPage<ID>, div<ID> and div2<ID> share the row ID that is also
            // passed to showUpdel and showdel, which ties each handler call to its block.
            strbul.Append(@"<div  id=""newPage" + row["ID"] + @"""  class=""layui-row"" style=""text-align:center"">
                   <div class=""layui-col-xs2"" style="" margin-bottom: 5px;margin-top:15px""><div onmouseover=""showUpdel('" + row["ID"] + @"','1',1)"" onmouseout=""showUpdel('" + row["ID"] + @"','2',1)"" ondblclick=""showdel('" + row["ID"] + "','0','1')\">");
            strbul.Append(@"<div class=""pano_tip_cont""><div id=""div" + row["ID"] + @""" style=""cursor:pointer;width:96px;height:72px; background: url('" + filenamesrc + @"') no-repeat; background-position:center;"" class=""pano_tip""></div>");
            // div2 starts hidden and holds two action links. layerEdit gets mode 1 with the scene
            // name. layerEditOrAdd gets mode 2 with the file name, group 1 and the next order
            // code.
            strbul.Append(@"<div id=""div2" + row["ID"] + @""" style=""background-color:#fffff8;display:none; border-radius: 50%;width: 70px;height: 70px;position:relative;margin-left:11px;bottom:40px;""> 
<div style=""border-radius: 50%;width: 70px;height: 75px; background-color: #fff1f1; position: absolute;top:-5px;margin-left:-5px""><a onclick=""layerEdit(1,'" + panoIDInMarkup + @"','" + row["ID"] + @"','" + row["SourceName"] + @"')"" class=""pano_img"" style=""position: absolute;top:0px;right:14px""></a>
  <a onclick=""layerEditOrAdd(2,'" + panoIDInMarkup + @"','" + row["ID"] + @"',0,'" + FileNameStr + @"',1,'" + row["maxOrderCode"] + @"')"" class=""repalce_img"" style=""position: absolute;top:35px;right:14px""></a>
  
  </div>
    </div></div> ");
            // The switch is unchecked only for the exact value "0"; any other value, including an
            // empty one, renders it checked.
            if ("0".Equals(row["IsAutomatic"] + ""))//不自动热点显示
            {
                strbul.Append(@"<div  style=""margin-top:10px;text-align:center""><input type=""checkbox""  lay-skin=""switch"" onclick=""Automatic('" + row["SourceGroupID"] + @"','" + row["ID"] + "')\"  lay-text=\"手动热点|自动热点\"/></div>"); 
            }
            else
            {
                strbul.Append(@"<div  style=""margin-top:10px;text-align:center""><input type=""checkbox"" checked lay-skin=""switch"" onclick=""Automatic('" + row["SourceGroupID"] + @"','" + row["ID"] + "')\"  lay-text=\"手动热点|自动热点\"/></div>"); 
            }
            
            strbul.Append("</div></div>");


        
        }


        // A second pass over the same rows, the placeholder included, builds the scene list for
        // the viewer; DBNull.ToString() yields an empty string, so the placeholder gives empty
        // names and ids.
        List<ImgAndVideo> imgAndVideos = new List<ImgAndVideo>();
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            ImgAndVideo imgAndVideo = new ImgAndVideo();

            imgAndVideo.Name = row["SourceName"].ToString();
            imgAndVideo.SourceFilename = row["FileName"].ToString(); 
            imgAndVideo.SourceID = row["ID"].ToString();
            imgAndVideo.IsAutomatic = row["IsAutomatic"].ToString();

            imgAndVideos.Add(imgAndVideo);

        }

        // An '@'-separated list of script and stylesheet paths that GetPanoInfoJs receives as its
        // third argument.
        StringBuilder strbul1 = new StringBuilder(string.Empty);
        strbul1.Append(PageBase.ServicePath+ @"js\kan\pano.min.js");
        strbul1.Append("@" + PageBase.ServicePath + @"SelvaVioLib/pannellum.css");
        strbul1.Append("@" + PageBase.ServicePath + @"js/kan/pannellum.min.js");
        strbul1.Append("@" + PageBase.ServicePath + @"js/kan/pano.min.js");
        strbul1.Append("@" + PageBase.ServicePath + @"SelvaVioLib/pannellum.css");
        strbul1.Append("@" + PageBase.ServicePath + @"js/plugin/scale/scale.js");
        // The script is wrapped in a jQuery ready handler because this text is written ahead of
        // the page markup, and the elements it touches do not exist yet when it is parsed. It
        // stores J_Scene's markup in the global ss, fills #SourceGroup and #showSource, and sets
        // the hidden #panoID. The scene HTML is JS-encoded so its quotes and line breaks survive
        // inside the single-quoted literal.
        string htmlString = @"
  <script type=""text/javascript"">
 
  $(function(){
          var yy= document.getElementById('J_Scene');

          ss=yy.innerHTML;
               $('#SourceGroup').html("+ "'"+PageBase.SourceGroupStr+"'"+@");
               $('#showSource').html('" + HttpUtility.JavaScriptStringEncode(strbul.ToString()) + @"');
               $('#panoID').val('" + panoIDJs + @"');
               " + PageBase.GetPanoInfoJs(imgAndVideos, null,strbul1.ToString())+ @"
       });
</script>
  ";
        // Response.Write here emits the script before the page's own rendered output.
        this.Response.Write(htmlString);

    }

    /// <summary>
    /// 显示左边按钮
    /// </summary>
    public void QueryPanoBase(string panoID)
    {
        // Reads the single non-deleted settings row for this panorama; every block below turns one
        // of its columns into its own script tag and ready handler.
        string sql2 = string.Format(@"select a.* from T_PanoBase a where a.ID='{0}' and IsDelete=0", EscapeSql(panoID));
        DataRow dr2 = ManageDB.QueryDR(sql2);
        System.Text.StringBuilder strbul2 = new System.Text.StringBuilder(string.Empty);

        // The same rule applies to each flag that follows: the stored value "0" unchecks the
        // control, and any other value, DBNull included, checks it.
        if ("0".Equals(dr2["IFgyroscope"] + ""))//陀螺仪
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){
                     
                    $(""#IFgyroscope"").attr(""checked"", false);
                    })
                </script>
              ");
        }
        else
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){
                     
                    $(""#IFgyroscope"").attr(""checked"", true);
                    })
                </script>
              ");
        }


        if ("0".Equals(dr2["IFmessage"] + ""))//留言
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){
                     
                    $(""#IFmessage"").attr(""checked"", false);
                    })
                </script>
              ");
        }
        else
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){
                     
                    $(""#IFmessage"").attr(""checked"", true);
                    })
                </script>
              ");
        }



        if ("0".Equals(dr2["IFFabulous"] + ""))//点赞
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){
                     
                    $(""#IFFabulous"").attr(""checked"", false);
                    })
                </script>
              ");
        }
        else
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){
                     
                    $(""#IFFabulous"").attr(""checked"", true);
                    })
                </script>
              ");
        }



        if ("0".Equals(dr2["IFAsteroid"] + ""))//IFAsteroid
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){
                     
                    $(""#IFAsteroid"").attr(""checked"", false);
                    })
                </script>
              ");
        }
        else
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){
                     
                    $(""#IFAsteroid"").attr(""checked"", true);
                    })
                </script>
              ");
        }


        // The column is VRcomponents, but the element it drives is #IFVRcomponents.
        if ("0".Equals(dr2["VRcomponents"] + ""))//VRcomponents
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){
                     
                    $(""#IFVRcomponents"").attr(""checked"", false);
                    })
                </script>
              ");
        }
        else
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){
                     
                    $(""#IFVRcomponents"").attr(""checked"", true);
                    })
                </script>
              ");
        }


        if ("0".Equals(dr2["IFshare"] + ""))//IFshare
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){
                     
                    $(""#IFshare"").attr(""checked"", false  );
                    })
                </script>
              ");
        }
        else
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){
                     
                    $(""#IFshare"").attr(""checked"", true);
                    })
                </script>
              ");
        }


        // The column Huxing drives the element #IFHuxing.
        if ("0".Equals(dr2["Huxing"] + ""))//户型
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){
                     
                    $(""#IFHuxing"").attr(""checked"", false);
                    })
                </script>
              ");
        }
        else
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){
                     
                    $(""#IFHuxing"").attr(""checked"", true);
                    })
                </script>
              ");
        }


        if ("0".Equals(dr2["IFPopularity"] + ""))//IFPopularity
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){
                     
                    $(""#IFPopularity"").attr(""checked"", false);
                    })
                </script>
              ");
        }
        else
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){
                     
                    $(""#IFPopularity"").attr(""checked"", true);
                    })
                </script>
              ");
        }


        // Every branch loads the same option list from CommonWay.SkinFormwork2Str into the select
        // and differs only in the value selected: "0" and "2" select themselves, and any other
        // stored value, empty included, selects "1". The list is placed inside a double-quoted JS
        // string.
        if ("0".Equals(dr2["SkinFormwork"] + ""))//皮肤模板
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){
                      var dr = """ + CommonWay.SkinFormwork2Str() + @""";                     
                      $(""#SkinFormwork"").html(dr);
                       $(""#SkinFormwork"").val(""0"");  
                    })
                </script>
              ");
        }
        else if ("2".Equals(dr2["SkinFormwork"] + ""))//盖世皮肤
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){
                      var dr = """ + CommonWay.SkinFormwork2Str() + @""";                     
                      $(""#SkinFormwork"").html(dr);
                       $(""#SkinFormwork"").val(""2"");  
                    })
                </script>
              ");
        }
        else//peckage
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){
                      var dr = """ + CommonWay.SkinFormwork2Str() + @""";  
                      $(""#SkinFormwork"").html(dr); 
                      $(""#SkinFormwork"").val(""1"");
                    })
                </script>
              ");
        }



        // FirstPano "0" calls UpFirstScene with the last-scene label and "0"; any other value
        // passes the first-scene label and "1".
        if ("0".Equals(dr2["FirstPano"] + ""))//首场景
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){
                     
                    UpFirstScene(""最后一个场景"",""0"");
                    })
                </script>
              ");
        }
        else
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){
                     
                    UpFirstScene(""第一个场景"",""1"");
                    })
                </script>
              ");
        }


        // The sense is inverted here: IsSeePass "0" checks the password switch and shows the
        // field. In both branches the stored password is JS-encoded so it fits the single-quoted
        // literal.
        if ("0".Equals(dr2["IsSeePass"] + ""))//去掉浏览密码
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){   
                    $(""#IFBrowsePasswords"").attr(""checked"", true );
                    $(""#BrowsePasswords"").val('" + HttpUtility.JavaScriptStringEncode(dr2["SeePasswordStr"] + "") + @"');   $(""#BrowsePasswords"").css( ""display"", ""block""); 
                    
                    })
                </script>
              ");
        }
        else
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){
                     
                    $(""#IFBrowsePasswords"").attr(""checked"", false);
                    $(""#BrowsePasswords"").val('" + HttpUtility.JavaScriptStringEncode(dr2["SeePasswordStr"] + "") + @"');
                    $(""#BrowsePasswords"").css(""display"", ""none"");
                    })
                </script>
              ");
        }


        // The same inverted rule applies here: IsRollCaption "0" checks the caption switch and
        // shows the text box; the caption text is loaded in both branches.
        if ("0".Equals(dr2["IsRollCaption"] + ""))//去掉滚动字幕
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){
                     
                    $(""#IFRollingCaptions"").attr(""checked"", true);
                    $(""#RollingCaptionsText"").val('" + HttpUtility.JavaScriptStringEncode(dr2["RollCaption"] + "") + @"');
                    $(""#RollingCaptionsText"").css(""display"", ""block"");
                    })
                </script>
              ");
        }
        else
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){
                     
                    $(""#IFRollingCaptions"").attr(""checked"", false);
                    $(""#RollingCaptionsText"").val('" + HttpUtility.JavaScriptStringEncode(dr2["RollCaption"] + "") + @"');
                    $(""#RollingCaptionsText"").css(""display"", ""none"");
                    })
                </script>
              ");
        }


        // IsProjectRotation follows the normal rule: "0" unchecks the switch.
        if ("0".Equals(dr2["IsProjectRotation"] + ""))//项目自转
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){
                     
                    $(""#IFProjectRotation"").attr(""checked"", false);
                    })
                </script>
              ");
        }
        else
        {
            strbul2.Append(@"<script type=""text/javascript"">
                    $(function(){
                     
                    $(""#IFProjectRotation"").attr(""checked"", true);
                    })
                </script>
              ");
        }


        // Response.Write(object) writes the builder's ToString(), so all the script blocks go out
        // together.
        this.Response.Write(strbul2);

    }

    /// <summary>
    /// Builds one script that concatenates a table of category checkboxes client-side and places it
    /// in #thelist; a category is checked when this panorama has a live PanoCate row linking to it.
    /// </summary>
    public void QueryPanoCate(string panoID)
    {

        // The isdelete<>'1' test is false for NULL, so categories whose isdelete is NULL are left
        // out along with deleted ones.
        string sql = string.Format(@"select * from System_PicturesAndGraphics where isdelete<>'1'");
        DataSet dts = ManageDB.QueryDataSet(sql);

        StringBuilder strb = new StringBuilder();
        strb.Append(@" <script type=""text/javascript"">
                        $(function(){
                   var htmlstr=""<table  style='border: 1px solid #02c3ef; background-color: rgba(212, 247, 247, 0.7);' width='100%'><tr class='excursion-config-page-fileter-cates-bd-tbody-tr'>"";
                ");
        foreach (DataRow drs in dts.Tables[0].Rows)
        {
           
            // The column to match is taken from the category's CategoryType value, so each
            // category type selects its own PanoCate column; one query runs per category.
            string sql2 = string.Format(@"select * from PanoCate where 
      " + drs["CategoryType"] + @"='" + drs["ID"] + @"' and isDelete=0 and panoID='" + EscapeSql(panoID) + @"'");
            DataRow dr = ManageDB.QueryDR(sql2);

            // A null row means no link for this panorama, so the checkbox is rendered unchecked.
            if (dr == null)
            {

                strb.Append(@" htmlstr=htmlstr+""<td  width='33.3%' style='line-height: 30px;border: 1px solid rgba(200, 198, 198, 0.6);padding:5px; '><input type='checkbox'  value='" + drs["ID"] + @"' onclick='panoCateIF(this)'/> <span >" + drs["CategoryName"] + @"</span></td>"";
  ");
            }
            else
            {

                strb.Append(@" htmlstr=htmlstr+""<td  width='33.3%' style='line-height: 30px;border: 1px solid rgba(200, 198, 198, 0.6);padding:5px; '><input type='checkbox'  value='" + drs["ID"] + @"' checked  onclick='panoCateIF(this)'/> <span > " + drs["CategoryName"] + @"</span></td>"";
 ");
            }
        }

        // Closes the table string and writes it into #thelist inside the same ready handler that
        // was opened at the top of the script.
        strb.AppendLine(@"
             htmlstr=htmlstr+ "" </tbody></table>"";

                $(""#thelist"").html(htmlstr);});</script>");
        this.Response.Write(strb);
    }
}
