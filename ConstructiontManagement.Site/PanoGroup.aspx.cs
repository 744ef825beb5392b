/*
 * Lets a logged-in user view and edit one panorama group of a project. On first load it reads the
 * group number from the query string, defaulting to "1", and highlights that group's button. It
 * then loads the names and visibility flags of all six groups through a stored procedure, keyed by
 * staff number and project. Group and project are kept in hidden fields so the save handler can
 * send them to an update procedure on postback. That procedure returns a path, and the save edits
 * the group's layers in the tour.xml under that path, then commits the file to OSS.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Xml;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Utility;

public class PanoGroup : System.Web.UI.Page
{
    /// <summary>
    /// Carries the selected group across postback, because the public group field is only filled on
    /// the first load.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlInputHidden hiddenGroup;
    protected System.Web.UI.HtmlControls.HtmlInputButton btn1;
    protected System.Web.UI.HtmlControls.HtmlInputButton btn2;
    protected System.Web.UI.HtmlControls.HtmlInputButton btn3;
    protected System.Web.UI.HtmlControls.HtmlInputButton btn4;
    protected System.Web.UI.HtmlControls.HtmlInputButton btn5;
    protected System.Web.UI.HtmlControls.HtmlInputHidden hiddenID;
    protected System.Web.UI.HtmlControls.HtmlInputButton btn6;
    protected System.Web.UI.HtmlControls.HtmlInputCheckBox Checkbox;
    protected System.Web.UI.HtmlControls.HtmlGenericControl div1;
    protected System.Web.UI.HtmlControls.HtmlInputText GroupName;
    protected System.Web.UI.WebControls.Button btn_save;

    public string group;
    public string projectID;
    protected  void  Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip loading so the name and checkbox the user edited are not overwritten
        // before Btn_save_Click reads them.
        if (IsPostBack == true) { return; }

        if (string.IsNullOrEmpty(UserInfo.StaffNo))  //session 为空 退出登录
        {
            JScript.AlertAndRedirect("请先登录！", "LoginNew.aspx"); return;
        }

        if (!string.IsNullOrEmpty(Request["Group"]))
        {
            group = Request["Group"].ToString();
        }
        else {
            group = "1";
        }

        projectID = Request["projectID"].ToStr();

        // Only groups "1" to "3" get the danger class; any other value, such as "4", emits the
        // 无此分组 alert-and-redirect script.
        switch (group)
        {
            case "1": btn1.Attributes["class"] = "layui-btn layui-btn-sm layui-btn-danger"; break;
            case "2": btn2.Attributes["class"] = "layui-btn layui-btn-sm layui-btn-danger";break;
            case "3": btn3.Attributes["class"] = "layui-btn layui-btn-sm layui-btn-danger"; break;
            default: JScript.AlertAndRedirect("无此分组", "CompanyPano.aspx"); break;
        }

        // LoginBang must run after group and projectID are set, because it uses both for its
        // parameters and column names.
        LoginBang();

        hiddenGroup.Value = group;
        hiddenID.Value = projectID;
    }

    void LoginBang()
    {
        Bussiness.Public.AccessDB MyDB = new Bussiness.Public.AccessDB();
        System.Data.SqlClient.SqlParameter[] param = { new System.Data.SqlClient.SqlParameter("@staffNo", System.Data.SqlDbType.Int) ,
                                                       new System.Data.SqlClient.SqlParameter("@projectID", System.Data.SqlDbType.Int) };
        param[0].Value = UserInfo.StaffNo;
        param[1].Value = projectID;
        System.Data.DataSet ds = MyDB.GetDataSet("getConstructionSiteGroupinfo", param);
        // No table or no row means the staff and project pair matched nothing.
        if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) { JScript.AlertAndRedirect("项目编号有误", "CompanyPano.aspx"); return; }

        // Column names are built from the group number, so group "2" reads Group2 for the name and
        // Visable2 for the checkbox.
        string str="Group"+group;
        string str1 = "Visable" + group;

        // Only a stored "1" checks the box; any other value, including empty, leaves it unchecked.
        this.Checkbox.Checked = ds.Tables[0].Rows[0][str1].ToStr() == "1" ? true : false;
        this.GroupName.Value = ds.Tables[0].Rows[0][str].ToStr();
        
        // All six buttons are labelled from the same row, whichever group is selected.
        this.btn1.Value = ds.Tables[0].Rows[0]["Group1"].ToStr();
        this.btn2.Value = ds.Tables[0].Rows[0]["Group2"].ToStr();
        this.btn3.Value = ds.Tables[0].Rows[0]["Group3"].ToStr();
        this.btn4.Value = ds.Tables[0].Rows[0]["Group4"].ToStr();
        this.btn5.Value = ds.Tables[0].Rows[0]["Group5"].ToStr();
        this.btn6.Value = ds.Tables[0].Rows[0]["Group6"].ToStr();
    }

    protected void Btn_save_Click(object sender, EventArgs e)
    {
        // Encoded as "1" or "0", the same form LoginBang reads back from the Visable columns.
        string strvisable = Checkbox.Checked == true ? "1" : "0";

        Database db = DatabaseFactory.CreateDatabase("BusinessDb");
        DbCommand cmd = db.GetStoredProcCommand("updateConstructionSiteGroupinfo");
        db.AddInParameter(cmd, "staffNo", DbType.String, UserInfo.StaffNo);
        db.AddInParameter(cmd, "projectID", DbType.String, hiddenID.Value);
        db.AddInParameter(cmd, "group", DbType.String, hiddenGroup.Value);
        db.AddInParameter(cmd, "groupName", DbType.String, GroupName.Value);
        db.AddInParameter(cmd, "visable", DbType.String, strvisable);

        // The procedure returns the tour folder path here, up to 100 characters; an empty value is
        // treated as a project that was not created.
        db.AddOutParameter(cmd, "chrReturn", DbType.String, 100);

        try
        {
            db.ExecuteNonQuery(cmd);
            string returnpath = db.GetParameterValue(cmd, "chrReturn").ToString();
            if (!string.IsNullOrEmpty(returnpath))
            {
                string Save = OperatePanoGroup(returnpath, hiddenGroup.Value, strvisable, GroupName.Value);
                // OperatePanoGroup returns "1" on success, and otherwise an error message that is
                // shown as is.
                if (Save == "1") { JScript.Alert("保存成功"); JScript.GoHistory(-1); }
                else { JScript.Alert(Save); }
            }
            else { JScript.Alert("请验证项目是否创建"); }
        }
        catch (Exception m)
        {
            // Any failure, from the database or from the XML edit, shows its message and
            // redirects.
            JScript.AlertAndRedirect(m.Message, "CompanyPano.aspx");
        }
    }

    private static string OperatePanoGroup(string path, string Group, string visable,string html)
    {
        // For example, group "3" saved as visible sets keep="true" on layer btnBg3 and writes the
        // encoded name into the html attribute of txt3.
        string strkeep = visable == "1" ? "true" : "false";
        string fileAdd = OssHelper.MapPath(path + "vtour/tour.xml");
        if (!File.Exists(fileAdd))
        {
            return "文件不存在!";
        }
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.Load(fileAdd);
        FindLayer(xmlDoc, "btnBg" + Group).Attributes["keep"].Value = strkeep;
        FindLayer(xmlDoc, "txt" + Group).Attributes["html"].Value = System.Net.WebUtility.HtmlEncode(html);
        // The file is written locally first, then committed to OSS.
        xmlDoc.Save(fileAdd);

        //本地文件上传到oss
        OssHelper.CommitPhysicalPath(fileAdd);
        return "1";
    }

    private static XmlNode FindLayer(XmlDocument doc, string name)
    {
        // Scans every layer element in document order and returns the first one whose name
        // attribute matches, or null if none does.
        foreach (XmlNode node in doc.SelectNodes("//layer"))
        {
            XmlAttribute attr = node.Attributes["name"];
            if (attr != null && attr.Value == name) { return node; }
        }
        return null;
    }
}
