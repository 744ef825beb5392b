/*
 * Lets a logged-in staff member switch a panorama project's background music on or off and pick
 * its track. On first load, Page_Load checks the login and the projectID request value, then
 * BindSource runs the getSoundsSource stored procedure to fill the track list and the on/off
 * checkbox. The static page method SaveBGM runs editPanoBGM, which returns either "0" or a project
 * path. It passes that path to OpenBGM or CloseBGM, which edit the project's vtour/tour.xml and
 * vtour/skin/vtourskin.xml and then call OssHelper.CommitProject. SaveBGM, OpenBGM and CloseBGM
 * return "1" on success and a message string otherwise.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using Utility;
using System.Web.Services;
using System.Xml;

public partial class PanoBGM : System.Web.UI.Page
{
    /// <summary>
    /// Held per page instance, so each request keeps its own values.
    /// </summary>
    public string projectID;
    /// <summary>
    /// Set by BindSource from the bgmInForce column of the second result table.
    /// </summary>
    public string oldBgm;
    protected void Page_Load(object sender, EventArgs e)
    {
        // The login check and list binding run only on the first request, not on postbacks.
        if (IsPostBack)
        {
            return;
        }

        if (string.IsNullOrEmpty(UserInfo.StaffNo))
        {
            JScript.AlertAndRedirect("请先登录！", "LoginNew.aspx");
            return;
        }
        if (!string.IsNullOrEmpty(Request["projectID"]))
        {
            // The Request indexer reads the value from the query string, form, cookies or server
            // variables, whichever has it. It is copied into the hidden panoID field so it is
            // carried in the rendered page.
            projectID = Request["projectID"].ToString();
            panoID.Value = projectID;
        }
        else
        {
            JScript.AlertAndRedirect("未获取到项目参数", "CompanyPano.aspx");
            return;
        }
        panoID.Value = projectID;
        BindSource();
    }
    private void BindSource()
    {
        Database db = DatabaseFactory.CreateDatabase("BusinessDb");
        DbCommand dbCommand = db.GetStoredProcCommand("getSoundsSource");
        db.AddInParameter(dbCommand, "staffno", DbType.Int32, UserInfo.StaffNo);
        db.AddInParameter(dbCommand, "projectID", DbType.Int32, projectID);
        db.AddInParameter(dbCommand, "sourceType", DbType.Int32, 0);
        // Here a chrReturn of "0" means success and any other value is a message for the user. In
        // editPanoBGM, "0" instead means the user has no permission.
        db.AddOutParameter(dbCommand, "chrReturn", DbType.String, 100);
        try
        {
            DataSet ds = db.ExecuteDataSet(dbCommand);
            if (db.GetParameterValue(dbCommand, "chrReturn").ToString() == "0")
            {
                // The first table supplies one list item per row, with BgmID as the value and
                // BgmName as the text.
                BgmDropList.DataSource = ds.Tables[0];
                BgmDropList.DataValueField = "BgmID";
                BgmDropList.DataTextField = "BgmName";
                BgmDropList.DataBind();
                // The on/off state and the track in force come from the second table, which has its
                // row even when no global music is listed.
                IFBgm.Checked = ds.Tables[1].Rows[0]["ifbgm"].ToStr() == "1";
                oldBgm = ds.Tables[1].Rows[0]["bgmInForce"].ToStr();
            }
            else
            {
                // The message is shown, then the browser goes back one page.
                JScript.Alert(db.GetParameterValue(dbCommand, "chrReturn").ToString());
                JScript.GoHistory(-1);
            }
        }
        catch (Exception ex)
        {
            // Any exception is handled the same way as an error code, including a second table
            // that is missing or has no row.
            JScript.Alert(ex.Message);
            JScript.GoHistory(-1);
        }
    }

    [WebMethod(EnableSession = true)]
    public static string SaveBGM(string panoID, string BgmID, string state, string bgm)
    {
        if (string.IsNullOrEmpty(UserInfo.StaffNo))
        {
            return "未登录";
        }
        Database db = DatabaseFactory.CreateDatabase("BusinessDb");
        DbCommand dbCommand = db.GetStoredProcCommand("editPanoBGM");
        db.AddInParameter(dbCommand, "staffNo", DbType.String, UserInfo.StaffNo);
        db.AddInParameter(dbCommand, "panoID", DbType.String, panoID);
        db.AddInParameter(dbCommand, "BGMID", DbType.String, BgmID);
        db.AddInParameter(dbCommand, "IFBgm", DbType.String, state);
        db.AddOutParameter(dbCommand, "chrReturn", DbType.String, 100);
        try
        {
            db.ExecuteNonQuery(dbCommand);
            // Apart from "0", the value is the project's storage path, which OpenBGM or CloseBGM
            // resolve through OssHelper.MapPath.
            string result = db.GetParameterValue(dbCommand, "chrReturn").ToString();
            if (result == "0")
            {
                return "不具备编辑此项目权限!";
            }
            // Only "1" turns music on. Any other state, including null, takes the CloseBGM branch.
            // The database change is already made at this point, so a failed file step returns a
            // message without undoing it.
            if (state == "1")
            {
                var res = OpenBGM(result, bgm);
                if (res != "1")
                {
                    return "默认项目组" + res;
                }
            }
            else
            {
                var res = CloseBGM(result);
                if (res != "1")
                {
                    return "默认项目组" + res;
                }
            }
            return "1";
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
    }

    private static string OpenBGM(string path, string bgmName)
    {
        string TourPath = OssHelper.MapPath(path + "/vtour/tour.xml");
        // A project with no tour.xml counts as success, and no file is touched.
        if (!System.IO.File.Exists(TourPath))
        {
            return "1";
        }
        string skinPath = OssHelper.MapPath(path + "/vtour/skin/vtourskin.xml");
        // The folder is normalised to end in exactly one separator. This makes the prefix test
        // below reject siblings such as panoBGM2.
        string bgmRoot = System.IO.Path.GetFullPath(OssHelper.MapPath("panoBGM/")).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
        string bgmPath = System.IO.Path.GetFullPath(OssHelper.MapPath("panoBGM/" + bgmName));
        // 修改背景音乐的 xml
        // 在<krpano>下增加<plugin name="soundinterface" url.flash="%SWFPATH%/plugins/soundinterface.swf" url.html5="%SWFPATH%/plugins/soundinterface.js"  rootpath="" preload="true" keep="true" /> 
        // 在<krpano>下增加<action name="bgsnd_action" autorun="onstart">playsound(bgsnd, '%SWFPATH%/bgm.mp3', 0);</action>
        //上传bgm文件
        if (!bgmPath.StartsWith(bgmRoot, StringComparison.OrdinalIgnoreCase) || !System.IO.File.Exists(bgmPath))
        {
            // This is reached when the name resolves outside the panoBGM folder, as "../x.mp3"
            // would, or when the file does not exist.
            return "该bgm文件路径已删除或被移动";
        }
        if (System.IO.File.Exists(OssHelper.MapPath(path + "/vtour/bgm.mp3")))
        {
            System.IO.FileInfo file = new System.IO.FileInfo(OssHelper.MapPath(path + "/vtour/bgm.mp3"));
            // The read-only flag is cleared so that the overwriting copy below does not fail.
            file.Attributes = file.Attributes & ~System.IO.FileAttributes.ReadOnly;
        }
        // Every chosen track is copied to the same bgm.mp3 name, which is the file the XML action
        // plays.
        System.IO.File.Copy(bgmPath, OssHelper.MapPath(path + "/vtour/bgm.mp3"), true);
        try
        {
            XmlDocument pXmlDocument = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while loading.
            pXmlDocument.XmlResolver = null;
            //导入项目xml
            pXmlDocument.Load(TourPath);
            XmlNode SkinRoot = pXmlDocument.SelectSingleNode("//krpano/skin_settings");
            if (pXmlDocument.SelectSingleNode("//plugin[@name='soundinterface']") == null)
            {
                XmlElement SoundPlugin = pXmlDocument.CreateElement("plugin");
                SoundPlugin.SetAttribute("name", "soundinterface");
                SoundPlugin.SetAttribute("url.flash", "%SWFPATH%/plugins/soundinterface.swf");
                SoundPlugin.SetAttribute("url.html5", "%SWFPATH%/plugins/soundinterface.js");
                SoundPlugin.SetAttribute("rootpath", "");
                SoundPlugin.SetAttribute("preload", "true");
                SoundPlugin.SetAttribute("keep", "true");
                // InsertAfter needs skin_settings to be a direct child of krpano. If skin_settings
                // is missing, the reference node is null and the plugin is inserted as the first
                // child.
                pXmlDocument.SelectSingleNode("//krpano").InsertAfter(SoundPlugin, SkinRoot);
            }
            if (pXmlDocument.SelectSingleNode("//action[@name='bgsnd_action']") != null)
            {
                // An existing action only has its script reset, so running this twice adds no
                // duplicate.
                pXmlDocument.SelectSingleNode("//action[@name='bgsnd_action']").InnerText = "playsound(bgsnd, '%SWFPATH%/bgm.mp3', 0);";
            }
            else
            {
                XmlElement SoundPlugin = (XmlElement)pXmlDocument.SelectSingleNode("//plugin[@name='soundinterface']");
                XmlElement Root = (XmlElement)pXmlDocument.SelectSingleNode("//krpano");
                XmlElement actionNode = pXmlDocument.CreateElement("action");
                actionNode.SetAttribute("name", "bgsnd_action");
                actionNode.SetAttribute("autorun", "onstart");
                actionNode.InnerText = "playsound(bgsnd, '%SWFPATH%/bgm.mp3', 0);";
                // The new action is placed right after the sound plugin, so the plugin comes first
                // in the document.
                Root.InsertAfter(actionNode, SoundPlugin);
            }
            pXmlDocument.Save(TourPath);
            //加载skin文件
            pXmlDocument.Load(skinPath);
            // The same XmlDocument is reused, and Load replaces the tour content. The tour is
            // already saved, so a failure in the skin step leaves it changed and skips the commit.
            XmlNode vrNode = pXmlDocument.SelectSingleNode("//layer[@name='skin_btn_vr']");
            if (pXmlDocument.SelectSingleNode("//layer[@name='skin_btn_sound']") == null)
            {
                //在xml中添加静音键
                XmlElement layer = pXmlDocument.CreateElement("layer");
                XmlElement ControlBarNode = (XmlElement)pXmlDocument.SelectSingleNode("//layer[@name='skin_control_bar_buttons']");
                layer.SetAttribute("name", "skin_btn_sound");
                layer.SetAttribute("style", "skin_base|skin_glow");
                layer.SetAttribute("crop", "64|704|64|64");
                layer.SetAttribute("align", "right");
                layer.SetAttribute("ox", "0");
                layer.SetAttribute("x", "130");
                layer.SetAttribute("y", "0");
                layer.SetAttribute("scale", "0.5");
                // Each click pauses or resumes bgsnd and toggles the button's crop, alpha and
                // offset between two states.
                layer.SetAttribute("onclick", "pausesoundtoggle(bgsnd);switch(crop,64|704|40|64,64|704|64|64);switch(alpha,1,0.25);switch(ox,0,-12)");
                // If there is no VR button, the null reference node makes the sound button the
                // first child of the control bar.
                ControlBarNode.InsertAfter(layer, vrNode);
                //插入播放静音按钮
            }
            pXmlDocument.Save(skinPath);
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
        // The commit runs only after both XML files have been saved.
        OssHelper.CommitProject(path);
        return "1";
    }

    private static string CloseBGM(string path)
    {
        string TourPath = OssHelper.MapPath(path + "/vtour/tour.xml");
        if (!System.IO.File.Exists(TourPath))
        {
            return "1";
        }
        string skinPath = OssHelper.MapPath(path + "/vtour/skin/vtourskin.xml");
        try
        {
            XmlDocument pXmlDocument = new XmlDocument();
            pXmlDocument.XmlResolver = null;
            //导入项目xml
            pXmlDocument.Load(TourPath);
            XmlNode Root = pXmlDocument.SelectSingleNode("//krpano");
            XmlNode getSpeicalPlugins = pXmlDocument.SelectSingleNode("//plugin[@name='soundinterface']");
            if (getSpeicalPlugins != null)
            {
                // RemoveChild works only on direct children of krpano. A match found deeper makes
                // it throw, and the catch then returns the exception message.
                Root.RemoveChild(getSpeicalPlugins);
            }
            if (pXmlDocument.SelectSingleNode("//action[@name='bgsnd_action']") != null)
            {
                Root.RemoveChild(pXmlDocument.SelectSingleNode("//action[@name='bgsnd_action']"));
            }
            pXmlDocument.Save(TourPath);
            //加载skin文件
            pXmlDocument.Load(skinPath);
            XmlNode ControlBarNode = pXmlDocument.SelectSingleNode("//layer[@name='skin_control_bar_buttons']");
            XmlNode soundBtnNode = pXmlDocument.SelectSingleNode("//layer[@name='skin_btn_sound']");
            if (soundBtnNode != null)
            {
                // A control bar missing while the sound button exists also ends in the catch
                // below.
                ControlBarNode.RemoveChild(soundBtnNode);
            }
            pXmlDocument.Save(skinPath);
            // As in OpenBGM, the commit follows both saves. Here it stays inside the try, so a
            // failed commit returns its message.
            OssHelper.CommitProject(path);
            return "1";
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
    }
}
