/*
 * Lets a logged-in staff member turn background music on or off for a panorama project and choose
 * the track. On first load it reads the project ID from the query string, then fills the track
 * list and current settings from the getSoundsSource procedure. Saving goes through the static
 * page method SaveBGM. That method gets permission and the project folder path from editPanoBGM,
 * then calls OpenBGM or CloseBGM to edit the folder's vtour/tour.xml and vtour/skin/vtourskin.xml.
 * Both helpers return "1" on success or an error message, which SaveBGM passes on.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Web;
using System.Xml;
using Utility;
using System.Web.Services;

public partial class PanoBGM_GD : System.Web.UI.Page
{
    /// <summary>
    /// Set only on the first, non-postback request, so it is null during postbacks; BindSource
    /// reads it and must run after it is assigned.
    /// </summary>
    public string projectID;
    /// <summary>
    /// Filled by BindSource from the bgmInForce column of the second result table.
    /// </summary>
    public string oldBgm;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding only on the first request keeps the user's dropdown and checkbox choices from
        // being overwritten on postback.
        if (!IsPostBack)
        {
            
            if (!string.IsNullOrEmpty(Request["ID"]))//是否有项目ID
            {
                projectID =Request["ID"].ToStr();
                // Copies the ID into the panoID control so it survives postbacks, where the
                // projectID field does not.
                panoID.Value = projectID;
                BindSource();
            }
            else
            {
                JScript.AlertAndRedirect("未获取到项目编号", "MyConstructionSite.aspx");
            }
           
        }
    }
    
    #region 绑定音乐库
    private void BindSource()
    {
        Database db = DatabaseFactory.CreateDatabase("BusinessDb");
        DbCommand dbCommand = db.GetStoredProcCommand("getSoundsSource");
        db.AddInParameter(dbCommand, "staffno", DbType.Int32, UserInfo.StaffNo);
        db.AddInParameter(dbCommand, "projectID", DbType.Int32, projectID);
        db.AddInParameter(dbCommand, "sourceType", DbType.Int32, 0);
        // The procedure reports its status here; "0" means success and anything else is a message
        // shown to the user.
        db.AddOutParameter(dbCommand, "chrReturn", DbType.String, 100);
        try
        {
            DataSet ds = db.ExecuteDataSet(dbCommand);
            if (db.GetParameterValue(dbCommand, "chrReturn").ToString() == "0")
            {
                BgmDropList.DataSource = ds.Tables[0];
                BgmDropList.DataValueField = "BgmID";
                BgmDropList.DataTextField = "BgmName";
                BgmDropList.DataBind();
                // Expects the second result table to have at least one row; an empty table throws,
                // and the catch below shows the error and goes back.
                IFBgm.Checked= ds.Tables[1].Rows[0]["ifbgm"].ToStr() == "1";
                oldBgm = ds.Tables[1].Rows[0]["bgmInForce"].ToStr();
            }
            else
            {
                JScript.Alert(db.GetParameterValue(dbCommand, "chrReturn").ToString());
                // Sends the browser back one page after the alert, so the user leaves a page with
                // no data.
                JScript.GoHistory(-1);
            }
        }
        catch (Exception ex)
        {
            JScript.Alert(ex.Message);
            JScript.GoHistory(-1);
        }


    }
    #endregion

    #region 保存背景音乐设置
    /// <summary>
    /// Static, so it has no page instance or controls; EnableSession lets it reach session state
    /// during the call.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static string SaveBGM(string panoID, string BgmID,string state,string bgm)
    {
        // Rejects the call before any database work when no staff number is available.
        if (String.IsNullOrEmpty(UserInfo.StaffNo))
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
            // On success the output parameter holds the project's folder path, which prefixes
            // every file path in OpenBGM and CloseBGM.
            string ProjectPath = db.GetParameterValue(dbCommand, "chrReturn").ToString();

            // "0" here means the staff member may not edit the project; any other value is treated
            // as the path.
            if (ProjectPath == "0")
            {
                return "不具备编辑此项目权限!";
            }
            else
            {
                // Only "1" turns music on; every other state value, including null, runs CloseBGM.
                if (state == "1")
                {
                    string res =OpenBGM(ProjectPath, bgm);
                    if (res == "1")
                    {
                        return "1";
                    }
                    else
                    {
                        // Helper failures are returned with this prefix, so the caller can tell
                        // them apart from the bare "1" success code.
                        return "默认项目组" + res;
                    }

                }
                else
                {
                    string res = CloseBGM(ProjectPath);
                    if (res == "1")
                    {
                        return "1";
                    }
                    else
                    {
                        return "默认项目组" + res;
                    }
                }
            }


        }
        catch (Exception ex)
        {
          
            return ex.Message;
        }


    }
    #endregion
    #region 开启背景音乐
    /// <summary>
    /// Copies the chosen track to vtour/bgm.mp3, adds the sound plugin and an onstart play action
    /// to tour.xml, and adds a sound toggle button to the skin. It returns "1" or an error message.
    /// </summary>
    private static string OpenBGM(string path ,string bgmName)
    {
        string originpath = OssHelper.MapPath(path + "vtour/tour.xml");
        // A project without tour.xml counts as success: nothing is copied, edited or committed.
        if (!File.Exists(originpath))//检验项目组是否存在
        {
            return "1";
        }
        string skinpath = OssHelper.MapPath(path + "vtour/skin/vtourskin.xml");

        string bgmPath = OssHelper.MapPath("panoBGM/" + bgmName);
        // Rejects a bgmName that, once resolved, points outside the panoBGM folder (for example
        // through "..") or names a missing file.
        if (!IsUnderFolder(OssHelper.MapPath("panoBGM/"), bgmPath) || !File.Exists(bgmPath))//检验背景音乐是否存在
        {
            return "该bgm文件路径已删除或被移动";
        }

        // Clears the read-only flag first so the overwriting copy below does not fail on a
        // read-only target.
        if (File.Exists(OssHelper.MapPath(path + "/vtour/bgm.mp3")))
        {
            FileInfo file = new FileInfo(OssHelper.MapPath(path + "/vtour/bgm.mp3"));
            file.Attributes = file.Attributes & ~FileAttributes.ReadOnly;//解除只读属性
        }
        // The copy happens before the XML edits, so it stays in place even if a later step throws
        // and CommitProject is skipped.
        File.Copy(bgmPath, OssHelper.MapPath(path + "vtour/bgm.mp3"), true);
        try
        {
            //核心文件
            XmlDocument xml = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities that the file refers
            // to.
            xml.XmlResolver = null;
            xml.Load(originpath);
            XmlNode xnlAuthors = xml.SelectSingleNode("//krpano/skin_settings");//skin_settings节点
            // Adds the plugin only when it is absent, so repeated saves don't duplicate it. If
            // skin_settings is missing, InsertAfter with a null reference puts it first under
            // krpano.
            if (xml.SelectSingleNode("//plugin[@name='soundinterface']") == null)//如果没有背景音乐插件
            {
                XmlElement node = xml.CreateElement("plugin");
                node.SetAttribute("name", "soundinterface");
                node.SetAttribute("url.flash", "%SWFPATH%/plugins/soundinterface.swf");
                node.SetAttribute("url.html5", "%SWFPATH%/plugins/soundinterface.js");
                node.SetAttribute("rootpath", "");
                node.SetAttribute("preload", "true");
                node.SetAttribute("keep", "true");
                ((XmlElement)xml.SelectSingleNode("//krpano")).InsertAfter(node, xnlAuthors);//添加背景音乐插件
            }
            // An existing action only has its script replaced, so the project always plays the
            // same bgm.mp3 path that was just copied.
            if (xml.SelectSingleNode("//action[@name='bgsnd_action']") != null)//如果有背景音乐动作
            {
                (xml.SelectSingleNode("//action[@name='bgsnd_action']") as XmlElement).InnerText = @"playsound(bgsnd, '%SWFPATH%/bgm.mp3', 0);";
            }
            else//如果没有背景音乐动作
            {
                // The plugin is sure to exist by this point, so the new action goes right after
                // it.
                XmlElement xnlplugin = (XmlElement)xml.SelectSingleNode("//plugin[@name='soundinterface']");
                XmlElement xnlKrpano = (XmlElement)xml.SelectSingleNode("//krpano");
                XmlElement node = xml.CreateElement("action");
                node.SetAttribute("name", "bgsnd_action");
                node.SetAttribute("autorun", "onstart");
                node.InnerText = @"playsound(bgsnd, '%SWFPATH%/bgm.mp3', 0);";
                xnlKrpano.InsertAfter(node, xnlplugin);
            }
            xml.Save(originpath);//保存消息节点
            //皮肤文件
            xml.Load(skinpath);
            XmlNode vrIcon = xml.SelectSingleNode("//layer[@name='skin_btn_vr']");//获取vr图标
            // Like the plugin, the button is added only once; it sits after the VR button in the
            // control bar.
            if (xml.SelectSingleNode("//layer[@name='skin_btn_sound']") == null)//判断是否有声音悬浮窗
            {
                XmlElement node = xml.CreateElement("layer");
                XmlElement xnlKrpano = (XmlElement)xml.SelectSingleNode("//layer[@name='skin_control_bar_buttons']");
                node.SetAttribute("name", "skin_btn_sound");
                node.SetAttribute("style", "skin_base|skin_glow");
                node.SetAttribute("crop", "64|704|64|64");
                node.SetAttribute("align", "right");
                node.SetAttribute("ox", "0");
                node.SetAttribute("x", "130");
                node.SetAttribute("y", "0");
                node.SetAttribute("scale", "0.5");
                // Each click toggles pause and flips crop, alpha and ox between their two listed
                // values, for example alpha between 1 and 0.25.
                node.SetAttribute("onclick", "pausesoundtoggle(bgsnd);switch(crop,64|704|40|64,64|704|64|64);switch(alpha,1,0.25);switch(ox,0,-12)");
                xnlKrpano.InsertAfter(node, vrIcon);
            }
            xml.Save(skinpath);
        }
        catch(System.Exception ex)
        {
            string errmsg = ex.Message;
            return errmsg;
        }
        // Runs only after both XML files were saved without error.
        OssHelper.CommitProject(path);
        return "1";

    }

    /// <summary>
    /// Returns true when fullPath resolves to a location inside baseFolder. A separator is added
    /// after the trimmed base so a sibling such as panoBGM2\a.mp3 does not match panoBGM\. The
    /// comparison ignores case.
    /// </summary>
    private static bool IsUnderFolder(string baseFolder, string fullPath)
    {
        string root = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        return Path.GetFullPath(fullPath).StartsWith(root, StringComparison.OrdinalIgnoreCase);
    }
    #endregion
    #region 关闭背景音乐
    /// <summary>
    /// Reverses OpenBGM's XML changes but leaves bgm.mp3 on disk. Missing nodes are skipped, so
    /// calling it again is harmless.
    /// </summary>
    private static  string CloseBGM(string path)
    {
        //判断是否此项目组是否存在
        string originpath = OssHelper.MapPath(path + "vtour/tour.xml");
        if (!File.Exists(originpath))
        {
            return "1";
        }
        string skinpath = OssHelper.MapPath(path + "vtour/skin/vtourskin.xml");
        try
        {
            //核心
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            xml.Load(originpath);
            XmlNode KrpanoNode = xml.SelectSingleNode("//krpano");//krpano节点
            XmlNode BgmPluginNode = xml.SelectSingleNode("//plugin[@name='soundinterface']");//检索BGM插件
            if (BgmPluginNode != null)
            {
                // RemoveChild works only when the node is a direct child of the root krpano
                // element; otherwise it throws and the message is returned.
                KrpanoNode.RemoveChild(BgmPluginNode);//删除音乐插件
            }
            XmlNode BgmActionNode = xml.SelectSingleNode("//action[@name='bgsnd_action']");//检索BGM动作
            if (BgmActionNode != null)
            {
                KrpanoNode.RemoveChild(BgmActionNode);//删除音乐动作
            }
            

            xml.Save(originpath);
            //皮肤
            xml.Load(skinpath);
             XmlNode SkinNode = xml.SelectSingleNode("//layer[@name='skin_control_bar_buttons']");//获取底部皮肤工具条
            XmlNode SkinSoundNode = xml.SelectSingleNode("//layer[@name='skin_btn_sound']");//获取声音悬浮窗
            if (SkinSoundNode != null)
            {
                // Expects the sound button to be a direct child of the control-bar layer; if that
                // layer is missing, this throws and the message is returned.
                SkinNode.RemoveChild(SkinSoundNode);//删除声音悬浮窗
            }


            xml.Save(skinpath);
            OssHelper.CommitProject(path);
            return "1";
        }
        catch (System.Exception ex)
        {
            string msg = ex.Message;
            return msg;
        }
      
    }
    #endregion
}
