/*
 * Serves the page for editing one construction-site panorama project, plus the static WebMethods
 * its client script calls. On first load, Page_Load requires a logged-in UserInfo.StaffNo and an
 * ID query value. loginbang then fills the form controls from selectMyConstructionSiteInfo, and
 * the three buttons are wired to pages that take the project ID. The WebMethods return thumbnail
 * HTML for six material groups, delete a material, move or retitle a scene, and switch project
 * display flags. Most of them change the database first and then edit the project's
 * vtour/tour.xml, saving it through OssHelper.CommitPhysicalPath. They return "1", a JSON-like
 * string or a message text, so errors reach the caller as strings.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Web.Services;
using Bussiness.Public;
using System.IO;
using Utility;
using Microsoft.Practices.EnterpriseLibrary.Data;

public class ConstructionSitePano : System.Web.UI.Page
{
    /// <summary>
    /// Mapped once, when the class is first used, and then shared by every request because the
    /// field is static.
    /// </summary>
    static string rootPath = Utility.OssHelper.MapPath("~/");

    /// <summary>
    /// Bound in loginbang to the second result table (GroupName as text, value as value); Page_Load
    /// then selects the entry for the Group query value.
    /// </summary>
    protected HtmlSelect SourceGroup;
    protected HtmlInputButton btn_group;
    protected HtmlInputButton btn_bgm;
    protected HtmlInputButton btn_huxing;
    /// <summary>
    /// The IF* checkboxes show the 0/1 flag columns read in loginbang; OperateAttribute,
    /// OperateAsteroid and OperateProjectRotation write the same columns.
    /// </summary>
    protected HtmlInputCheckBox IFgyroscope;
    protected HtmlInputCheckBox IFmessage;
    protected HtmlInputCheckBox IFFabulous;
    protected HtmlInputCheckBox IFAsteroid;
    protected HtmlInputCheckBox IFVRcomponents;
    protected HtmlInputCheckBox IFshare;
    protected HtmlInputCheckBox IFHuxing;
    protected HtmlInputCheckBox IFPopularity;
    protected HtmlInputText Title;
    protected HtmlInputText OfficialWebAddress;
    protected HtmlSelect SkinFormwork;
    protected HtmlSelect FirstScene;
    protected HtmlInputCheckBox IFBrowsePasswords;
    /// <summary>
    /// Filled from the BrowsePasswords column of the project row in loginbang.
    /// </summary>
    protected HtmlInputText BrowsePasswords;
    protected HtmlInputCheckBox IFRollingCaptions;
    protected HtmlInputText RollingCaptionsText;
    protected HtmlInputCheckBox IFProjectRotation;
    protected HtmlForm form1;

    /// <summary>
    /// 需要Profile属性时使用
    /// </summary>
    protected new DefaultProfile Profile
    {
        // The cast throws InvalidCastException when the request's profile object is not a
        // DefaultProfile.
        get { return (DefaultProfile)Context.Profile; }
    }

    /// <summary>
    /// 需要Application属性时使用
    /// </summary>
    protected new HttpApplication ApplicationInstance
    {
        get
        {
            return Context.ApplicationInstance;
        }
    }
    /// <summary>
    /// Page_Load sets this from the ID query value, then loginbang replaces it with
    /// ConstructionSiteID from the first group row; the button links use the replaced value.
    /// </summary>
    public string panoID;

    /// <summary>
    /// All work happens only on the first GET. Postbacks rely on view state for control values and
    /// button attributes.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A missing staff number means no session login, so the user is sent to the login page
            // before any database call.
            if (string.IsNullOrEmpty(UserInfo.StaffNo))
            {
                JScript.AlertAndRedirect("请先登录！", "LoginNew.aspx");
                return;
            }

            if (!string.IsNullOrEmpty(Request["ID"]))
            {
                panoID = Request["ID"].ToString();
                // Must run before the button attributes are set, because it replaces panoID and
                // binds SourceGroup, which the next lines rely on.
                loginbang(panoID);

                // Maps "1" to "6" onto themselves; a missing or any other Group value falls back
                // to "1", so group always holds a digit 1-6.
                switch (Request["Group"].ToStr())
                {
                    case "1":
                        group = "1";
                        break;
                    case "2":
                        group = "2";
                        break;
                    case "3":
                        group = "3";
                        break;
                    case "4":
                        group = "4";
                        break;
                    case "5":
                        group = "5";
                        break;
                    case "6":
                        group = "6";
                        break;
                    default:
                        group = "1";
                        break;
                }
                // The index is zero-based. Group=4 gives index 3, so the list bound in loginbang
                // needs at least that many entries.
                SourceGroup.SelectedIndex = Convert.ToInt32(group) - 1;
            }
            else
            {
                JScript.AlertAndRedirect("无项目编号！", "MyConstructionSite.aspx");
                return;
            }

            // Each button only navigates on the client; panoID is put into the query string as it
            // stands.
            btn_huxing.Attributes["onclick"] = "location.href='HuxingAdd.aspx?projectID=" + panoID + "'";
            btn_bgm.Attributes["onclick"] = "location.href='PanoBGM_GD.aspx?ID=" + panoID + "'";
            btn_group.Attributes["onclick"] = "location.href='PanoGroup_GD.aspx?ID=" + panoID + "'";
        }
    }
    /// <summary>
    /// Returns false for a non-integer id. Otherwise it returns true only when exactly one
    /// MyConstructionSite row has that id and belongs to the current staff number or to a staff
    /// whose SuperiorAccount is the current staff number.
    /// </summary>
    private static bool ChecekProjectID(string id)
    {
        int intProjectId;
        if (!int.TryParse(id, out intProjectId))
        {
            return false;
        }
        DataSet ds = Public.GetSQLDataSet("select 1 from MyConstructionSite where staffno in" +
            "(select StaffNo from basStaff where StaffNo= " + UserInfo.StaffNo + " or SuperiorAccount=" + UserInfo.StaffNo + ") and id =" + intProjectId);
        return (ds.Tables[0].Rows.Count == 1);
    }
    /// <summary>
    /// Expects selectTypeof_imgInfoOfPanosProjectNewGD to return six tables, one per material
    /// group, in group order 1-6; ifHuxing is passed as 0.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static string ShowGroupSource(string projectID)
    {
        AccessDB accessDB = new AccessDB();
        SqlParameter[] parameters = {
             new SqlParameter("@staffNo",SqlDbType.Int)
                                         ,new SqlParameter("@projectID",SqlDbType.Int)
                                         ,new SqlParameter("@ifHuxing",SqlDbType.Int)
                                    };
        parameters[0].Value = UserInfo.StaffNo;
        parameters[1].Value = projectID;
        parameters[2].Value = 0;

        DataSet ds = accessDB.GetDataSet("selectTypeof_imgInfoOfPanosProjectNewGD", parameters);
        // Each table becomes one group div, with the group number given as a literal. The
        // fragments are joined in group order; a result with fewer than six tables throws on the
        // missing index.
        return GetShowSource(projectID,"1", ds.Tables[0]) + GetShowSource(projectID,"2", ds.Tables[1]) + GetShowSource(projectID,"3", ds.Tables[2]) + GetShowSource(projectID,"4", ds.Tables[3]) + GetShowSource(projectID,"5", ds.Tables[4]) + GetShowSource(projectID,"6", ds.Tables[5]);
    }
    /// <summary>
    /// 经 ashx / AppSource 入口删除时片名从 query 读取，若含 '@' 会在 Split('@') 后数组下标错位；改用单段参数并在 KR 里再解析。
    /// </summary>
    private static string BuildRemoveKrArg(string part1, string part2, string fileName, string imgPath)
    {
        return "0@"
            + (part1 ?? "").Replace("@", "_") + "@"
            + (part2 ?? "").Replace("@", "_") + "@"
            + (fileName ?? "").Replace("@", "_") + "@"
            + OssHelper.NormalizeKey(imgPath ?? "").Replace("@", "_");
    }

    /// <summary>
    /// Runs deleteImgFromConstructionSite for the session staff number. Only an output of "0" is a
    /// refusal; any other value, including a DBNull output (whose ToString is empty), counts as
    /// success and returns "1".
    /// </summary>
    private static string DeleteImgFromConstructionSiteDb(string fileName)
    {
        Database defa = DatabaseFactory.CreateDatabase("BusinessDb");
        System.Data.Common.DbCommand cmd = defa.GetStoredProcCommand("deleteImgFromConstructionSite");

        defa.AddInParameter(cmd, "staffNo", DbType.String, UserInfo.StaffNo);
        defa.AddInParameter(cmd, "fileName", DbType.String, fileName);
        defa.AddOutParameter(cmd, "chrReturn", DbType.String, 100);

        defa.ExecuteNonQuery(cmd);

        string returnValue = defa.GetParameterValue(cmd, "chrReturn").ToString();

        if (returnValue == "0")
        {
            // RemoveKr returns this text to the caller unchanged and stops before touching any
            // files.
            return "不具备删除此素材权限!";
        }

        return "1";
    }


    /// <summary>
    /// 获取项目素材列表
    /// </summary>
    /// <param name="projectID">项目id</param>
    /// <param name="groupValue">素材组</param>
    /// <returns>拼接列表</returns>
    private static string GetShowSource(string projectID,string groupValue, DataTable dt)
    {
        // Upload link for this group; the add tiles below use it so a new upload lands in the same
        // group.
        string url = "uploadFile_GD.aspx?ID=" + projectID + "&Group="+groupValue;
        string tmp = "";

        // An empty group returns straight away: a hidden group div that holds only the grey add
        // tile linking to the upload page.
        if (dt.Rows.Count == 0)
        {
            string str = "<div class='group' id='group"+groupValue+"' style='display:none'>"
                + "<div class='layui- row' >"
                + "<div class='layui-col-xs4'>"
                + "<div style='position:relative;margin:auto;height:120px;width:120px;background-color:gray;margin-top:10px;margin-bottom: 10px;' onclick=\"javaScript:window.location.href = '" + url + "'\" >"
                + "<img src='images/smallAdd.png' style='position: absolute; margin: auto; top: 0; bottom: 0; left: 0; right: 0;' /> "
                + "</div>"
                + "</div>"
                + "</div>"
                + "</div>"
                + "</div>";

            return str;
        }
        int i = 0;
        // Every group div starts hidden and carries id groupN, where N is groupValue.
        tmp = "<div class='group' id='group"+groupValue+"' style='display:none'>";
        // One random value per call is appended as x to every preview and editor link in this
        // group, so the link text changes on each call.
        Random rd = new Random();
        double random = rd.NextDouble();
        string url2 = "ShowPano.aspx?ID=" + projectID + "&Group="+groupValue;//预览页
        string url3 = "tour_editor.aspx?ID=" + projectID + "&Group=" + groupValue;
        foreach (DataRow dr in dt.Rows)
        {
            // fs is the file name up to its first dot; "p1.jpg" gives "p1", and "a.b.jpg" gives
            // "a".
            string url_panoshow_all = url2 + "&fs=" + dr["FileName"].ToStr().Split('.')[0] + "&x=" + random;          
            string url_panoshow_all2 = url3 + "&fs=" + dr["FileName"].ToStr().Split('.')[0] + "&x=" + random;       
            // url4 opens the replace page for this row's ID; url5 and url6 are client Displace
            // calls with 'l' and 'r' and the row ID.
            string url4 = "ReplaceImg.aspx?ImgID=" + dr["ID"];
            string url5 = "Displace('l'," + dr["ID"] + ")";
            string url6 = "Displace('r'," + dr["ID"] + ")";

            string showPic = OssHelper.ResolveUrl(dr["imgPath"].ToString());
            // The current session staff number and this project ID go into the delete argument,
            // along with the row's file name and image path.
            string removeKrArg = BuildRemoveKrArg(UserInfo.StaffNo, projectID, dr["FileName"].ToStr(), dr["imgPath"].ToStr());
            // Opens a row div at i = 0, 3, 6 and so on, so each row holds three tiles; i == 0 is
            // already covered by i % 3 == 0.
            if (i == 0 || i % 3 == 0)
            {
                tmp += "<div class='layui - row'>";

            }
            tmp += "<div class='layui-col-xs4' style='margin-top:5px' >";
            tmp += "<div style='position: relative; margin: auto; height: 120px; width: 120px; background - color:gray; margin - top:10px' onmouseover='moveIn(this)' onmouseout='moveOut(this)'>";
            // The left column stacks four icons: preview, tour editor, replace, and a title button
            // that calls ImgTitleLayer with the row ID.
            tmp += "<div class='left-column'  style='position:relative;height:100%''>" +
                    "<div style='width: 85%; position: relative; height: 25% ;margin:auto'>" +
                    "<div style = ' position: relative; width: 80%; height: 80%; margin: auto; border-radius: 3px' >" +//bbsurl全景
                     "<a class='view_pano' href='" + url_panoshow_all + "'> " +
                    "<img src = 'images/cpano/eyes.png' style = 'position: relative; width: 70%; height: 70%; margin: auto; top: 50%; left: 50%; transform: translate(-50%,-50%);' />" +
                    "</a></div ></div >" +
                    "<div style='width: 85%; position: relative; height: 25% ;margin:auto'>" +
                    "<div style = ' position: relative; width: 80%; height: 80%; margin: auto; border-radius: 3px' >" +//pcurl可在全景上编辑添加图
                    "<a class='editor_pano' href='" + url_panoshow_all2 + "'>" +//访问图编辑页面
                    "<img src = 'images/cpano/edit.png' style = 'position: relative; width: 70%; height: 70%; margin: auto; top: 50%; left: 50%; transform: translate(-50%,-50%);' />" +
                    "</a></div ></div >" +
                    "<div style='width: 85%; position: relative; height: 25% ;margin:auto'>" +
                    "<div style = ' position: relative; width: 80%; height: 80%; margin: auto; border-radius: 3px' >" +
                     " <a class='' href='" + url4 + "'>" +
                    "<img src = 'images/cpano/repair.png' style = 'position: relative; width: 70%; height: 70%; margin: auto; top: 50%; left: 50%; transform: translate(-50%,-50%);'/>" +
                    "</a></div ></div >" +
                    "<div style='width: 85%; position: relative; height: 25% ;margin:auto'>" +
                    "<div style = ' position: relative; width: 80%; height: 80%; margin: auto; border-radius: 3px' >" +
                    "<img src = 'images/cpano/info.png' style = 'position: relative; width: 70%; height: 70%; margin: auto; top: 50%; left: 50%; transform: translate(-50%,-50%);' " +
                    "onclick=\"ImgTitleLayer('" + dr["ID"] + "')\"/>" +//标题编辑,弹出上传标题页面
  
            "</div ></div ></div>";
            // The right column stacks the two Displace controls and the delete icon, which calls
            // removeKr with the argument from BuildRemoveKrArg.
            tmp = tmp + "<div class='right-column'  style='height:100%''>" +
                "<div style='width: 85%; position: relative; height: 33.3%;margin:auto '>" +
                "<div style = ' position: relative; width: 80%; height: 80%; margin: auto; border-radius: 10px' >" +
                " <img src = 'images/cpano/right.png' style = 'position: relative; width: 70%; height: 70%; margin: auto; top: 50%; left: 50%; transform: translate(-50%,-50%);' " +
                "onclick=" + url5 + " />" +
                "</div ></div >" +
                "<div style='width: 85%; position: relative; height: 33.3%;margin:auto '>" +
                "<div style = ' position: relative; width: 80%; height: 80%; margin: auto; border-radius: 10px' >" +
                "<img src = 'images/cpano/left.png' style = 'position: relative; width: 70%; height: 70%; margin: auto; top: 50%; left: 50%; transform: translate(-50%,-50%);' " +
                "onclick=" + url6 + " />" +
                "</div ></div >" +
                "<div style='width: 85%; position: relative; height: 33.3%;margin:auto '>" +
                "<div style = ' position: relative; width: 80%; height: 80%; margin: auto; border-radius: 10px' >" +
                " <img src = 'images/cpano/xx.png' style = 'position: relative; width: 70%; height: 70%; margin: auto; top: 50%; left: 50%; transform: translate(-50%,-50%);' " +
                "onclick=\"removeKr('" + removeKrArg + "')\" />" +
                "</div ></div >";
            tmp = tmp + "</div>";
            tmp = tmp + "<img src='" + showPic + "' style='position: absolute; margin: auto; top: 0; bottom: 0; left: 0; right: 0;width:120px;height:120px; ' />";
            // The scene title is HTML-encoded before it is placed as text over the thumbnail.
            tmp = tmp + "<div style='    position: absolute;top:80%;width:100%;text-align:center;font-family:Arial;color:#FFFFFF;font-size:10px;margin:2px 2px 2px 2px;overflow:hidden;text-overflow:ellipsis;white-space:nowrap; '>" + HttpUtility.HtmlEncode(dr["SceneTitle"].ToString()) + "</div>";
            tmp += "</div>"+"</div>";

            // After the last row's tile, an add tile for this group is appended; its markup closes
            // three divs.
            if (i == dt.Rows.Count - 1)
            {
                tmp = tmp + "<div class='layui-col-xs4' style='margin-top:5px'>" +
                     "<div style='position:relative;margin:auto;height:120px;width:120px;background-color:gray;' onclick=\"javaScript:window.location.href = '" + url + "'\" >" +
                     "<img src='images/smallAdd.png' style='position: absolute; margin: auto; top: 0; bottom: 0; left: 0; right: 0;' /> " +
                     "</div></div></div>";

            }
            // Closes a row div after the tile at i = 3, 6, 9 and so on; at i = 0 this branch never
            // runs.
            if (i > 2 && i % 3 == 0)
            {
                tmp += "</div>";
            }
            i++;
        }

        if (dt.Rows.Count == 0)
        {
            tmp = tmp + "<div class='layui - row'>"+"<div class='layui-col-xs4' style='margin-top:5px'>" +
                    "<div style='position:relative;margin:auto;height:120px;width:120px;background-color:gray;margin-top:10px;margin-bottom: 10px;' onclick=\"javaScript:window.location.href = '" + url + "'\" >" +
                     "<img src='images/smallAdd.png' style='position: absolute; margin: auto; top: 0; bottom: 0; left: 0; right: 0;' /> " +
                     "</div></div></div>";
        }
        // Closes the group div opened before the loop.
        tmp += "</div>";
        return tmp;
    }


    private static string GetShowSource(string projectID)
    {
        Random rd = new Random();
        // Two separate NextDouble calls, so the preview and editor links get different x values.
        string url = "ShowPano_GD.aspx?ID=" + projectID + "&x=" + rd.NextDouble();
        string url2 = "tour_editor_GD.aspx?ID=" + projectID + "&x=" + rd.NextDouble();
        string panoPath = "userSource_GD/" + UserInfo.StaffNo + "/" + projectID + "/";
        string panoFolder = OssHelper.MapPath(panoPath);//路径不存在时创建

        // When the project folder is missing, ProjectPath is set only if it is still null. The
        // folder is created only when ExcuteSql returns "1", so an existing ProjectPath leaves the
        // folder uncreated.
        if (!Directory.Exists(panoFolder))
        {
            if (Public.ExcuteSql("update MyConstructionSite set ProjectPath='" + panoPath + "' where ID= " + projectID + " and ProjectPath is null") == "1")
            {
                Directory.CreateDirectory(panoFolder);
            }
        }

        AccessDB accessDB = new AccessDB();
        SqlParameter[] parameters = {
             new SqlParameter("@staffNo",SqlDbType.Int)
                                         ,new SqlParameter("@projectID",SqlDbType.Int)
                                         ,new SqlParameter("@projectGroup", SqlDbType.Int)
                                         ,new SqlParameter("@ifHuxing",SqlDbType.Int)
                                    };
        parameters[0].Value = UserInfo.StaffNo;
        parameters[1].Value = projectID;
        parameters[2].Value = System.DBNull.Value;
        parameters[3].Value = 0;

        DataTable dt = accessDB.GetDataSet("selectTypeof_imgInfoOfPanosProject", parameters).Tables[0];
        // The group div id here uses the project ID, not a group number, and it is not hidden.
        string tmp = "<div class='group' id='group"+projectID+"'>";
        int i = 0;
        foreach (DataRow dr in dt.Rows)
        {
            string url_panoshow = url + "&fs=" + dr["FileName"].ToStr().Split('.')[0];
            string url_panoshow2 = url2 + "&fs=" + dr["FileName"].ToStr().Split('.')[0];
            string url3 = "ReplaceImg.aspx?ImgID=" + dr["ID"];
            string url4 = "Displace('l'," + dr["ID"] + ")";
            string url5 = "Displace('r'," + dr["ID"] + ")";
            string showPic = OssHelper.ResolveUrl(dr["imgPath"].ToString());
            string removeKrArg = BuildRemoveKrArg(UserInfo.StaffNo, projectID, dr["FileName"].ToStr(), dr["imgPath"].ToStr());
            if (i == 0 || i % 3 == 0)
            {
                tmp += "<div class='layui - row'>";

            }
            tmp += "<div class='layui-col-xs4' style='margin-top:5px' >";
            tmp += "<div style='position: relative; margin: auto; height: 120px; width: 120px; background - color:gray; margin - top:10px' onmouseover='moveIn(this)' onmouseout='moveOut(this)'>";

            tmp += "<div class='left-column'  style='position:relative;height:100%''>" +
                   "<div style='width: 85%; position: relative; height: 25% ;margin:auto'>" +
                   "<div style = ' position: relative; width: 80%; height: 80%; margin: auto; border-radius: 3px' >" +//bbsurl全景
                     "<a class='view_pano' href='" + url_panoshow + "'> " +
                    "<img src = 'images/cpano/eyes.png' style = 'position: relative; width: 70%; height: 70%; margin: auto; top: 50%; left: 50%; transform: translate(-50%,-50%);' />" +
                    "</a></div ></div >" +
                    "<div style='width: 85%; position: relative; height: 25% ;margin:auto'>" +
                    "<div style = ' position: relative; width: 80%; height: 80%; margin: auto; border-radius: 3px' >" +//pcurl可在全景上编辑添加图
                    "<a class='editor_pano' href='" + url_panoshow2 + "'>" +//访问图编辑页面
                    "<img src = 'images/cpano/edit.png' style = 'position: relative; width: 70%; height: 70%; margin: auto; top: 50%; left: 50%; transform: translate(-50%,-50%);' />" +
                    "</a></div ></div >" +
                    "<div style='width: 85%; position: relative; height: 25% ;margin:auto'>" +
                    "<div style = ' position: relative; width: 80%; height: 80%; margin: auto; border-radius: 3px' >" +
                     " <a class='' href='" + url3 + "'>" +
                    "<img src = 'images/cpano/repair.png' style = 'position: relative; width: 70%; height: 70%; margin: auto; top: 50%; left: 50%; transform: translate(-50%,-50%);'/>" +
                    "</a></div ></div >" +
                    "<div style='width: 85%; position: relative; height: 25% ;margin:auto'>" +
                    "<div style = ' position: relative; width: 80%; height: 80%; margin: auto; border-radius: 3px' >" +
                    "<img src = 'images/cpano/info.png' style = 'position: relative; width: 70%; height: 70%; margin: auto; top: 50%; left: 50%; transform: translate(-50%,-50%);' " +
                    "onclick=\"ImgTitleLayer('" + dr["ID"] + "')\"/>" +//标题编辑,弹出上传标题页面
    
            "</div ></div ></div>";
            tmp = tmp + "<div class='right-column'  style='height:100%''>" +
                 "<div style='width: 85%; position: relative; height: 33.3% ;margin:auto'>" +
                 "<div style = ' position: relative; width: 80%; height: 80%; margin: auto; border-radius: 10px' >" +
                " <img src = 'images/cpano/right.png' style = 'position: relative; width: 70%; height: 70%; margin: auto; top: 50%; left: 50%; transform: translate(-50%,-50%);' " +
                "onclick=" + url4 + " />" +
                "</div ></div >" +
                "<div style='width: 85%; position: relative; height: 33.3% ;margin:auto'>" +
                "<div style = ' position: relative; width: 80%; height: 80%; margin: auto; border-radius: 10px' >" +
                "<img src = 'images/cpano/left.png' style = 'position: relative; width: 70%; height: 70%; margin: auto; top: 50%; left: 50%; transform: translate(-50%,-50%);' " +
                "onclick=" + url5 + " />" +
                "</div ></div >" +
                "<div style='width: 85%; position: relative; height: 33.3% ;margin:auto'>" +
                "<div style = ' position: relative; width: 80%; height: 80%; margin: auto; border-radius: 10px' >" +
                " <img src = 'images/cpano/xx.png' style = 'position: relative; width: 70%; height: 70%; margin: auto; top: 50%; left: 50%; transform: translate(-50%,-50%);' " +
                "onclick=\"removeKr('" + removeKrArg + "')\" />" +
                "</div ></div >" +
                "</div>";
         

            tmp = tmp + "<img src='" + showPic + "' style='position: absolute; margin: auto; top: 0; bottom: 0; left: 0; right: 0;width:120px;height:120px; ' />";
            tmp = tmp + "<div style='    position: absolute;top:80%;width:100%;text-align:center;font-family:Arial;color:#FFFFFF;font-size:10px;margin:2px 2px 2px 2px;overflow:hidden;text-overflow:ellipsis;white-space:nowrap; '>" + HttpUtility.HtmlEncode(dr["SceneTitle"].ToString()) + "</div>";
            tmp += "</div>"+"</div>";

            // After the last tile comes an add tile; it links to the upload page with only the
            // project ID.
            if (i == dt.Rows.Count - 1)
            {
                tmp = tmp + "<div class='layui-col-xs4' style='margin-top:5px'>" +
                     "<div style='position:relative;margin:auto;height:120px;width:120px;background-color:gray;' onclick=\"javaScript:window.location.href = 'uploadFile_GD.aspx?ID=" + projectID + "'\" >" +
                     "<img src='images/smallAdd.png' style='position: absolute; margin: auto; top: 0; bottom: 0; left: 0; right: 0;' /> " +
                     "</div></div></div>";

            }
            if (i > 2 && i % 3 == 0)
            {
                tmp += "</div>";
            }
            i++;
        }

        // This branch is reached for an empty table because this overload has no early return; it
        // emits one add tile inside a layui-row div.
        if (dt.Rows.Count == 0)
        {
            tmp = tmp + "<div class='layui-row'>"+"<div class='layui-col-xs4' style='margin-top:5px'>" +
                    "<div style='position:relative;margin:auto;height:120px;width:120px;background-color:gray;margin-top:10px;margin-bottom: 10px;' onclick=\"javaScript:window.location.href = 'uploadFile_GD.aspx?ID=" + projectID + "'\" >" +
                     "<img src='images/smallAdd.png' style='position: absolute; margin: auto; top: 0; bottom: 0; left: 0; right: 0;' /> " +
                     "</div></div></div>";
        }
        // Closes two divs after the tiles.
        tmp += "</div></div>";
        return tmp;
    }

    /// <summary>
    /// 施工节点上传VR素材中的素材删除
    /// </summary>
    /// <param name="fileName">KR 文件名，如 20260411x9x4qf1.png</param>
    /// <param name="projectID">项目编号（MyConstructionSite.id）</param>
    /// <param name="staffNo">登录账号（用于定位 userSource_GD/{staffNo}/...）</param>
    /// <param name="imgPath">素材URL或相对路径（用于 OSS key）</param>
    [WebMethod(EnableSession = true)]
    public static string RemoveKr(string fileName, string projectID, string staffNo, string imgPath)
    {
        // Checks run in order: login, project ownership, bare file name, numeric staffNo. The
        // first failed check returns its message and nothing is deleted.
        try
        {
            if (string.IsNullOrEmpty(UserInfo.StaffNo))
            {
                return "未登录";
            }
            if (!ChecekProjectID(projectID))
            {
                return "项目编号有误";
            }
            // Rejects any name with a directory part. Path.GetFileName("x/p1.png") is "p1.png",
            // which differs from the input, so it is refused.
            if (string.IsNullOrEmpty(fileName) || fileName != Path.GetFileName(fileName))
            {
                return "文件名无效";
            }
            int staffNoValue;
            // The staffNo argument, not the session value, forms the folder path below; it only
            // has to parse as an integer.
            if (!int.TryParse(staffNo, out staffNoValue))
            {
                return "账号无效";
            }

            // picName is the text before the first dot. It names both the tiles folder and the
            // scene_<picName> node in tour.xml.
            string picName = fileName.Split('.')[0];
            string panoPath = "userSource_GD/" + staffNo + "/" + projectID + "/";

            string rawUrl = OssHelper.ResolveRemoveKrFileKey(panoPath, fileName, imgPath);
            string xmlRel = panoPath + "vtour/tour.xml";
            // For picName "p1" this is <panoPath>vtour/panos/p1.tiles/, the folder or object
            // prefix holding that scene's tiles.
            string tilesRel = panoPath + "vtour/panos/" + picName + ".tiles/";

            // The database delete comes first. If the procedure refuses, no stored object, tiles
            // or XML are touched.
            string deleted = DeleteImgFromConstructionSiteDb(fileName);
            if (deleted != "1")
            {
                return deleted;
            }
            OssHelper.TryDeleteObject(rawUrl);

            // With OSS enabled, the tiles are removed by key prefix; otherwise the mapped local
            // folder is deleted recursively.
            if (OssHelper.Enabled)
            {
                OssHelper.TryDeleteOssPrefix(tilesRel);
            }
            else
            {
                // Trailing separators are trimmed so Directory.Exists and Directory.Delete get a
                // plain folder path.
                string tilesDir = OssHelper.MapPath(tilesRel).TrimEnd('\\', '/');
                if (Directory.Exists(tilesDir))
                {
                    Directory.Delete(tilesDir, true);
                }
            }

            // An empty result means there is no readable tour.xml, so the XML step is skipped and
            // the delete still reports success.
            string xmlFile = OssHelper.TryGetReadablePhysicalPath(xmlRel);
            if (!string.IsNullOrEmpty(xmlFile))
            {
                // Clears file attributes such as read-only so the Save below can overwrite the
                // file.
                File.SetAttributes(xmlFile, FileAttributes.Normal);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(xmlFile);
                // Removes each krpano/scene whose name attribute equals scene_<picName>; scenes
                // without a name attribute are left alone.
                foreach (XmlNode scene in xmlDoc.SelectNodes("//krpano/scene"))
                {
                    XmlElement sceneNode = (XmlElement)scene;
                    if (sceneNode.Attributes["name"] != null
                        && sceneNode.Attributes["name"].InnerText == "scene_" + picName)
                    {
                        sceneNode.ParentNode.RemoveChild(scene);
                    }
                }
                xmlDoc.Save(xmlFile);
                // The saved file is committed through OssHelper so the stored copy matches the
                // local edit.
                OssHelper.TryCommitPhysicalPath(xmlFile);
            }

            // At this point deleted holds "1".
            return deleted;
        }
        catch (Exception ex)
        {
            // Any exception, from the database, storage or XML, is returned as its message text
            // instead of being thrown.
            return ex.Message;
        }
    }

    /// <summary>
    /// Loads project data for the given id with projectTyp 0. Table 1 holds the group list and
    /// table 0 the project settings. Any exception, including an empty table 1, redirects to
    /// Index.aspx.
    /// </summary>
    private void loginbang(string id)
    {
        AccessDB accessDB = new AccessDB();
        SqlParameter[] parameters = {
             new SqlParameter("@staffNo",SqlDbType.Int)
                                         ,new SqlParameter("@projectTyp",SqlDbType.Int)
                                         ,new SqlParameter("@id",SqlDbType.Int) };
        parameters[0].Value = UserInfo.StaffNo;
        parameters[1].Value = 0;
        parameters[2].Value = id;
        try
        {
            DataSet ds = accessDB.GetDataSet("selectMyConstructionSiteInfo", parameters);
            // Reads the first group row, so an empty table 1 throws here and reaches the catch.
            panoID = ds.Tables[1].Rows[0]["ConstructionSiteID"].ToStr();
            SourceGroup.DataSource = ds.Tables[1];
            SourceGroup.DataTextField = "GroupName";
            SourceGroup.DataValueField = "value";
            // DataBind binds the whole page, which applies the SourceGroup data source set just
            // above.
            DataBind();
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Each row overwrites the same controls, so with several rows the last one wins.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    Title.Value = ds.Tables[0].Rows[i]["Title"].ToString();
                    OfficialWebAddress.Value = ds.Tables[0].Rows[i]["OfficialWebAddress"].ToString();
                    SkinFormwork.Value = ds.Tables[0].Rows[i]["SkinFormwork"].ToString();
                    FirstScene.Value = ds.Tables[0].Rows[i]["FirstScene"].ToString();
                    // A flag is checked only when its column text is "1"; 0, any other value, or
                    // DBNull (which gives empty text) leaves it unchecked.
                    IFBrowsePasswords.Checked = (ds.Tables[0].Rows[i]["IFBrowsePasswords"].ToString() == "1");
                    IFRollingCaptions.Checked = (ds.Tables[0].Rows[i]["IFRollingCaptions"].ToString() == "1");
                    IFProjectRotation.Checked = (ds.Tables[0].Rows[i]["IFProjectRotation"].ToString() == "1");
                    IFgyroscope.Checked = (ds.Tables[0].Rows[i]["IFgyroscope"].ToString() == "1");
                    IFVRcomponents.Checked = (ds.Tables[0].Rows[i]["IFVRcomponents"].ToString() == "1");
                    IFmessage.Checked = (ds.Tables[0].Rows[i]["IFmessage"].ToString() == "1");
                    IFshare.Checked = (ds.Tables[0].Rows[i]["IFshare"].ToString() == "1");
                    IFFabulous.Checked = (ds.Tables[0].Rows[i]["IFFabulous"].ToString() == "1");
                    IFHuxing.Checked = (ds.Tables[0].Rows[i]["IFHuxing"].ToString() == "1");
                    IFAsteroid.Checked = (ds.Tables[0].Rows[i]["IFAsteroid"].ToString() == "1");
                    IFPopularity.Checked = (ds.Tables[0].Rows[i]["IFPopularity"].ToString() == "1");
                    BrowsePasswords.Value = ds.Tables[0].Rows[i]["BrowsePasswords"].ToString();
                    RollingCaptionsText.Value = ds.Tables[0].Rows[i]["RollingCaptionsText"].ToString();
                }
            }
        }
        catch (Exception)
        {
            JScript.AlertAndRedirect("项目编号有误！", "Index.aspx");
        }
    }

    /// <summary>
    /// Holds "1" to "6" after Page_Load has read the Group query value.
    /// </summary>
    public string group;


    /// <summary>
    /// 通过项目ID获取全景路径
    /// </summary>
    /// <param name="id">项目编号</param>
    /// <returns></returns>
    static string GetPanoPath(string id)
    {
        // Returns ProjectPath only when table 0 has exactly one row. Otherwise it shows an alert
        // and returns an empty string, and callers then map vtour/tour.xml from the site root.
        string r = "";
        AccessDB accessDB = new AccessDB();
        SqlParameter[] parameters ={
                 new SqlParameter("@staffNo",SqlDbType.Int)
                                         ,new SqlParameter("@projectTyp",SqlDbType.Int)
                                         ,new SqlParameter("@id",SqlDbType.Int) };
        parameters[0].Value = UserInfo.StaffNo;
        parameters[1].Value = 0;
        parameters[2].Value = id;
        DataSet ds = accessDB.GetDataSet("selectMyConstructionSiteInfo", parameters);
        if (ds.Tables[0].Rows.Count == 1)
        {
            r = ds.Tables[0].Rows[0]["ProjectPath"].ToString();
        }
        else
        {
            JScript.Alert("获取工地VR项目路径出错");
        }
        return r;
    }

    /// <summary>
    /// 开启或关闭小行星效果
    /// </summary>
    /// <param name="panoID">项目编号</param>
    /// <param name="ifCompany">和项目组有关的标识，暂不清楚，顶部上传vr素材</param>
    /// <param name="state">为1时开启，为0时关闭</param>
    /// <returns>1为成功</returns>
    [WebMethod(EnableSession = true)]
    public static string OperateAsteroid(string panoID, string ifCompany, string state)
    {
        // Login and ownership (ChecekProjectID) are checked before any file or row is changed.
        // ifCompany is accepted but not read.
        if (string.IsNullOrEmpty(UserInfo.StaffNo))
        {
            return "未登录";
        }
        if (!ChecekProjectID(panoID))
        {
            return "不匹配的项目编号";
        }

        // Fresh preview and editor links with random x values are returned, so the client gets
        // links that differ from the ones it already has.
        Random rd = new Random();
        string url = "ShowPano_GD.aspx?ID=" + panoID + "&x=" + rd.NextDouble();
        string url2 = "tour_editor_GD.aspx?ID=" + panoID + "&x=" + rd.NextDouble();

        string r;
        // Only "1" turns the effect on; any other state value takes the off branch.
        if (state == "1")
        {
            // The XML change runs first, and the IFAsteroid column is updated only when it returns
            // "1". A missing tour.xml also returns "1", so the flag still changes.
            r = Openlittleplanetintro(GetPanoPath(panoID));
            if (r != "1")
            {
                return "默认项目组1" + r;
            }

            Public.ExcuteSql(" update MyConstructionSite set IFAsteroid = 1 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + panoID + "'");

            // Both branches report success under the key CLoseSucess.
            return "{CLoseSucess:'1',group1:'" + url + "',group2:'" + url2 + "'}";
        }
        else
        {
            r = Closelittleplanetintro(GetPanoPath(panoID));
            if (r != "1")
            {
                return "默认项目组1" + r;
            }

            Public.ExcuteSql(" update MyConstructionSite set IFAsteroid = 0 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + panoID + "'");
            return "{CLoseSucess:'1',group1:'" + url + "',group2:'" + url2 + "'}";
        }
    }

    /// <summary>
    /// 开启小行星效果
    /// </summary>
    /// <param name="path">施工节点全景文件路径</param>
    /// <returns>1为成功</returns>
    static string Openlittleplanetintro(string path)
    {
        // With no tour.xml this returns "1" at once and leaves the skin file untouched.
        string xmlPath = OssHelper.MapPath(path + "vtour/tour.xml");
        if (!File.Exists(xmlPath))
        {
            return "1";
        }
        // Holds the path of the skin XML file vtour/skin/vtourskin.xml.
        string jsonPath = OssHelper.MapPath(path + "vtour/skin/vtourskin.xml");
        XmlDocument xmlDoc = new XmlDocument();
        try
        {
            xmlDoc.Load(xmlPath);

            // Requires a skin_settings element with a littleplanetintro attribute; if either is
            // missing, the NullReferenceException is caught and its message returned.
            XmlNode xmlNode = xmlDoc.SelectSingleNode("//krpano/skin_settings");//section节点
            xmlNode.Attributes["littleplanetintro"].Value = "true";//为节点title属性赋值
            xmlDoc.Save(xmlPath);
            // tour.xml is saved and committed before the skin is edited, so a later failure leaves
            // tour.xml already changed.
            OssHelper.CommitPhysicalPath(xmlPath);

            // Load replaces the document's content, so the same XmlDocument is reused for the skin
            // file.
            xmlDoc.Load(jsonPath);
            XmlNodeList xmlNodes = xmlDoc.SelectNodes("//krpano/action");
            XmlNode node3 = null;
            foreach (XmlNode tmp in xmlNodes)
            {
                // Each action must have a name attribute, or this throws. Only the first action
                // named skin_setup_littleplanetintro gets its body replaced; if there is none, the
                // skin is not saved and the result is still "1".
                if (tmp.Attributes["name"].Value == "skin_setup_littleplanetintro")
                {
                    node3 = tmp;
                    node3.InnerText = "set(global.lpinfo, scene = get(xml.scene),hlookat = get(view.hlookat),vlookat = get(view.vlookat),fov = get(view.fov),fovmax = get(view.fovmax),limitview = get(view.limitview) );set(view,fovmax = 170,limitview = lookto,vlookatmin = 90,vlookatmax = 90);lookat(calc(global.lpinfo.hlookat - 180), 90, 150, 1, 0, 0);set(events[lp_events].onloadcomplete,delayedcall(0.5,if (lpinfo.scene === xml.scene,set(control.usercontrol, off);set(view, limitview = get(lpinfo.limitview), vlookatmin = null, view.vlookatmax = null);tween(view.hlookat | view.vlookat | view.fov | view.distortion, calc('' + lpinfo.hlookat + '|' + lpinfo.vlookat + '|' + lpinfo.fov + '|' + 0.0),3.0, easeOutQuad,set(control.usercontrol, all);tween(view.fovmax, get(lpinfo.fovmax));skin_deeplinking_update_url();delete(global.lpinfo););,delete(global.lpinfo);); );); ";
                    xmlDoc.Save(jsonPath);
                    OssHelper.CommitPhysicalPath(jsonPath);
                    break;
                }
            }
        }
        catch (Exception ex)
        {
            return ex.Message;
        }

        return "1";

    }

    /// <summary>
    /// 关闭小行星效果
    /// </summary>
    /// <param name="path">施工节点全景文件路径</param>
    /// <returns>1为成功</returns>
    static string Closelittleplanetintro(string path)
    {
        // Missing tour.xml counts as success, and the database flag is then updated by the caller.
        string xmlPath = OssHelper.MapPath(path + "vtour/tour.xml");
        if (!File.Exists(xmlPath))
        {
            return "1";
        }
        XmlDocument xmlDoc = new XmlDocument();
        try
        {
            xmlDoc.Load(xmlPath);

            XmlNode xmlNode = xmlDoc.SelectSingleNode("//krpano/skin_settings");//section节点
            // Only the tour.xml flag is reset; the skin action body written by
            // Openlittleplanetintro stays as it is.
            xmlNode.Attributes["littleplanetintro"].Value = "false";//为节点title属性赋值
            xmlDoc.Save(xmlPath);
            OssHelper.CommitPhysicalPath(xmlPath);
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
        return "1";

    }

    /// <summary>
    /// 开启或关闭超值属性
    /// </summary>
    /// <param name="panoID">项目编号</param>
    /// <param name="attribute">超值属性类型</param>
    /// <param name="ifCompany">和项目组有关的标识，暂不清楚，顶部上传vr素材</param>
    /// <param name="state">为1时开启，为0时关闭</param>
    /// <returns>返回1为成功</returns>
    [WebMethod(EnableSession = true)]
    public static string OperateAttribute(string panoID, string attribute, string ifCompany, string state)
    {
        // panoID only has to parse as an integer here; each UPDATE's WHERE clause limits it to
        // rows of the session StaffNo. ifCompany is not read.
        if (string.IsNullOrEmpty(UserInfo.StaffNo))
        {
            return "未登录";
        }
        int projectId;
        if (!int.TryParse(panoID, out projectId))
        {
            return "不匹配的项目编号";
        }
        Random rd = new Random();
        string url = "ShowPano_GD.aspx?ID=" + panoID + "&x=" + rd.NextDouble();
        string url2 = "tour_editor_GD.aspx?ID=" + panoID + "&x=" + rd.NextDouble();

        // "1" sets the chosen column to 1; any other state value sets it to 0. Only the database
        // changes; no XML is edited.
        if (state == "1")
        {
            try
            {
                string str = "";
                // Each accepted attribute name maps to one IF column. An unknown name returns the
                // parameter-error message before any SQL runs.
                switch (attribute)
                {
                    case "Asteroid":
                        str = " update MyConstructionSite set IFAsteroid = 1 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + projectId + "'";
                        break;
                    case "Huxing":
                        str = " update MyConstructionSite set IFHuxing = 1 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + projectId + "'";
                        break;
                    case "VRcomponents":
                        str = " update MyConstructionSite set IFVRcomponents = 1 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + projectId + "'";
                        break;
                    case "gyroscope":
                        str = " update MyConstructionSite set IFgyroscope = 1 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + projectId + "'";
                        break;
                    case "message":
                        str = " update MyConstructionSite set IFmessage = 1 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + projectId + "'";
                        break;
                    case "share":
                        str = " update MyConstructionSite set IFshare = 1 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + projectId + "'";
                        break;
                    case "Fabulous":
                        str = " update MyConstructionSite set IFFabulous = 1 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + projectId + "'";
                        break;
                    case "Popularity":
                        str = " update MyConstructionSite set IFPopularity = 1 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + projectId + "'";
                        break;
                    default:
                        return "传入参数有误";
                }
                Public.ExcuteSql(str);


                // The on branch reports OpenSucess and the off branch CLoseSucess, each with new
                // preview and editor links.
                return "{OpenSucess:'1',group1:'" + url + "',group2:'" + url2 + "'}";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        else
        {
            try
            {
                string str = "";
                switch (attribute)
                {
                    case "Asteroid":
                        str = " update MyConstructionSite set IFAsteroid = 0 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + projectId + "'";
                        break;
                    case "Huxing":
                        str = " update MyConstructionSite set IFHuxing = 0 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + projectId + "'";
                        break;
                    case "VRcomponents":
                        str = " update MyConstructionSite set IFVRcomponents = 0 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + projectId + "'";
                        break;
                    case "gyroscope":
                        str = " update MyConstructionSite set IFgyroscope = 0 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + projectId + "'";
                        break;
                    case "message":
                        str = " update MyConstructionSite set IFmessage = 0 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + projectId + "'";
                        break;
                    case "share":
                        str = " update MyConstructionSite set IFshare = 0 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + projectId + "'";
                        break;
                    case "Fabulous":
                        str = " update MyConstructionSite set IFFabulous = 0 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + projectId + "'";
                        break;
                    case "Popularity":
                        str = " update MyConstructionSite set IFPopularity = 0 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + projectId + "'";
                        break;
                    default:
                        return "传入参数有误";
                }
                Public.ExcuteSql(str);

                return "{CLoseSucess:'1',group1:'" + url + "',group2:'" + url2 + "'}";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }

    /// <summary>
    /// 开启或关闭项目轮播
    /// </summary>
    /// <param name="panoID">项目编号</param>
    /// <param name="ifCompany">和项目组有关的标识，暂不清楚，顶部上传vr素材</param>
    /// <param name="state">为1时开启,为0时关闭</param>
    /// <returns>返回1为成功</returns>
    [WebMethod(EnableSession = true)]
    public static string OperateProjectRotation(string panoID, string ifCompany, string state)
    {
        // Works like OperateAsteroid: tour.xml is edited first, and the IFProjectRotation column
        // is updated only when that returns "1". ifCompany is not read.
        if (string.IsNullOrEmpty(UserInfo.StaffNo))
        {
            return "未登录";
        }
        int projectId;
        if (!int.TryParse(panoID, out projectId))
        {
            return "不匹配的项目编号";
        }
        Random rd = new Random();
        string url = "ShowPano_GD.aspx?ID=" + panoID + "&x=" + rd.NextDouble();
        string url2 = "tour_editor_GD.aspx?ID=" + panoID + "&x=" + rd.NextDouble();

        string r;
        if (state == "1")
        {
            r = OpenProjectRotation(GetPanoPath(panoID));
            if (r != "1")
            {
                return "默认项目组1" + r;
            }

            Public.ExcuteSql(" update MyConstructionSite set IFProjectRotation = 1 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + projectId + "'");

            return "{OpenSucess:'1',group1:'" + url + "',group2:'" + url2 + "'}";

        }
        else
        {
            r = CloseProjectRotation(GetPanoPath(panoID));
            if (r != "1")
            {
                return "默认项目组1" + r;
            }

            Public.ExcuteSql(" update MyConstructionSite set IFProjectRotation = 0 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + projectId + "'");
            return "{CLoseSucess:'1',group1:'" + url + "',group2:'" + url2 + "'}";
        }
    }

    /// <summary>
    /// Turns on autorotate in tour.xml. A missing file returns "1", and any exception returns its
    /// message.
    /// </summary>
    public static string OpenProjectRotation(string path)
    {
        string xmlPath = OssHelper.MapPath(path + "vtour/tour.xml");
        if (!File.Exists(xmlPath))
        {
            return "1";
        }
        try
        {
            //添加autorotate节点
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(xmlPath);
            // Searches the whole document, so an autorotate element anywhere counts as existing.
            XmlNode xmlNode = xmlDoc.SelectSingleNode("//autorotate");

            if (xmlNode == null)
            {
                //没有此节点时进行生成
                XmlElement xe1 = xmlDoc.CreateElement("autorotate");
                // A new element gets fixed defaults: enabled true, waittime 5.0, speed 3.0,
                // horizon "0,0" and tofov 120.0.
                xe1.SetAttribute("enabled", "true");
                xe1.SetAttribute("waittime", "5.0");
                xe1.SetAttribute("speed", "3.0");
                xe1.SetAttribute("horizon", "0,0");
                xe1.SetAttribute("tofov", "120.0");
                // The new element goes right after skin_settings under krpano. If skin_settings is
                // missing, the reference node is null and InsertAfter puts the element first among
                // krpano's children.
                XmlNode after = xmlDoc.SelectSingleNode("//krpano/skin_settings");
                ((XmlElement)xmlDoc.SelectSingleNode("//krpano")).InsertAfter(xe1, after);

            }
            else
            {
                // An existing node must already have an enabled attribute, or the
                // NullReferenceException is caught and returned as the message.
                xmlNode.Attributes["enabled"].Value = "true";
            }

            xmlDoc.Save(xmlPath);
            OssHelper.CommitPhysicalPath(xmlPath);
            return "1";
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
    }

    /// <summary>
    /// With no autorotate element, the file is still saved and committed and "1" is returned.
    /// </summary>
    public static string CloseProjectRotation(string path)
    {
        string xmlPath = OssHelper.MapPath(path + "vtour/tour.xml");
        if (!File.Exists(xmlPath))
        {
            return "1";
        }
        try
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(xmlPath);
            XmlNode xmlNode = xmlDoc.SelectSingleNode("//autorotate");

            if (xmlNode != null)
            {
                xmlNode.Attributes["enabled"].Value = "false";
            }



            xmlDoc.Save(xmlPath);
            OssHelper.CommitPhysicalPath(xmlPath);
            return "1";
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
    }

    /// <summary>
    /// 移动素材左右位置
    /// </summary>
    /// <param name="imgID">素材编号</param>
    /// <param name="tag">移动方向，为l时左移，为r时右移</param>
    /// <returns></returns>
    [WebMethod(EnableSession = true)]
    public static string Displace(string imgID, string tag)
    {
        // The procedure checks the move against the session staff number. It returns "0" when the
        // material cannot move that way; otherwise it returns the project path and file name
        // joined by '+'.
        Database defa = DatabaseFactory.CreateDatabase("BusinessDb");
        System.Data.Common.DbCommand cmd = defa.GetStoredProcCommand("Displace_imgInfoOfPanosProject");
        defa.AddInParameter(cmd, "staffNo", DbType.String, UserInfo.StaffNo);
        defa.AddInParameter(cmd, "imgID", DbType.String, imgID);
        defa.AddInParameter(cmd, "tag", DbType.String, tag);
        defa.AddOutParameter(cmd, "chrReturn", DbType.String, 100);
        try
        {
            defa.ExecuteNonQuery(cmd);

            string returnValue = defa.GetParameterValue(cmd, "chrReturn").ToString();
            if (returnValue == "0")
            {
                return "该位置无法左移或者右移!";
            }
            // A result such as "userSource_GD/5/12/+p1.jpg" splits into the path
            // "userSource_GD/5/12/" and "p1.jpg". Without a '+', index 1 throws and the message is
            // returned.
            return DisplaceSence(returnValue.Split('+')[0], tag,returnValue.Split('+')[1]);
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
    }

    /// <summary>
    /// Repeats in tour.xml the move the database just made, by moving scene_&lt;name&gt; one XML
    /// sibling left or right under krpano.
    /// </summary>
    private static string DisplaceSence(string path, string tag,string filename)
    {
        string picture_name = filename.Split('.')[0];
        string xmlPath = OssHelper.MapPath(path + "vtour/tour.xml");
        if (!File.Exists(xmlPath))
        {
            return "未找到全景文件";
        }
        try
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(xmlPath);

            XmlNodeList xmlNodeList = xmlDoc.SelectNodes("//scene");
            // The file name up to its first dot picks the scene; if none matches, xmlNode is null
            // and the exception message is returned.
            XmlNode xmlNode = xmlDoc.SelectSingleNode("//scene[@name='scene_" + picture_name + "']");

            // The first krpano element must be the scene's parent, or RemoveChild throws.
            XmlNode parentNode = xmlDoc.SelectSingleNode("//krpano");

            // For scenes A,B,C, moving B with "r" saves C as the next sibling, removes B to get
            // A,C, then inserts after C, giving A,C,B. Siblings include any node, not only scenes.
            if (tag == "r")
            {
                XmlNode after_xml = xmlNode.NextSibling;//获取下一个兄弟节点
                parentNode.RemoveChild(xmlNode);
                parentNode.InsertAfter(xmlNode, after_xml);

            }
            else if (tag == "l")
            {
                // With "l", A is saved as the previous sibling, B is removed and inserted before
                // A, giving B,A,C. Any other tag saves the file unchanged and returns "1".
                XmlNode before_xml = xmlNode.PreviousSibling;//获取上一个兄弟节点
                parentNode.RemoveChild(xmlNode);
                parentNode.InsertBefore(xmlNode, before_xml);
            }

            xmlDoc.Save(xmlPath);
            OssHelper.CommitPhysicalPath(xmlPath);
            return "1";
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
    }


    /// <summary>
    /// 图片标题更新
    /// </summary>
    /// <param name="imgID">图片编号</param>
    /// <param name="title">标题名称</param>
    /// <returns></returns>
    [WebMethod(EnableSession = true)]
    public static string ImgTitleUpdate(string imgID, string title)
    {
        // The procedure checks imgID against the session staff number. It returns "0" when they do
        // not match; otherwise it returns the image path, which locates tour.xml.
        Database defa = DatabaseFactory.CreateDatabase("BusinessDb");
        System.Data.Common.DbCommand cmd = defa.GetStoredProcCommand("updateImgInfoOfPanosProjectTitle");
        defa.AddInParameter(cmd, "staffNo", DbType.String, UserInfo.StaffNo);
        defa.AddInParameter(cmd, "imgID", DbType.String, imgID);
        defa.AddInParameter(cmd, "title", DbType.String, title);
        defa.AddOutParameter(cmd, "chrReturn", DbType.String, 100);
        try
        {
            defa.ExecuteNonQuery(cmd);

            string returnValue = defa.GetParameterValue(cmd, "chrReturn").ToString();
            if (returnValue == "0")
            {
                return "不匹配的素材编号";
            }
            // The database title is already updated at this point; a failure in the XML step is
            // returned as a message, and the database change stays.
            return UpdateSenceTitle(returnValue, title);
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
    }

    private static string UpdateSenceTitle(string path, string title)
    {
        // Backslashes become slashes, so Windows-style and URL-style paths split the same way.
        path = (path ?? string.Empty).Replace('\\', '/').Trim();
        if (string.IsNullOrEmpty(path))
        {
            return "无效的图片路径";
        }
        // A path ending in '/' gives an empty file name and is rejected.
        string fileName = System.IO.Path.GetFileName(path);
        if (string.IsNullOrEmpty(fileName))
        {
            return "无效的图片路径";
        }
        string picture_name = System.IO.Path.GetFileNameWithoutExtension(fileName);
        // For "userSource_GD/5/12/p1.jpg" the file name is "p1.jpg", the scene is scene_p1, and
        // the root becomes "userSource_GD/5/12/", so the XML is userSource_GD/5/12/vtour/tour.xml.
        // A bare file name gives an empty root.
        string projectRoot = path.Substring(0, path.Length - fileName.Length).TrimEnd('/');
        if (!string.IsNullOrEmpty(projectRoot))
        {
            projectRoot += "/";
        }
        string xmlPath = OssHelper.MapPath(projectRoot + "vtour/tour.xml");
        if (!File.Exists(xmlPath))
        {
            return "未找到全景文件";
        }
        try
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(xmlPath);
            XmlNode xmlNode = xmlDoc.SelectSingleNode("//scene[@name='scene_" + picture_name + "']");
            // The scene must already have a title attribute; this method only updates it and never
            // adds one.
            if (xmlNode == null || xmlNode.Attributes["title"] == null)
            {
                return "未找到对应场景";
            }
            // Assigning through the attribute's Value lets XmlDocument escape the characters when
            // the file is saved.
            xmlNode.Attributes["title"].Value = title;
            xmlDoc.Save(xmlPath);
            OssHelper.CommitPhysicalPath(xmlPath);
            return "1";
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
    }

}
