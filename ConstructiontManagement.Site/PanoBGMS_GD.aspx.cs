/*
 * Lets a user choose a background music track for a panorama project and turn it on or off. On
 * first load, the page reads the project ID from the query string. It then loads the user's audio
 * sources through the getSoundsSource procedure into a drop-down and sets the on/off checkbox. A
 * client call to SaveBGM records the choice through editPanoBGMSource, whose output is either "0"
 * or a project storage path. That path drives OpenBGM or CloseBGM, which edit the krpano tour.xml
 * and vtourskin.xml files and then commit the project. "1" means success; any other returned
 * string is a message for the user.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Xml;
using System.IO;
using System.Web.Profile;
using Utility;

public partial class PanoBGMS_GD : System.Web.UI.Page
{
    /// <summary>
    /// Set only on first load from the ID query parameter; as a plain page field it is empty again
    /// on every later request.
    /// </summary>
    public string projectID;
    /// <summary>
    /// Filled from the bgmInForce column of the second result table returned by getSoundsSource.
    /// </summary>
    public string oldBgm;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip loading, so the drop-down is not rebound and the user's selection is not
        // reset.
        if (IsPostBack)
        {
            return;
        }
        if (!String.IsNullOrEmpty(Request["ID"]))
        {
            projectID = Request["ID"].ToString();
            panoID.Value = projectID;
        }
        else
        {
            // Without an ID the user is alerted and redirected, and the return stops BindSource
            // from running with a null projectID.
            JScript.AlertAndRedirect("未获取到项目编号","MyConstructionSite.aspx");

            return;
        }

        panoID.Value = projectID;
        BindSource();
    }

    private void BindSource()
    {
        // The procedure gets the staff number, the project and sourceType 1. An output chrReturn
        // of "0" means success; any other text is shown as the error and the browser goes back one
        // page.
        Database db = DatabaseFactory.CreateDatabase("BusinessDb");
        DbCommand cmd = db.GetStoredProcCommand("getSoundsSource");
        db.AddInParameter(cmd, "staffno", System.Data.DbType.Int32, UserInfo.StaffNo);
        db.AddInParameter(cmd, "projectID", System.Data.DbType.Int32, projectID);
        db.AddInParameter(cmd, "sourceType", System.Data.DbType.Int32, 1);
        db.AddOutParameter(cmd, "chrReturn", System.Data.DbType.String, 100);
        try
        {
           
            DataSet dataset = db.ExecuteDataSet(cmd);
            if (db.GetParameterValue(cmd, "chrReturn").ToString() == "0")
            {
                this.BgmDropList.DataSource = dataset.Tables[0];
                // An empty source list means no audio has been uploaded, so the user is redirected
                // to PanoBGM_GD.aspx with the same ID instead of seeing an empty list.
                if (dataset.Tables[0].Rows.Count ==0)
                {
                    JScript.AlertAndRedirect("素材库未上传BGM!","PanoBGM_GD.aspx?ID="+projectID);
                    return;
                }
                this.BgmDropList.DataValueField = "sourceID";
                this.BgmDropList.DataTextField = "sourceName";
                this.BgmDropList.DataBind();

                // The on/off flag comes from the first source row, with "1" meaning on. The oldBgm
                // line needs a second table with at least one row; otherwise the exception is
                // shown by the catch below.
                IFBgm.Checked = dataset.Tables[0].Rows[0]["ifbgm"].ToStr()=="1"?true:false;
                oldBgm = dataset.Tables[1].Rows[0]["bgmInForce"].ToStr();

            }
            else
            {
                JScript.Alert(db.GetParameterValue(cmd, "chrReturn").ToString());
                JScript.GoHistory(-1);
            }
        }
        catch (Exception ex)
        {
            JScript.Alert(ex.Message);
            JScript.GoHistory(-1);
        }
    }


    [WebMethod(EnableSession = true)]
    public static string SaveBGM(string panoID, string BgmID, string state, string bgm)
    {
        string chrReturn = "";
        // The method is static, so it checks the login itself; an empty staff number returns a
        // not-logged-in message before any database work.
        if (String.IsNullOrEmpty(UserInfo.StaffNo))
        {
            return "未登录";
        }

        Database db = DatabaseFactory.CreateDatabase("BusinessDb");

        DbCommand cmd = db.GetStoredProcCommand("editPanoBGMSource");
        db.AddInParameter(cmd, "staffNo", System.Data.DbType.String, Utility.UserInfo.StaffNo);
        db.AddInParameter(cmd, "panoID", System.Data.DbType.String, panoID);
        db.AddInParameter(cmd, "BGMID", System.Data.DbType.String, BgmID);
        db.AddInParameter(cmd, "IFBgm", System.Data.DbType.String, state);

        db.AddOutParameter(cmd, "chrReturn", System.Data.DbType.String, 100);
        try
        {
            db.ExecuteNonQuery(cmd);
             chrReturn = db.GetParameterValue(cmd, "chrReturn").ToString();

            // "0" means the user lacks edit rights. Any other value is used as the project's
            // storage prefix; for example, a return of "p/12/" makes OpenBGM open
            // "p/12/vtour/tour.xml".
            if (chrReturn == "0")
            {
                return "不具备编辑此项目权限!";
            }
            else
            {
                // state "1" enables music and any other value disables it. A helper result other
                // than "1" is returned with a prefix so the caller sees it as a failure.
                if (state =="1")
                {
                   string result= OpenBGM(chrReturn, BgmID);
                    if (result!="1")
                    {
                        return "默认项目组" + result;
                    }
                }
                else
                {
                   string result= CloseBGM(chrReturn);
                    if (result!="1")
                    {
                        return "默认项目组"+ result;
                    }
                }
            }

            return "1";
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
    }

  /// <summary>
  /// 修改vtour.xml绑定上背景音乐
  /// </summary>
  /// <param name="path"></param>
  /// <returns></returns>
    private static string OpenBGM(string path,string id)
    {
        var path1 = OssHelper.MapPath(path + "vtour/tour.xml");
        // A project without tour.xml counts as success and nothing is copied or edited.
        if (!File.Exists(path1))
        {
            return "1";
        }
        var path2 = OssHelper.MapPath(path + "vtour/skin/vtourskin.xml");

        long sourceID;
        // The id is parsed to a number before it is put into the SQL text. If no row matches,
        // Rows[0] throws here, outside the try, and SaveBGM's catch returns the message.
        if (!long.TryParse(id, out sourceID))
        {
            return "BGM编号无效";
        }
        var bgmpath = Bussiness.Public.Public.GetSQLDataSet("select sourcePath from sourceLibrary where sourceID=" + sourceID).Tables[0].Rows[0]["sourcePath"].ToStr();
        string oldBgmPath = OssHelper.MapPath(bgmpath);
        if (!File.Exists(oldBgmPath))
        {
            return "该bgm文件路径已删除或被移动";
        }
        //音频文件固定重命名
        var newBgmPath = OssHelper.MapPath(path + "/vtour/bgm.mp3");
        //可能bgm.mp3有两个文件属性是1，不可写。所以放开权限
        if (File.Exists(newBgmPath))
        {
            // Clearing only the read-only bit keeps the other attributes and lets the overwrite
            // below replace the file.
            FileInfo fileInfo = new FileInfo(newBgmPath);
            fileInfo.Attributes = fileInfo.Attributes&~FileAttributes.ReadOnly;

        }
        // The copy happens before the XML edits, so if an edit later fails the new bgm.mp3 stays
        // on disk but the project is not committed.
        File.Copy(oldBgmPath, OssHelper.MapPath(path + "vtour/bgm.mp3"), true);
        try
        {
            #region 修改vtour.xml
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            xml.Load(path1);
            // The new plugin is inserted right after skin_settings under krpano. If skin_settings
            // is not a direct child of krpano, InsertAfter throws and the message is returned.
            XmlNode node = xml.SelectSingleNode("//krpano/skin_settings");
            //先判断是否已经开启过背景音乐，如果已经开启这些节点都存在，创建节点会报错
            if (xml.SelectSingleNode("//plugin[@name='soundinterface']") == null)
            {
                //添加plugin节点
                XmlElement ChildNode = xml.CreateElement("plugin");
                ChildNode.SetAttribute("name", "soundinterface");
                ChildNode.SetAttribute("url.flash", "%SWFPATH%/plugins/soundinterface.swf");
                ChildNode.SetAttribute("url.html5", "%SWFPATH%/plugins/soundinterface.js");
                ChildNode.SetAttribute("rootpath", "");
                ChildNode.SetAttribute("preload", "true");
                ChildNode.SetAttribute("keep", "true");
                var newnode = (XmlElement)xml.SelectSingleNode("//krpano");
                newnode.InsertAfter(ChildNode, node);
            }

            //添加action节点
            if (xml.SelectSingleNode("//action[@name='bgsnd_action']")!=null)
            {
               ((XmlElement)xml.SelectSingleNode("//action[@name='bgsnd_action']")).InnerText =
                "playsound(bgsnd, '%SWFPATH%/bgm.mp3', 0);";
            }
            else
            {
                var plugin = (XmlElement)xml.SelectSingleNode("//plugin[@name='soundinterface']");
                var root = (XmlElement)xml.SelectSingleNode("//krpano");
                XmlNode action = xml.CreateElement("action");
                ((XmlElement)action).SetAttribute("name", "bgsnd_action");
                ((XmlElement)action).InnerText =
                    "playsound(bgsnd, '%SWFPATH%/bgm.mp3', 0);";
                ((XmlElement)action).SetAttribute("autorun", "onstart");
                root.InsertAfter(action, plugin);

            }
            xml.Save(path1);

            #endregion


            #region 修改vtourskin.xml
            XmlDocument skinxml = new XmlDocument();
            skinxml.XmlResolver = null;
            skinxml.Load(path2);
            // The sound button is added after skin_btn_vr inside skin_control_bar_buttons only
            // when missing. Its onclick pauses or resumes bgsnd and flips crop, alpha and ox
            // between two states, e.g. crop 64|704|64|64 and 64|704|40|64.
            XmlNode layer = skinxml.SelectSingleNode("//layer[@name='skin_btn_vr']");
            if (skinxml.SelectSingleNode("//layer[@name='skin_btn_sound']")==null)
            {
                XmlElement skinChildNode = skinxml.CreateElement("layer");
                // 创建一个XmlElement类的对象的方法就是用XmlDocument的CreateElement函数创建一个目标节点(如BookList),之所以没有直接用XmlElement的构造函数去创造一个对象,是因为调用CreateElement函数时会把创建的XmlElement对象加入到XmlDocument文档中，否则不会加入到此文档中。
                XmlElement root4 = (XmlElement)skinxml.SelectSingleNode("//layer[@name='skin_control_bar_buttons']");
                skinChildNode.SetAttribute("name", "skin_btn_sound");
                skinChildNode.SetAttribute("style", "skin_base|skin_glow");
                skinChildNode.SetAttribute("crop", "64|704|64|64");
                skinChildNode.SetAttribute("align", "right");
                skinChildNode.SetAttribute("ox", "0");
                skinChildNode.SetAttribute("x", "130");
                skinChildNode.SetAttribute("y", "0");
                skinChildNode.SetAttribute("scale", "0.5");
                skinChildNode.SetAttribute("onclick", "pausesoundtoggle(bgsnd);switch(crop,64|704|40|64,64|704|64|64);switch(alpha,1,0.25);switch(ox,0,-12)");
                root4.InsertAfter(skinChildNode, layer);
            }
            
            // The skin file is saved even when no button was added.
            skinxml.Save(path2);

            #endregion

        }
        catch (Exception e)
        {
          return e.Message;
          
        }

        // Commit runs only after both files were saved; any exception above returns its message
        // first.
        OssHelper.CommitProject(path);
        return "1";
    }

   
/// <summary>
/// 移除背景音乐
/// </summary>
/// <param name="path"></param>
/// <returns></returns>
    private static string CloseBGM(string path)
    {
        // As in OpenBGM, a missing tour.xml counts as success.
        var path1 = OssHelper.MapPath(path + "vtour/tour.xml");
        if (!File.Exists(path1))
        {
            return "1";
        }
        var path2 = OssHelper.MapPath(path + "vtour/skin/vtourskin.xml");
        try
        {
            #region vtour.xml
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            xml.Load(path1);
            XmlNode root = xml.SelectSingleNode("//krpano");
            XmlNode plugin = xml.SelectSingleNode("//plugin[@name='soundinterface']");
            if (plugin != null)
            {
                // RemoveChild on the krpano root requires the plugin and action to be its direct
                // children; otherwise it throws and the message is returned. The copied bgm.mp3 is
                // left on disk.
                root.RemoveChild(plugin);
            }
            XmlNode action = xml.SelectSingleNode("//action[@name='bgsnd_action']");
            if (action != null)
            { 
                root.RemoveChild(action);
            }
            xml.Save(path1);
            #endregion

            

            #region 修改vtourskin.xml
            XmlDocument skinxml = new XmlDocument();
            skinxml.XmlResolver = null;
            skinxml.Load(path2);

            XmlNode layer = skinxml.SelectSingleNode("//layer[@name='skin_control_bar_buttons']");
            XmlNode childlayer = skinxml.SelectSingleNode("//layer[@name='skin_btn_sound']");
            if (childlayer!=null)
            {
                // The button is removed only from skin_control_bar_buttons, the same parent
                // OpenBGM inserts it into.
                layer.RemoveChild(childlayer);

            }

            skinxml.Save(path2);
            #endregion

            // Unlike OpenBGM, the commit here is inside the try, so a commit failure is also
            // returned as a message.
            OssHelper.CommitProject(path);
            

            return "1";
        }
        catch (Exception EX)
        {

            return EX.Message;
        }
    }
}
