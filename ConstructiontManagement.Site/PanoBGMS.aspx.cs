/*
 * Lets a user pick a background-music file for a panorama project and turn it on or off. On first
 * load, the page reads the project id from the query string. It then fills the dropdown and
 * checkbox from the getSoundsSource procedure. Saving goes through the static SaveBGM page method,
 * which calls editPanoBGMSource to get a permission result and project folder, then either OpenBGM
 * or CloseBGM edits the project's tour.xml and vtourskin.xml. Both helpers return "1" on success
 * or a message otherwise, and they push the folder through OssHelper.CommitProject only after both
 * XML files are saved.
 */
using System;
using System.Linq;
using System.Web;
using System.Data.Common;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Bussiness.Public;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Utility;
using System.Xml;
using System.IO;

public partial class PanoBGMS : System.Web.UI.Page
{
    /// <summary>
    /// Held per page instance, so each request keeps its own value. It is
    /// set on every first load and read by BindSource.
    /// </summary>
    public string projectID = "";
    /// <summary>
    /// Filled from the bgmInForce column of the first row of the procedure's second result table.
    /// </summary>
    public String oldBgm = "";
    
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request binds data; postbacks return at once.
        if (IsPostBack)
            return;
        // A missing or empty projectID ends in an alert and a redirect to CompanyPano.aspx, so
        // BindSource never runs without an id.
        if (!(string.IsNullOrEmpty(Request["projectID"])))
        {            
            projectID = Request["projectID"].ToString();
            // Copies the id into the hidden input so it is rendered with the page.
            panoID.Value = projectID;            
            BindSource();       
        }
        else
        {
            JScript.AlertAndRedirect("未获取到项目参数", "CompanyPano.aspx");
            return;
        }
    }

    //*********************绑定素材数据库中的BGM源******************
    private void BindSource()
    {
        Database DB = DatabaseFactory.CreateDatabase("BusinessDb");
        // The procedure takes the staff number, the project and source type 1, and reports its
        // status through chrReturn, which holds up to 100 characters.
        DbCommand dc = DB.GetStoredProcCommand("getSoundsSource");
        DB.AddInParameter(dc, "staffno", DbType.Int32, Utility.UserInfo.StaffNo);
        DB.AddInParameter(dc, "projectID", DbType.Int32, projectID);
        DB.AddInParameter(dc, "sourceType", DbType.Int32, 1);
        DB.AddOutParameter(dc, "chrReturn", DbType.String, 100);
        try
        {
            DataSet ds = DB.ExecuteDataSet(dc);
            // Here "0" in chrReturn means success; any other value is shown as the error text, and
            // the browser goes back one page.
            if (DB.GetParameterValue(dc, "chrReturn").ToString() == "0")
            {
                BgmDropList.DataSource = ds.Tables[0];

                // An empty first table means no music has been uploaded, and the user is sent to
                // PanoBGM.aspx for the same project instead.
                if(ds.Tables[0].Rows.Count==0)
                {
                    JScript.AlertAndRedirect("素材库未上传BGM!", "PanoBGM.aspx?projectID=" + projectID);
                    return;
                }

                BgmDropList.DataValueField = "sourceID";
                BgmDropList.DataTextField = "sourceName";
                BgmDropList.DataBind();

                // Only the first row's ifbgm sets the checkbox: "1" checks it, and any other value
                // leaves it clear.
                IFBgm.Checked = ds.Tables[0].Rows[0]["ifbgm"].ToStr() == "1"?true:false;              
                // Needs a second result table with at least one row; if none exists, the exception
                // lands in the catch below.
                oldBgm = ds.Tables[1].Rows[0]["bgmInForce"].ToStr();
            }
            else
            {
                JScript.Alert(DB.GetParameterValue(dc, "chrReturn").ToString());
                JScript.GoHistory(-1);
                return;
            }
        }
        catch (Exception ex)
        {
            // Any failure while executing or reading the results is shown by its message, followed
            // by a step back in history.
            JScript.Alert(ex.Message);
            JScript.GoHistory(-1);
            return;
        }
    }
   
    
    //jquery提交保存BGM
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static string SaveBGM(string panoID,string BgmID,string state,string bgm)
    {
        // Being static, this method has no page instance; EnableSession allows session state
        // during the call. An empty staff number returns the not-logged-in message before any
        // database work.
        if (string.IsNullOrEmpty(Utility.UserInfo.StaffNo))
            return "未登录";

        Database DB = DatabaseFactory.CreateDatabase("BusinessDb");
        DbCommand dc = DB.GetStoredProcCommand("editPanoBGMSource");
        DB.AddInParameter(dc, "staffNo", DbType.String, Utility.UserInfo.StaffNo);
        DB.AddInParameter(dc, "panoID", DbType.String, panoID);
        DB.AddInParameter(dc, "BGMID", DbType.String, BgmID);
        DB.AddInParameter(dc, "IFBgm", DbType.String, state);
        DB.AddOutParameter(dc, "chrReturn", DbType.String, 100);
        string result = "";   
         try
        {      
            DB.ExecuteNonQuery(dc);
            string returnResult = DB.GetParameterValue(dc, "chrReturn").ToString();

            // Unlike in BindSource, "0" here means no edit permission; any other value is used as
            // the project's folder path for the file edits.
            if(returnResult=="0")
            {
                result = "不具备编辑此项目权限!";
            }
            else
            {
                // state "1" turns music on with the chosen source; every other value, null
                // included, turns it off.
                if (state == "1")
                {
                    string fileResult = OpenBGM(returnResult, BgmID);

                    if (fileResult != "1")
                    {
                        // Helper failures come back behind a fixed prefix, so the caller sees
                        // success only as the exact string "1".
                        result = "默认项目组" + fileResult;
                    }
                    else
                    {
                        result = "1";
                    }
                }
                else
                {
                    string fileResult = CloseBGM(returnResult);
                    if (fileResult != "1")
                    {
                        result = "默认项目组" + fileResult;
                    }
                    else
                    {
                        result = "1";
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Exceptions from the procedure, from the helpers, or from a missing sourceLibrary row
            // end up here as the returned message.
            result = ex.Message;
        }

         return result;
    }

    //开启BGM
    private static string OpenBGM(string path,string id)
    {
        // A project without tour.xml counts as success: nothing is copied, edited or committed.
        string tourPath = Utility.OssHelper.MapPath(path + "/vtour/tour.xml");
        if (!File.Exists(tourPath))
         return "1";       
        string skinPath = Utility.OssHelper.MapPath(path + "/vtour/skin/vtourskin.xml");

        int sourceID;
        // A non-numeric id returns an error, and only the parsed integer is placed into the query
        // below.
        if (!int.TryParse(id, out sourceID))
            return "参数错误";

        // Rows[0] assumes the source exists; with no row it throws, and the message reaches
        // SaveBGM's catch.
        DataSet ds = Bussiness.Public.Public.GetSQLDataSet("select sourcePath from sourceLibrary where sourceID=" + sourceID);
        string oldPath =Utility.OssHelper.MapPath( ds.Tables[0].Rows[0]["sourcePath"].ToStr());      

        //文件拷贝
        if (System.IO.File.Exists(oldPath))
        {
            if (System.IO.File.Exists(Utility.OssHelper.MapPath(path + "/vtour/bgm.mp3")))
            {
                System.IO.FileInfo bgmInfo = new System.IO.FileInfo(Utility.OssHelper.MapPath(path + "/vtour/bgm.mp3"));
                // File.Copy with overwrite fails on a read-only target, so that flag is cleared
                // first.
                bgmInfo.Attributes &= ~System.IO.FileAttributes.ReadOnly;
            }
            // The chosen file always lands as bgm.mp3, the name the tour action below plays.
            System.IO.File.Copy(oldPath, Utility.OssHelper.MapPath(path + "/vtour/bgm.mp3"),true);
        }
        else
        {
            return "该bgm文件路径已删除或被移动";
        }    

        //editTour.xml
        try
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities referenced by the
            // file.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(tourPath);

            XmlNode settingNode = xmlDoc.SelectSingleNode("//krpano/skin_settings");

            // The plugin is added only once; InsertAfter puts it after skin_settings, or first
            // among krpano's children if skin_settings is absent.
            if (xmlDoc.SelectSingleNode("//plugin[@name='soundinterface']") == null)
            {

                XmlElement newPlugin = xmlDoc.CreateElement("plugin");
                newPlugin.SetAttribute("name", "soundinterface");
                newPlugin.SetAttribute("url.flash", "%SWFPATH%/plugins/soundinterface.swf");
                newPlugin.SetAttribute("url.html5", "%SWFPATH%/plugins/soundinterface.js");
                newPlugin.SetAttribute("rootpath", "");
                newPlugin.SetAttribute("preload", "true");
                newPlugin.SetAttribute("keep", "true");
                ((XmlElement)xmlDoc.SelectSingleNode("//krpano")).InsertAfter(newPlugin, settingNode);
            }

            // An existing bgsnd_action only has its body replaced; otherwise a new one with
            // autorun onstart goes after the soundinterface plugin.
            if (xmlDoc.SelectSingleNode("//action[@name='bgsnd_action']") != null)
            {
                ((XmlElement)(xmlDoc.SelectSingleNode("//action[@name='bgsnd_action']"))).InnerText = "playsound(bgsnd, '%SWFPATH%/bgm.mp3', 0);";
            }
            else
            {
                XmlElement interface_soundNode = ((XmlElement)xmlDoc.SelectSingleNode("//plugin[@name='soundinterface']"));
                XmlElement kvrpanpNode = ((XmlElement)xmlDoc.SelectSingleNode("//krpano"));
                XmlElement new_bgm_action = xmlDoc.CreateElement("action");
                new_bgm_action.SetAttribute("name", "bgsnd_action");
                new_bgm_action.SetAttribute("autorun", "onstart");
                new_bgm_action.InnerText = "playsound(bgsnd, '%SWFPATH%/bgm.mp3', 0);";
                kvrpanpNode.InsertAfter(new_bgm_action, interface_soundNode);
            }

            // tour.xml is saved before the skin is edited, so a later skin failure keeps this
            // change but skips the commit.
            xmlDoc.Save(tourPath);
        }
        catch(Exception ex)
        {
            return ex.Message;
        }


        //editSkin.xml
        try
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(skinPath);
           
            // The sound button goes right after the VR button inside skin_control_bar_buttons, or
            // first in that container if there is no VR button; a missing container throws, and
            // the message is returned.
            XmlNode vrNode = xmlDoc.SelectSingleNode("//layer[@name='skin_btn_vr']");

            if (xmlDoc.SelectSingleNode("//layer[@name='skin_btn_sound']") == null)
            {
                XmlElement newLayer = xmlDoc.CreateElement("layer");
                XmlElement patentNode = ((XmlElement)xmlDoc.SelectSingleNode("//layer[@name='skin_control_bar_buttons']"));
                newLayer.SetAttribute("name", "skin_btn_sound");
                newLayer.SetAttribute("style", "skin_base|skin_glow");
                newLayer.SetAttribute("crop", "64|704|64|64");
                newLayer.SetAttribute("align", "right");
                newLayer.SetAttribute("ox", "0");
                newLayer.SetAttribute("x", "130");
                newLayer.SetAttribute("y", "0");
                newLayer.SetAttribute("scale", "0.5");
                // Each click pauses or resumes bgsnd and flips crop, alpha and ox between the two
                // listed values.
                newLayer.SetAttribute("onclick", "pausesoundtoggle(bgsnd);switch(crop,64|704|40|64,64|704|64|64);switch(alpha,1,0.25);switch(ox,0,-12)");
                patentNode.InsertAfter(newLayer, vrNode);
            }
            
            // Saved even when the button already existed.
            xmlDoc.Save(skinPath);
        }
       catch (Exception ex)
        {
            return ex.Message;
        }

        // Reached only after both XML files were saved.
        Utility.OssHelper.CommitProject(path);

        return "1";
    }

    //关闭BGM
    private static string CloseBGM(string path)
    {
        string tourPath =  Utility.OssHelper.MapPath(path + "/vtour/tour.xml");
        // As in OpenBGM, a missing tour.xml is success with no changes.
        if(!File.Exists(tourPath))
            return "1";

        string skinPath =  Utility.OssHelper.MapPath(path + "/vtour/skin/vtourskin.xml");

        try
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(tourPath);
            XmlNode kvrpanpNode = xmlDoc.SelectSingleNode("//krpano");
            XmlNode interface_soundNode = xmlDoc.SelectSingleNode("//plugin[@name='soundinterface']");

            // Both removals skip nodes that are absent, so closing twice does no harm; RemoveChild
            // throws if a found node is not a direct child of krpano, and the catch below reports
            // it.
            if (interface_soundNode != null)
            {
                kvrpanpNode.RemoveChild(interface_soundNode);
            }

            XmlNode new_bgm_action = xmlDoc.SelectSingleNode("//action[@name='bgsnd_action']");
            if (new_bgm_action != null)
            {
                kvrpanpNode.RemoveChild(new_bgm_action);
            }

            xmlDoc.Save(tourPath);
        }
        catch(Exception ex)
        {
            return ex.Message;
        }

        try
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(skinPath);

            XmlNode patentNode = xmlDoc.SelectSingleNode("//layer[@name='skin_control_bar_buttons']");

            // vrNode holds the skin_btn_sound layer here.
            XmlNode vrNode = xmlDoc.SelectSingleNode("//layer[@name='skin_btn_sound']");
            if (vrNode != null)
            {
                patentNode.RemoveChild(vrNode);
            }
            xmlDoc.Save(skinPath);

            // Commits only after both files are saved; a skin failure leaves tour.xml edited but
            // uncommitted.
            Utility.OssHelper.CommitProject(path);

            return "1";
        }
        catch(Exception ex)
        {
            return ex.Message;
        }
    }    
}
