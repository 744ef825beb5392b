/*
 * Lets a logged-in staff member rename one of six panorama button groups for a project and show or
 * hide it. On first load, the group number and project ID come from the query string, the chosen
 * group's button is highlighted, and all six names plus that group's visibility are read from a
 * stored procedure. The group and project ID are kept in hidden fields so the save postback can
 * read them. Saving calls another stored procedure, which returns a folder path. The code then
 * edits that folder's vtour/tour.xml so the group's background and text layers match, and commits
 * the file.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml;
using Microsoft.Practices.EnterpriseLibrary.Data;

public class PanoGroup_GD : Page, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlInputHidden hiddenGroup;
    protected HtmlInputButton btn1;
    protected HtmlInputButton btn2;
    protected HtmlInputButton btn3;
    protected HtmlInputButton btn4;
    protected HtmlInputButton btn5;
    protected HtmlInputHidden hiddenID;
    protected HtmlInputButton btn6;
    protected HtmlInputCheckBox Checkbox;
    protected HtmlGenericControl div1;
    protected HtmlInputText GroupName;
    protected Button btn_save;
    protected HtmlForm form1;

    /// <summary>
    /// Set only during the first load and not restored on postback, which is why the save handler
    /// reads hiddenGroup instead.
    /// </summary>
    public string group;
    public string projectID;

    protected void Page_Load(object sender, EventArgs e)
    {
        // On postback the form controls carry their own values, so the load and highlight steps
        // are skipped.
        if (IsPostBack)
        {
            return;
        }
        if (string.IsNullOrEmpty(Utility.UserInfo.StaffNo))
        {
            Utility.JScript.AlertAndRedirect("请先登录！", "LoginNew.aspx");
            return;
        }
        if (!string.IsNullOrEmpty(Request["Group"]))
        {
            group = Request["Group"].ToString();
        }
        else
        {
            // A missing Group parameter falls back to group 1.
            group = "1";
        }
        projectID = Utility.Extensions.ToStr(Request["ID"]);
        // Only "1" to "6" are accepted; any other value alerts, goes back one history step and
        // returns before the database is queried.
        switch (group)
        {
            case "1":
                btn1.Attributes["class"] = "layui-btn layui-btn-sm layui-btn-danger";
                break;
            case "2":
                btn2.Attributes["class"] = "layui-btn layui-btn-sm layui-btn-danger";
                break;
            case "3":
                btn3.Attributes["class"] = "layui-btn layui-btn-sm layui-btn-danger";
                break;
            case "4":
                btn4.Attributes["class"] = "layui-btn layui-btn-sm layui-btn-danger";
                break;
            case "5":
                btn5.Attributes["class"] = "layui-btn layui-btn-sm layui-btn-danger";
                break;
            case "6":
                btn6.Attributes["class"] = "layui-btn layui-btn-sm layui-btn-danger";
                break;
            default:
                Utility.JScript.Alert("无此分组");
                Utility.JScript.GoHistory(-1);
                return;
        }
        // Must run after group and projectID are set, because LoginBang builds its column names
        // from group.
        LoginBang();
        hiddenGroup.Value = group;
        hiddenID.Value = projectID;
    }

    private void LoginBang()
    {
        Bussiness.Public.AccessDB accessDB = new Bussiness.Public.AccessDB();
        SqlParameter[] parameters = new SqlParameter[]
        {
            new SqlParameter("@staffNo", SqlDbType.Int),
            new SqlParameter("@projectID", SqlDbType.Int)
        };
        parameters[0].Value = Utility.UserInfo.StaffNo;
        parameters[1].Value = projectID;
        DataSet dataSet = accessDB.GetDataSet("getConstructionSiteGroupinfo", parameters);
        // A missing table or an empty result is treated as a wrong project number and redirects
        // away.
        if (dataSet.Tables.Count == 0 || dataSet.Tables[0].Rows.Count == 0)
        {
            Utility.JScript.AlertAndRedirect("项目编号有误", "CompanyPano.aspx");
            return;
        }
        DataRow row = dataSet.Tables[0].Rows[0];
        // For group "3" these become Group3 and Visable3; a visibility value of "1" checks the
        // box.
        string groupColumn = "Group" + group;
        string visableColumn = "Visable" + group;
        Checkbox.Checked = Utility.Extensions.ToStr(row[visableColumn]) == "1";
        GroupName.Value = Utility.Extensions.ToStr(row[groupColumn]);
        // All six captions are filled whichever group is selected, so every button shows its
        // current name.
        btn1.Value = Utility.Extensions.ToStr(row["Group1"]);
        btn2.Value = Utility.Extensions.ToStr(row["Group2"]);
        btn3.Value = Utility.Extensions.ToStr(row["Group3"]);
        btn4.Value = Utility.Extensions.ToStr(row["Group4"]);
        btn5.Value = Utility.Extensions.ToStr(row["Group5"]);
        btn6.Value = Utility.Extensions.ToStr(row["Group6"]);
    }

    protected void Btn_save_Click(object sender, EventArgs e)
    {
        // The hidden field is posted back from the browser, so it is checked against 1–6 again
        // before it reaches the procedure and the XPath.
        if (!IsKnownGroup(hiddenGroup.Value))
        {
            Utility.JScript.Alert("无此分组");
            return;
        }
        string visable = Checkbox.Checked ? "1" : "0";
        Database db = DatabaseFactory.CreateDatabase("BusinessDb");
        DbCommand command = db.GetStoredProcCommand("updateConstructionSiteGroupinfo");
        db.AddInParameter(command, "staffNo", DbType.String, Utility.UserInfo.StaffNo);
        db.AddInParameter(command, "projectID", DbType.String, hiddenID.Value);
        db.AddInParameter(command, "group", DbType.String, hiddenGroup.Value);
        db.AddInParameter(command, "groupName", DbType.String, GroupName.Value);
        db.AddInParameter(command, "visable", DbType.String, visable);
        // Receives the tour's base folder path, up to 100 characters; an empty value is reported
        // as a project that may not have been created.
        db.AddOutParameter(command, "chrReturn", DbType.String, 100);
        try
        {
            db.ExecuteNonQuery(command);
            string path = db.GetParameterValue(command, "chrReturn").ToString();
            if (!string.IsNullOrEmpty(path))
            {
                string result = OperatePanoGroup(path, hiddenGroup.Value, visable, GroupName.Value);
                // OperatePanoGroup returns "1" on success and message text otherwise, so any other
                // result is shown as-is.
                if (result == "1")
                {
                    Utility.JScript.Alert("保存成功");
                    Utility.JScript.GoHistory(-1);
                }
                else
                {
                    Utility.JScript.Alert(result);
                }
            }
            else
            {
                Utility.JScript.Alert("请验证项目是否创建");
            }
        }
        catch (Exception ex)
        {
            Utility.JScript.Alert(ex.Message);
            Utility.JScript.GoHistory(-1);
        }
    }

    private static bool IsKnownGroup(string value)
    {
        switch (value)
        {
            case "1":
            case "2":
            case "3":
            case "4":
            case "5":
            case "6":
                return true;
            default:
                return false;
        }
    }

    private static string OperatePanoGroup(string path, string Group, string visable, string html)
    {
        // Group is spliced into the XPath expressions below, so it is limited to 1–6 here as well.
        if (!IsKnownGroup(Group))
        {
            return "无此分组";
        }
        // Visibility "1" becomes keep="true"; anything else becomes "false".
        string keep = visable == "1" ? "true" : "false";
        // The file name is appended directly, so the returned path must already end with a
        // separator.
        string xmlPath = Utility.OssHelper.MapPath(path + "vtour/tour.xml");
        if (!File.Exists(xmlPath))
        {
            return "文件不存在!";
        }
        XmlDocument document = new XmlDocument();
        // A null resolver stops Load from fetching external DTDs or entities.
        document.XmlResolver = null;
        document.Load(xmlPath);
        // For group 2 this sets keep on layer btnBg2 and html on layer txt2; a missing node throws
        // and is caught by the caller.
        document.SelectSingleNode("//layer[@name='btnBg" + Group + "']").Attributes["keep"].Value = keep;
        // The name is HTML-encoded before it is stored, so markup typed into the name is kept as
        // literal text.
        document.SelectSingleNode("//layer[@name='txt" + Group + "']").Attributes["html"].Value = System.Web.HttpUtility.HtmlEncode(html);
        document.Save(xmlPath);
        // The commit runs after Save so that it sees the updated file.
        Utility.OssHelper.CommitPhysicalPath(xmlPath);
        return "1";
    }
}
