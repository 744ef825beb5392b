/*
 * Runs the page where a logged-in staff member manages a company panorama project: material images
 * in three groups, display switches, and the order and titles of scenes in the project's
 * vtour/tour.xml. Page_Load works only on the first request. It makes sure a default project
 * exists, which sets panoID, then fills the settings form and points three navigation buttons at
 * that ID. The static page methods are called from the browser with session enabled, read the
 * staff number from UserInfo, and return one plain string: HTML, "1", a small object literal or an
 * error text. A change can touch database rows, files under userSource/{staffNo}/{projectID}/, and
 * the tour XML, which is saved and then passed to OssHelper to commit.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bussiness;
using Utility;
using Bussiness.Public;
using System.Data;
using System.Xml;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Web.Profile;


public class CompanyPano : System.Web.UI.Page
{
    /// <summary>
    /// Filled by creatDefaultPanosProject, which binds it to the group rows; Page_Load also sets
    /// its selected index from the Group query value.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlSelect SourceGroup;
    protected System.Web.UI.HtmlControls.HtmlInputButton btn_group;
    protected System.Web.UI.HtmlControls.HtmlInputButton btn_bgm;
    protected System.Web.UI.HtmlControls.HtmlInputButton btn_huxing;
    protected System.Web.UI.HtmlControls.HtmlInputCheckBox IFgyroscope;
    protected System.Web.UI.HtmlControls.HtmlInputCheckBox IFmessage;
    protected System.Web.UI.HtmlControls.HtmlInputCheckBox IFFabulous;
    protected System.Web.UI.HtmlControls.HtmlInputCheckBox IFAsteroid;
    protected System.Web.UI.HtmlControls.HtmlInputCheckBox IFVRcomponents;
    protected System.Web.UI.HtmlControls.HtmlInputCheckBox IFshare;
    protected System.Web.UI.HtmlControls.HtmlInputCheckBox IFHuxing;
    protected System.Web.UI.HtmlControls.HtmlInputCheckBox IFPopularity;
    protected System.Web.UI.HtmlControls.HtmlInputText Title;
    protected System.Web.UI.HtmlControls.HtmlInputText OfficialWebAddress;
    protected System.Web.UI.HtmlControls.HtmlSelect SkinFormwork;
    protected System.Web.UI.HtmlControls.HtmlSelect FirstScene;
    protected System.Web.UI.HtmlControls.HtmlInputCheckBox IFBrowsePasswords;
    protected System.Web.UI.HtmlControls.HtmlInputText BrowsePasswords;
    protected System.Web.UI.HtmlControls.HtmlInputCheckBox IFRollingCaptions;
    protected System.Web.UI.HtmlControls.HtmlInputText RollingCaptionsText;
    protected System.Web.UI.HtmlControls.HtmlInputCheckBox IFProjectRotation;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    static string rootPath = Utility.OssHelper.MapPath("~/");
    /// <summary>
    /// Project ID taken from the first row returned by creatDefaultPanosProject. loginbang and the
    /// three button links read it, so it must be set before they run.
    /// </summary>
    public string panoID;
    /// <summary>
    /// Holds "1", "2" or "3" when a Group query value is present and stays null otherwise.
    /// </summary>
    public string group;
    protected void Page_Load(object sender, EventArgs e)
    {
        // All setup happens on the first request only; postbacks rely on view state for the values
        // filled here.
        if (!IsPostBack)
        {
            if (string.IsNullOrEmpty(UserInfo.StaffNo))
            {
                // Without a staff number in the session nothing is loaded; the browser is sent to
                // the login page.
                JScript.AlertAndRedirect("请先登录！", "LoginNew.aspx");
                return;
            }
            else
            {
                if (!string.IsNullOrEmpty(Request["Group"]))
                {
                    // Any value other than "2" or "3" becomes "1". For example "7" gives group "1"
                    // and selected index 0, while "3" gives index 2.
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

                        default:
                            group = "1";
                            break;
                    }
                    SourceGroup.SelectedIndex = Convert.ToInt32(group) - 1;
                }

                try
                {
                    // Must run before loginbang and the button links, because it is the step that
                    // assigns panoID. Any exception shows its message and moves the browser one
                    // page back.
                    creatDefaultPanosProject();
                }
                catch (Exception ex)
                {
                    JScript.Alert(ex.Message);
                    JScript.GoHistory(-1);
                    return;
                }
                loginbang();
                // Each button navigates to a related editor page and passes the current project ID
                // as projectID.
                btn_huxing.Attributes["onclick"] = "location.href='HuxingAdd.aspx?projectID=" + panoID + "'";
                btn_bgm.Attributes["onclick"] = "location.href='PanoBGM.aspx?projectID=" + panoID + "'";
                btn_group.Attributes["onclick"] = "location.href='PanoGroup.aspx?projectID=" + panoID + "'";

            }
        }


    }

    /// <summary>
    /// Doubles single quotes so a value can sit inside a quoted SQL literal; for example O'Brien
    /// becomes O''Brien. Null becomes an empty string.
    /// </summary>
    private static string SqlText(string value)
    {
        return (value ?? "").Replace("'", "''");
    }

    /// <summary>
    /// Accepts only one path segment. "12" and "abc" pass. Null, empty, "." and "..", any value
    /// with '/' or '\' and any value with an invalid file-name character fail. Callers use it
    /// before putting a value into a userSource path.
    /// </summary>
    private static bool IsPathSegment(string value)
    {
        return !string.IsNullOrEmpty(value) && value != "." && value != ".."
            && value.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
            && value.IndexOfAny(new[] { '/', '\\' }) < 0;
    }

    /// <summary>
    /// Maps both keys to physical paths and checks that the key lies inside the folder. The
    /// trailing separator is added so a sibling does not match by prefix. For example, with folder
    /// userSource/5/12/, a key under userSource/5/123/ fails because "...\123\" does not start with
    /// "...\12\". The comparison ignores case.
    /// </summary>
    private static bool IsUnderFolder(string key, string folderKey)
    {
        var folder = Path.GetFullPath(OssHelper.MapPath(folderKey)).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
        var full = Path.GetFullPath(OssHelper.MapPath(key));
        return full.StartsWith(folder, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// 展示单个项目组的所有素材
    /// </summary>
    /// <param name="panoID"></param>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static string ShowGroupSource(string panoID)
    {
        if (string.IsNullOrEmpty(UserInfo.StaffNo))
        {
            return "未登录";
        }
        // panoID becomes a folder name below, so it must be a single segment.
        if (!IsPathSegment(panoID))
        {
            return "文件名无效";
        }
        var path = Utility.OssHelper.MapPath("userSource/" + UserInfo.StaffNo + "/" + panoID + "/");
        // On first use the project folder is created and its relative path is stored in
        // projectPath for this staff member's row.
        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
            Bussiness.Public.Public.ExcuteSql("update MyConstructionSite set projectPath ='userSource/" + UserInfo.StaffNo + "/" + SqlText(panoID) + "/' where id ='" + SqlText(panoID) + "' and staffno =" + UserInfo.StaffNo + "");
        }
        Database db = DatabaseFactory.CreateDatabase("BusinessDb");
        // The procedure is asked for non-Huxing images only (ifHuxing 0). When chrReturn is "0" it
        // returns three result tables, one per group.
        DbCommand cmd = db.GetStoredProcCommand("selectTypeof_imgInfoOfPanosProjectNew");
        db.AddInParameter(cmd, "staffNo", DbType.Int32, UserInfo.StaffNo);
        db.AddInParameter(cmd, "projectID", DbType.Int32, panoID);
        db.AddInParameter(cmd, "ifHuxing", DbType.Int32, 0);
        db.AddOutParameter(cmd, "chrReturn", DbType.String, 100);
        try
        {
            DataSet ds = db.ExecuteDataSet(cmd);
            if (db.GetParameterValue(cmd, "chrReturn").ToString() == "0")
            {
                // Table 0 renders as group 1, table 1 as group 2 and table 2 as group 3. The three
                // blocks are concatenated into one HTML string for the client.
                var str = GetShowSource(panoID, "1", ds.Tables[0]) + GetShowSource(panoID, "2", ds.Tables[1]) + GetShowSource(panoID, "3", ds.Tables[2]);
                return str;
            }
            // Any other chrReturn text is passed back unchanged for the client to show.
            return db.GetParameterValue(cmd, "chrReturn").ToString();

        }
        catch (Exception ex)
        {
            return ex.Message;
        }

    }

    private static string BuildRemoveKrArg(string groupValue, string fileName, string imgPath)
    {
        return "0@" + UserInfo.StaffNo + "@" + (groupValue ?? "").Replace("@", "_") + "@" + (fileName ?? "").Replace("@", "_") + "@" + Utility.OssHelper.NormalizeKey(imgPath ?? "").Replace("@", "_");
    }

    /// <summary>
    /// Renders one group's images as a hidden block of tiles. Each tile has links to view, edit and
    /// replace the image, an info button, left and right move buttons and a remove button. The
    /// image's SceneTitle is HTML-encoded before output.
    /// </summary>
    private static String GetShowSource(string panoID, string groupValue, DataTable dt)
    {
        var url = "uploadFile_company.aspx?Group=" + groupValue;
        var str = "";
        // A group with no rows still gets a block, holding only the add tile that opens the upload
        // page for this group.
        if (dt.Rows.Count == 0)
        {
            return "<div class='group' id='group" + groupValue + "' style='display:none'>" +
                "<div class='layui- row' >" +
                "<div class='layui-col-xs4'>" +
                "<div style='position:relative;margin:auto;height:120px;width:120px;background-color:gray;margin-top:10px;margin-bottom: 10px;' onclick=\"javaScript:window.location.href = '" + url + "'\" >" +
                "<img src='images/smallAdd.png' style='position: absolute; margin: auto; top: 0; bottom: 0; left: 0; right: 0;' />" +
                " </div>" +
                "</div></div></div></div>";
        }

        int i = 0;

        str = "<div class='group' id='group" + groupValue + "' style='display:none'>";
        Random random = new Random();
        // One random number is taken per call and appended as x to every view and edit link, so
        // the links change between renders.
        double ran = random.NextDouble();
        string url1 = "ShowPano.aspx?ID=" + panoID + "&Group=" + groupValue;
        string url2 = "tour_editor.aspx?ID=" + panoID + "&Group=" + groupValue;

        foreach (DataRow row in dt.Rows)
        {
            // fs is the file name up to its first dot: "abc.jpg" gives "abc", and "a.b.jpg" gives
            // "a".
            string vUrl = url1 + "&fs=" + row["FileName"].ToStr().Split('.')[0] + "&x=" + ran;
            string eUrl = url2 + "&fs=" + row["FileName"].ToStr().Split('.')[0] + "&x=" + ran;
            string hUrl = "ReplaceImg.aspx?ImgID=" + row["ID"];
            // The 'l' and 'r' tags passed here are the tag values Displace and DisplaceSence act
            // on.
            var function1 = "Displace('l'," + row["ID"] + ")";
            var function2 = "Displace('r'," + row["ID"] + ")";
            var bg = Utility.OssHelper.ResolveUrl(row["imgPath"].ToString());
            var removeKrArg = BuildRemoveKrArg(groupValue, row["FileName"].ToStr(), row["imgPath"].ToStr());
            // A new row wrapper opens at every third image: indexes 0, 3, 6 and so on.
            if (i == 0 || i % 3 == 0)
            {
                //每一行开始
                str = str + "<div class='layui - row'>";

            }

            str = str +
               "<div class='layui-col-xs4' style='margin-top:5px' >" +
               "<div style='position: relative; margin: auto; height: 120px; width: 120px; background - color:gray; margin - top:10px' onmouseover='moveIn(this)' onmouseout='moveOut(this)'>" +
              "<div class='left-column'  style='position:relative;height:100%''><div style='width: 85%; position: relative; height: 25% ;margin:auto'>" +
               "<div style = ' position: relative; width: 80%; height: 80%; margin: auto; border-radius: 3px' >" +
               "<a class='view_pano' href='" + vUrl + "'> <img src = 'images/cpano/eyes.png' style = 'position: relative; width: 70%; height: 70%; margin: auto; top: 50%; left: 50%; transform: translate(-50%,-50%);' /></a>" +
               "</div ></div >" +
               "<div style='width: 85%; position: relative; height: 25% ;margin:auto'>" +
                 "<div style = ' position: relative; width: 80%; height: 80%; margin: auto; border-radius: 3px' >" +
                   "<a class='editor_pano' href='" + eUrl + "'><img src = 'images/cpano/edit.png' style = 'position: relative; width: 70%; height: 70%; margin: auto; top: 50%; left: 50%; transform: translate(-50%,-50%);' /></a>" +
               "</div ></div >" +
               "<div style='width: 85%; position: relative; height: 25% ;margin:auto'>" +
                 "<div style = ' position: relative; width: 80%; height: 80%; margin: auto; border-radius: 3px' >" +
                 " <a class='' href='" + hUrl + "'><img src = 'images/cpano/repair.png' style = 'position: relative; width: 70%; height: 70%; margin: auto; top: 50%; left: 50%; transform: translate(-50%,-50%);'/></a>" +
               "</div ></div >" +
               "<div style='width: 85%; position: relative; height: 25% ;margin:auto'>" +
                 "<div style = ' position: relative; width: 80%; height: 80%; margin: auto; border-radius: 3px' >" +
                   "<img src = 'images/cpano/info.png' style = 'position: relative; width: 70%; height: 70%; margin: auto; top: 50%; left: 50%; transform: translate(-50%,-50%);' onclick=\"ImgTitleLayer('" + row["ID"] + "')\"/>" +
               "</div ></div >" +
               "</div>" +
                "<div class='right-column'  style='height:100%''>" +
               "<div style='width: 85%; position: relative; height: 33.3%;margin:auto '>" +
               "<div style = ' position: relative; width: 80%; height: 80%; margin: auto; border-radius: 10px' >" +
                    " <img src = 'images/cpano/right.png' style = 'position: relative; width: 70%; height: 70%; margin: auto; top: 50%; left: 50%; transform: translate(-50%,-50%);' onclick=" + function1 + " />" +
               "</div ></div >" +
               "<div style='width: 85%; position: relative; height: 33.3%;margin:auto '>" +
               "<div style = ' position: relative; width: 80%; height: 80%; margin: auto; border-radius: 10px' >" +
                    "<img src = 'images/cpano/left.png' style = 'position: relative; width: 70%; height: 70%; margin: auto; top: 50%; left: 50%; transform: translate(-50%,-50%);' onclick=" + function2 + " />" +
               "</div ></div >" +
               "<div style='width: 85%; position: relative; height: 33.3%;margin:auto '>" +
               "<div style = ' position: relative; width: 80%; height: 80%; margin: auto; border-radius: 10px' >" +
                    " <img src = 'images/cpano/xx.png' style = 'position: relative; width: 70%; height: 70%; margin: auto; top: 50%; left: 50%; transform: translate(-50%,-50%);' onclick=\"removeKr('" + removeKrArg + "')\" />" +
               "</div ></div >" +
               "</div>" +
               "<img src='" + bg + "' style='position: absolute; margin: auto; top: 0; bottom: 0; left: 0; right: 0;" + "width:" + 120 + "px;" + "height:" + 120 + "px; " + "' />" +
               "<div style='    position: absolute;top:80%;width:100%;text-align:center;font-family:Arial;color:#FFFFFF;font-size:10px;margin:2px 2px 2px 2px;overflow:hidden;text-overflow:ellipsis;white-space:nowrap; '>" + HttpUtility.HtmlEncode(row["SceneTitle"].ToString()) + "</div></div></div>";


            // The add tile is appended once, after the last image, so it always ends the group.
            if (i == dt.Rows.Count - 1)
            {
                str = str + "<div class='layui-col-xs4' style='margin-top:5px'>" +
                "<div style='position:relative;margin:auto;height:120px;width:120px;background-color:gray;' onclick=\"javaScript:window.location.href = '" + url + "'\" >" +
                "<img src='images/smallAdd.png' style='position: absolute; margin: auto; top: 0; bottom: 0; left: 0; right: 0;' />" +
                " </div>" +
                "</div></div>";
            }
            if (i > 2 && i % 3 == 0)
            {
                str = str + "</div>";
            }
            i++;
        }

        str = str + "</div>";

        return str;

    }

    /// <summary>
    /// Deletes one material from a project: the image object, its generated tiles, its scene in
    /// tour.xml and finally its database row. It returns "1" on success or an error text, including
    /// any exception message.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static string RemoveKr(string fileName, string group, string panoID, string imgPath)
    {
        try
        {
            if (string.IsNullOrEmpty(UserInfo.StaffNo))
            {
                return "未登录";
            }
            if (string.IsNullOrEmpty(fileName))
            {
                return "文件名无效";
            }
            // The scene and tile names use the file name up to its first dot. For example,
            // "abc.jpg" leads to scene_abc and the folder abc.tiles.
            var filename = fileName.Split('.')[0];
            if (!IsPathSegment(panoID) || !IsPathSegment(filename))
            {
                return "文件名无效";
            }
            var spath = "userSource/" + UserInfo.StaffNo + "/" + panoID + "/";
            // The image key is derived from the project folder, the file name and the path sent by
            // the client. A non-empty key is accepted only if it maps inside this staff member's
            // project folder.
            var imgKey = OssHelper.ResolveRemoveKrFileKey(spath, fileName, imgPath);
            if (!string.IsNullOrEmpty(imgKey) && !IsUnderFolder(imgKey, spath))
            {
                return "文件名无效";
            }
            var tourXmlKey = spath + "vtour/tour.xml";
            var tilesPrefix = spath + "vtour/panos/" + filename + ".tiles/";
            OssHelper.TryDeleteObject(imgKey);
            // With OssHelper.Enabled the tiles are removed by key prefix. Otherwise the local
            // tiles directory is deleted recursively if it exists.
            if (OssHelper.Enabled)
            {
                OssHelper.TryDeleteOssPrefix(tilesPrefix);
            }
            else
            {
                // 本地模式：删除 tiles 目录
                var physicalTiles = OssHelper.MapPath(tilesPrefix).TrimEnd('\\', '/');
                if (Directory.Exists(physicalTiles))
                    Directory.Delete(physicalTiles, true);
            }
            var xmlPhysicalPath = OssHelper.TryGetReadablePhysicalPath(tourXmlKey);
            if (!string.IsNullOrEmpty(xmlPhysicalPath))
            {
                // Clearing the file attributes, read-only included, lets the Save below overwrite
                // the file.
                File.SetAttributes(xmlPhysicalPath, FileAttributes.Normal);
                XmlDocument doc = new XmlDocument();
                // A null resolver stops the loader from fetching external resources referenced by
                // the XML.
                doc.XmlResolver = null;
                doc.Load(xmlPhysicalPath);
                XmlNodeList root = doc.SelectNodes("//krpano/scene");
                foreach (XmlNode node in root)
                {
                    XmlElement element = (XmlElement)node;
                    // Only scene elements whose name attribute is exactly "scene_" plus the
                    // dot-trimmed file name are removed.
                    if (element.Attributes["name"] != null && element.Attributes["name"].InnerText == ("scene_" + filename))
                    {
                        element.ParentNode.RemoveChild(node);
                    }
                }
                doc.Save(xmlPhysicalPath);
                OssHelper.TryCommitPhysicalPath(xmlPhysicalPath);
            }
            // The row is deleted last, after the files and XML have changed. Any result other than
            // "1" is reported as failure even though those changes have already happened.
            if (Bussiness.Public.Public.ExcuteSql("delete from imgInfoOfPanosProject where FileName = '" + SqlText(fileName) + "' and projectID = '" + SqlText(panoID) + "' and staffNo = '" + SqlText(UserInfo.StaffNo) + "'") != "1")
            {
                return "数据未能删除";
            }
            return "1";
        }
        catch (Exception ex)
        {
            return ex.Message;
        }


    }
    /// <summary>
    /// 登陆绑定
    /// </summary>
    private void loginbang()
    {
        // Loads the saved settings of project panoID (project type 1) for this staff member into
        // the form. If several rows come back, each one overwrites the controls, so the last row's
        // values remain.
        AccessDB MyAccess = new AccessDB();
        SqlParameter[] parm = new SqlParameter[3]{
               new SqlParameter("@staffNo",SqlDbType.Int),
               new SqlParameter("@projectTyp",SqlDbType.Int),
               new SqlParameter("@id",SqlDbType.Int)
            };

        parm[0].Value = UserInfo.StaffNo;
        parm[1].Value = 1;
        parm[2].Value = panoID;
        DataSet ds = MyAccess.GetDataSet(@"selectMyConstructionSiteInfo", parm);
        if (ds.Tables[0].Rows.Count > 0)
        {

            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                Title.Value = ds.Tables[0].Rows[i]["Title"].ToString();
                OfficialWebAddress.Value = ds.Tables[0].Rows[i]["OfficialWebAddress"].ToString();
                SkinFormwork.Value = ds.Tables[0].Rows[i]["SkinFormwork"].ToString();
                FirstScene.Value = ds.Tables[0].Rows[i]["FirstScene"].ToString();
                // Each switch is stored as a flag column, and only the text "1" checks its box.
                IFBrowsePasswords.Checked = ds.Tables[0].Rows[i]["IFBrowsePasswords"].ToString() == "1";
                IFRollingCaptions.Checked = ds.Tables[0].Rows[i]["IFRollingCaptions"].ToString() == "1";
                IFProjectRotation.Checked = ds.Tables[0].Rows[i]["IFProjectRotation"].ToString() == "1";
                IFgyroscope.Checked = ds.Tables[0].Rows[i]["IFgyroscope"].ToString() == "1";
                IFVRcomponents.Checked = ds.Tables[0].Rows[i]["IFVRcomponents"].ToString() == "1";
                IFmessage.Checked = ds.Tables[0].Rows[i]["IFmessage"].ToString() == "1";
                IFshare.Checked = ds.Tables[0].Rows[i]["IFshare"].ToString() == "1";
                IFFabulous.Checked = ds.Tables[0].Rows[i]["IFFabulous"].ToString() == "1";
                IFHuxing.Checked = ds.Tables[0].Rows[i]["IFHuxing"].ToString() == "1";
                IFAsteroid.Checked = ds.Tables[0].Rows[i]["IFAsteroid"].ToString() == "1";
                IFPopularity.Checked = ds.Tables[0].Rows[i]["IFPopularity"].ToString() == "1";
                BrowsePasswords.Value = ds.Tables[0].Rows[i]["BrowsePasswords"].ToString();
                RollingCaptionsText.Value = ds.Tables[0].Rows[i]["RollingCaptionsText"].ToString();
            }

        }
    }

    /// <summary>
    /// The stored procedure creates or finds the staff member's default project. When chrReturn is
    /// "1", its first table holds the project ID and the group list for SourceGroup.
    /// </summary>
    private void creatDefaultPanosProject()
    {
        Database db = DatabaseFactory.CreateDatabase("BusinessDb");
        DbCommand cmd = db.GetStoredProcCommand("creatDefaultPanosProject");
        db.AddInParameter(cmd, "staffNo", DbType.Int32, UserInfo.StaffNo);
        db.AddOutParameter(cmd, "chrReturn", DbType.String, 100);

        DataSet ds = db.ExecuteDataSet(cmd);
        if (db.GetParameterValue(cmd, "chrReturn").ToString() == "1")
        {
            // Requires at least one row. The project ID is read from the first row only.
            panoID = ds.Tables[0].Rows[0]["ConstructionSiteID"].ToStr();
            SourceGroup.DataSource = ds.Tables[0];
            SourceGroup.DataTextField = "GroupName";
            SourceGroup.DataValueField = "value";
            // Binds the whole page, which fills SourceGroup with GroupName as text and value as
            // the option value.
            DataBind();
        }
        else if (db.GetParameterValue(cmd, "chrReturn").ToString() == "0")
        {
            JScript.Alert(db.GetParameterValue(cmd, "chrReturn").ToString());
            JScript.GoHistory(-1);
            return;
        }
    }

    /// <summary>
    /// Returns projectPath of the staff member's project-type-1 row. It requires such a row to
    /// exist, and the value is used directly as a folder prefix ending in '/'.
    /// </summary>
    private static string getCompanyPanoPath()
    {
        return Public.GetSQLDataSet("select projectPath from MyConstructionSite where staffno=" + UserInfo.StaffNo + " and projectType=1").Tables[0].Rows[0]["projectPath"].ToString();
    }
    /// <summary>
    /// 标准小行星开关
    /// </summary>
    /// <param name="panoID"></param>
    /// <returns></returns>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static string OperateAsteroid(string panoID, string ifCompany, string state)
    {
        // The path is read before the login check below.
        string path = getCompanyPanoPath();
        if (string.IsNullOrEmpty(UserInfo.StaffNo))
        {
            return "未登录";
        }

        // Only the company case (ifCompany "1") does anything; any other value returns "2" and
        // changes nothing.
        if (ifCompany == "1")
        {
            Random ran = new Random();
            // State "1" turns the feature on; every other state value turns it off.
            if (state == "1")
            {
                string Cs1 = Openlittleplanetintro(path);
                // The database flag changes only after the XML step reports "1", so a failed file
                // edit leaves the flag as it was.
                if (Cs1 != "1")
                {
                    return "默认项目组1" + Cs1;
                }
                else
                {

                    Bussiness.Public.Public.ExcuteSql(" update MyConstructionSite set IFAsteroid = 1 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + SqlText(panoID) + "'");
                    // The success reply is an object literal with a random arg, so each reply
                    // differs.
                    return "{OpensSucess:'1',arg:'" + ran.NextDouble() + "'}";
                }
            }
            else
            {
                string Cs1 = Closelittleplanetintro(path);
                if (Cs1 != "1")
                {
                    return "默认项目组1" + Cs1;
                }
                else
                {

                    Bussiness.Public.Public.ExcuteSql(" update MyConstructionSite set IFAsteroid = 0 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + SqlText(panoID) + "'");
                    return "{CLoseSucess:'1',arg:'" + ran.NextDouble() + "'}";
                }
            }

        }
        else
        {
            return "2";
        }

    }
    /// <summary>
    /// 开启标准小行星缩略图出口
    /// </summary>
    /// <param name="path">文件路径</param>
    /// <returns>1成功，否则为错误信息</returns>
    private static string Openlittleplanetintro(string path)
    {
        // When the project has no tour.xml yet, there is nothing to edit and the method reports
        // success.
        var xmlPath = Utility.OssHelper.MapPath(path + "vtour/tour.xml");
        if (!File.Exists(xmlPath))
        {
            return "1";
        }
        var skin = Utility.OssHelper.MapPath(path + "vtour/skin/vtourskin.xml");
        try
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(xmlPath);
            // Requires a skin_settings element that already has a littleplanetintro attribute;
            // otherwise the exception message is returned.
            doc.SelectSingleNode("//krpano/skin_settings").Attributes["littleplanetintro"].Value = "true";
            doc.Save(xmlPath);
            Utility.OssHelper.CommitPhysicalPath(xmlPath);
            // The same XmlDocument is reused for the skin file. tour.xml has already been saved
            // and committed at this point, so a failure here leaves it switched on while an error
            // is returned.
            doc.Load(skin);
            // Replaces the whole text of the skin_setup_littleplanetintro action with a fixed
            // script. The script stores the current view, starts from a straight-down wide view,
            // and tweens back to the stored view once the scene loads.
            doc.SelectSingleNode("//action[@name='skin_setup_littleplanetintro']").InnerText = "set(global.lpinfo, scene = get(xml.scene),hlookat = get(view.hlookat),vlookat = get(view.vlookat),fov = get(view.fov),fovmax = get(view.fovmax),limitview = get(view.limitview) );set(view,fovmax = 170,limitview = lookto,vlookatmin = 90,vlookatmax = 90);lookat(calc(global.lpinfo.hlookat - 180), 90, 150, 1, 0, 0);" +
            "set(events[lp_events].onloadcomplete,delayedcall(0.5,if (lpinfo.scene === xml.scene,set(control.usercontrol, off);" +
            "set(view, limitview = get(lpinfo.limitview), vlookatmin = null, view.vlookatmax = null);" +
            "tween(view.hlookat | view.vlookat | view.fov | view.distortion, calc('' + lpinfo.hlookat + '|' + lpinfo.vlookat + '|' + lpinfo.fov + '|' + 0.0)," +
            "3.0, easeOutQuad,set(control.usercontrol, all);tween(view.fovmax, get(lpinfo.fovmax));skin_deeplinking_update_url();delete(global.lpinfo););,delete(global.lpinfo);); );); ";
            doc.Save(skin);
            Utility.OssHelper.CommitPhysicalPath(skin);
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
        return "1";
    }
    /// <summary>
    /// 关闭标准小行星缩略图出口
    /// </summary>
    /// <param name="path">文件路径</param>
    /// <returns>1成功，否则为错误信息</returns>
    private static string Closelittleplanetintro(string path)
    {
        // Switching off edits only tour.xml. The skin action script written when switching on
        // stays in vtourskin.xml.
        var xmlPath = Utility.OssHelper.MapPath(path + "vtour/tour.xml");
        if (!File.Exists(xmlPath))
        {
            return "1";
        }
        try
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(xmlPath);
            doc.SelectSingleNode("//krpano/skin_settings").Attributes["littleplanetintro"].Value = "false";
            doc.Save(xmlPath);
            Utility.OssHelper.CommitPhysicalPath(xmlPath);
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
        return "1";
    }

    /// <summary>
    /// Sets or clears one of eight display flag columns of the project row, chosen by attribute. No
    /// XML file is touched, unlike OperateAsteroid and OperateProjectRotation.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static string OperateAttribute(string panoID, string attribute, string ifCompany, string state)
    {

        if (string.IsNullOrEmpty(UserInfo.StaffNo))
        {
            return "未登录";
        }
        // Escaped once here, so every statement below can embed panoID inside quotes.
        panoID = SqlText(panoID);
        if (ifCompany == "1")
        {
            Random ran = new Random();
            if (state == "1")
            {
                try
                {
                    string sql = "";
                    // Only the eight listed attribute names are accepted; any other name returns
                    // an error text before any SQL runs.
                    switch (attribute)
                    {
                        case "Asteroid":
                            sql = " update MyConstructionSite set IFAsteroid = 1 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + panoID + "'";
                            break;
                        case "Huxing":
                            sql = " update MyConstructionSite set IFHuxing = 1 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + panoID + "'";
                            break;
                        case "VRcomponents":
                            sql = " update MyConstructionSite set IFVRcomponents = 1 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + panoID + "'";
                            break;
                        case "gyroscope":
                            sql = " update MyConstructionSite set IFgyroscope = 1 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + panoID + "'";
                            break;
                        case "message":
                            sql = " update MyConstructionSite set IFmessage = 1 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + panoID + "'";
                            break;
                        case "share":
                            sql = " update MyConstructionSite set IFshare = 1 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + panoID + "'";
                            break;
                        case "Fabulous":
                            sql = " update MyConstructionSite set IFFabulous = 1 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + panoID + "'";
                            break;
                        case "Popularity":
                            sql = " update MyConstructionSite set IFPopularity = 1 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + panoID + "'";
                            break;
                        default:
                            {
                                return "传入参数有误";
                            }
                    }
                    Public.ExcuteSql(sql);
                    return "{OpenSucess:'1',arg:'" + ran.NextDouble() + "'}";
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
                    string sql = "";
                    switch (attribute)
                    {

                        case "Asteroid":
                            sql = " update MyConstructionSite set IFAsteroid = 0 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + panoID + "'";
                            break;
                        case "Huxing":
                            sql = " update MyConstructionSite set IFHuxing = 0 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + panoID + "'";
                            break;
                        case "VRcomponents":
                            sql = " update MyConstructionSite set IFVRcomponents = 0 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + panoID + "'";
                            break;
                        case "gyroscope":
                            sql = " update MyConstructionSite set IFgyroscope = 0 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + panoID + "'";
                            break;
                        case "message":
                            sql = " update MyConstructionSite set IFmessage = 0 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + panoID + "'";
                            break;
                        case "share":
                            sql = " update MyConstructionSite set IFshare = 0 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + panoID + "'";
                            break;
                        case "Fabulous":
                            sql = " update MyConstructionSite set IFFabulous = 0 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + panoID + "'";
                            break;
                        case "Popularity":
                            sql = " update MyConstructionSite set IFPopularity = 0 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + panoID + "'";
                            break;
                        default:
                            {
                                return "传入参数有误";
                            }
                    }
                    // The ExcuteSql result is not checked. The success reply is sent whenever no
                    // exception occurs.
                    Public.ExcuteSql(sql);
                    return "{CLoseSucess:'1',arg:'" + ran.NextDouble() + "'}";
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
            }

        }
        else
        {
            return "2";
        }
    }

    /// <summary>
    /// 全景标签旋转控制
    /// </summary>
    /// <param name="panoID"></param>
    /// <param name="ifCompany"></param>
    /// <param name="state"></param>
    /// <returns></returns>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static string OperateProjectRotation(string panoID, string ifCompany, string state)
    {
        if (string.IsNullOrEmpty(UserInfo.StaffNo))
        {
            return "未登录";
        }
        if (!IsPathSegment(panoID))
        {
            return "文件名无效";
        }
        if (ifCompany == "1")
        {
            Random ran = new Random();
            if (state == "1")
            {
                // The path is passed without a trailing '/', because OpenProjectRotation and
                // CloseProjectRotation add "/vtour/tour.xml" themselves.
                var cs1 = OpenProjectRotation("userSource/" + UserInfo.StaffNo + "/" + panoID);
                if (cs1 != "1")
                {
                    return "默认项目组1" + cs1;
                }
                else
                {

                    Bussiness.Public.Public.ExcuteSql(" update MyConstructionSite set IFProjectRotation = 1 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + SqlText(panoID) + "'");
                    return "{OpensSucess:'1',arg:'" + ran.NextDouble() + "'}";
                }
            }
            else
            {
                var cs1 = CloseProjectRotation("userSource/" + UserInfo.StaffNo + "/" + panoID);
                if (cs1 != "1")
                {
                    return "默认项目组1" + cs1;
                }
                else
                {

                    Bussiness.Public.Public.ExcuteSql(" update MyConstructionSite set IFProjectRotation = 0 where StaffNo = '" + UserInfo.StaffNo + "' and id = '" + SqlText(panoID) + "'");
                    return "{CLoseSucess:'1',arg:'" + ran.NextDouble() + "'}";
                }

            }

        }
        else
        {
            return "2";
        }
    }
    /// <summary>
    /// Turns on automatic rotation in the project's tour.xml and reports success when that file
    /// does not exist. It returns "1" or an exception message.
    /// </summary>
    public static string OpenProjectRotation(string path)
    {
        var xmlPath = OssHelper.MapPath(path + "/vtour/tour.xml");
        if (!File.Exists(xmlPath))
        {
            return "1";
        }
        try
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(xmlPath);
            // The search covers the whole document, so an autorotate element anywhere is reused
            // rather than added a second time.
            XmlNode rotnode = doc.SelectSingleNode("//autorotate");
            if (rotnode == null)
            {
                XmlElement autorotate = doc.CreateElement("autorotate");
                autorotate.SetAttribute("enabled", "true");
                // A new element gets fixed defaults: waittime 5.0, accel 3.0, speed 3.0, horizon
                // "0,0" and tofov 120.0.
                autorotate.SetAttribute("waittime", "5.0");
                autorotate.SetAttribute("accel", "3.0");
                autorotate.SetAttribute("speed", "3.0");
                autorotate.SetAttribute("horizon", "0,0");
                autorotate.SetAttribute("tofov", "120.0");
                XmlNode krpanoNode = doc.SelectSingleNode("//krpano/skin_settings");
                XmlElement rootElement = (XmlElement)doc.SelectSingleNode("//krpano");
                // The element is placed right after skin_settings under the root. If no
                // skin_settings is found, InsertAfter receives null and puts the element first
                // among the root's children.
                rootElement.InsertAfter(autorotate, krpanoNode);
            }
            else
            {
                // An existing element must already have an enabled attribute; otherwise the
                // exception is caught and its message returned.
                rotnode.Attributes["enabled"].Value = "true";
            }
            doc.Save(xmlPath);
            Utility.OssHelper.CommitPhysicalPath(xmlPath);
            return "1";
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
    }
    /// <summary>
    /// Switching off only changes enabled to "false" on an existing autorotate element. The file is
    /// saved and committed even when there is no such element.
    /// </summary>
    public static string CloseProjectRotation(string path)
    {
        var xmlPath = OssHelper.MapPath(path + "/vtour/tour.xml");
        if (!File.Exists(xmlPath))
        {
            return "1";
        }
        try
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(xmlPath);
            XmlNode rotnode = doc.SelectSingleNode("//autorotate");
            if (rotnode != null)
            {
                rotnode.Attributes["enabled"].Value = "false";
            }
            doc.Save(xmlPath);
            Utility.OssHelper.CommitPhysicalPath(xmlPath);
            return "1";
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
    }
    /// <summary>
    /// 素材位移
    /// </summary>
    /// <param name="imgID"></param>
    /// <param name="tag"></param>
    /// <returns></returns>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static string Displace(string imgID, string tag)
    {
        // The procedure checks and swaps the image's order in the database. It returns "0" when
        // the image cannot move that way, or "path+filename" otherwise.
        Database db = DatabaseFactory.CreateDatabase("BusinessDb");
        DbCommand cmd = db.GetStoredProcCommand("Displace_imgInfoOfPanosProject");
        db.AddInParameter(cmd, "staffNo", DbType.String, UserInfo.StaffNo);
        db.AddInParameter(cmd, "imgID", DbType.String, imgID);
        db.AddInParameter(cmd, "tag", DbType.String, tag);
        db.AddOutParameter(cmd, "chrReturn", DbType.String, 100);

        try
        {
            db.ExecuteNonQuery(cmd);
            var s = db.GetParameterValue(cmd, "chrReturn").ToString();
            if (s == "0")
            {

                return "该位置无法左移或者右移!";
            }
            // For example, "userSource/5/12/+abc.jpg" gives the path "userSource/5/12/" and the
            // file "abc.jpg". The path must end with '/' because DisplaceSence appends
            // "vtour/tour.xml" to it directly.
            return DisplaceSence(s.Split('+')[0], tag, s.Split('+')[1]);

        }
        catch (Exception ex)
        {
            return ex.Message;
        }


    }

    /// <summary>
    /// Moves the scene of one file by one position among the root's children so the tour order
    /// follows the database. Tag "r" moves it after its next sibling and "l" before its previous
    /// sibling. Any other tag saves the file unchanged.
    /// </summary>
    private static string DisplaceSence(string path, string tag, string filename)
    {
        var name = filename.Split('.')[0];
        var xmlPath = OssHelper.MapPath(path + "vtour/tour.xml");
        if (!File.Exists(xmlPath))
        {
            return "未找到全景文件";
        }

        try
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(xmlPath);
            // If no scene has this name, sence is null and the exception message is returned. The
            // database order has already changed by then.
            XmlNode sence = doc.SelectSingleNode("//scene[@name='scene_" + name + "']");
            XmlNode root = doc.SelectSingleNode("//krpano");

            if (tag == "r")
            {
                // The sibling can be any child node, not only a scene. If the scene is the last
                // child, nextscene is null and InsertAfter puts it first.
                XmlNode nextscene = sence.NextSibling;
                root.RemoveChild(sence);
                root.InsertAfter(sence, nextscene);
            }
            else if (tag == "l")
            {
                // If the scene is the first child, prescene is null and InsertBefore appends it at
                // the end.
                XmlNode prescene = sence.PreviousSibling;
                root.RemoveChild(sence);
                root.InsertBefore(sence, prescene);
            }
            doc.Save(xmlPath);
            Utility.OssHelper.CommitPhysicalPath(xmlPath);
            return "1";
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
    }
    /// <summary>
    /// 修改素材的显示标题
    /// </summary>
    /// <param name="imgID"></param>
    /// <param name="title"></param>
    /// <returns></returns>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static string ImgTitleUpdate(string imgID, string title)
    {
        // The procedure updates the stored title of the image if it belongs to this staff member.
        // It returns "0" when there is no match, otherwise the image path used to find the tour
        // file.
        Database db = DatabaseFactory.CreateDatabase("BusinessDb");
        DbCommand cmd = db.GetStoredProcCommand("updateImgInfoOfPanosProjectTitle");
        db.AddInParameter(cmd, "staffNo", DbType.String, UserInfo.StaffNo);
        db.AddInParameter(cmd, "imgID", DbType.String, imgID);
        db.AddInParameter(cmd, "title", DbType.String, title);
        db.AddOutParameter(cmd, "chrReturn", DbType.String, 100);

        try
        {
            db.ExecuteNonQuery(cmd);
            string s = db.GetParameterValue(cmd, "chrReturn").ToString();
            if (s == "0")
            {
                return "不匹配的素材编号";
            }
            // The database title is already saved, so a failure in the XML step leaves the two
            // titles different.
            return UpdateSenceTitle(s, title);

        }
        catch (Exception ex)
        {
            return ex.Message;
        }
    }

    /// <summary>
    /// 修改对应的xml
    /// </summary>
    /// <param name="path"></param>
    /// <param name="title"></param>
    /// <returns></returns>
    private static string UpdateSenceTitle(string path, string title)
    {
        // Derives the tour file and scene name from an image path. For example,
        // "userSource\5\12\abc.jpg" becomes "userSource/5/12/abc.jpg", giving scene_abc in
        // "userSource/5/12/vtour/tour.xml".
        path = (path ?? string.Empty).Replace('\\', '/').Trim();
        if (string.IsNullOrEmpty(path))
        {
            return "无效的图片路径";
        }

        string fileName = Path.GetFileName(path);
        if (string.IsNullOrEmpty(fileName))
        {
            return "无效的图片路径";
        }

        string filename = Path.GetFileNameWithoutExtension(fileName);
        // Everything before the file name, with trailing slashes removed and exactly one added
        // back. A bare "abc.jpg" gives an empty prefix, so the tour file is looked up at
        // "vtour/tour.xml".
        string prefixPath = path.Substring(0, path.Length - fileName.Length).TrimEnd('/');
        if (!string.IsNullOrEmpty(prefixPath))
        {
            prefixPath += "/";
        }

        var xmlPath = OssHelper.MapPath(prefixPath + "vtour/tour.xml");
        if (!File.Exists(xmlPath))
        {
            return "未找到全景文件";
        }
        try
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(xmlPath);
            XmlNode sence = doc.SelectSingleNode("//scene[@name='scene_" + filename + "']");
            // Only an existing title attribute is updated; a scene without one is reported as not
            // found and the file is left unsaved.
            if (sence == null || sence.Attributes["title"] == null)
            {
                return "未找到对应场景";
            }
            sence.Attributes["title"].Value = title;
            doc.Save(xmlPath);
            Utility.OssHelper.CommitPhysicalPath(xmlPath);
            return "1";
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
    }

}
