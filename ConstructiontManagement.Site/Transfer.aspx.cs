/*
 * Checks on first load that a user is logged in and that the request carries a project ID, keeping
 * both in public fields. A static web method then runs the stored procedure transferGD and returns
 * its text result, or the exception message if the call fails.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Utility;
using System.Web.Services;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;
/// <summary>
///工地转发
/// </summary>
public class Transfer : System.Web.UI.Page
{
    protected HtmlForm form1;
    public string staffNo;
    public string projectID;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip every check, so staffNo and projectID stay unset on them.
        if (IsPostBack)
        {
            return;
        }
        if (!string.IsNullOrEmpty(Utility.UserInfo.StaffNo))
        {
            staffNo = Utility.UserInfo.StaffNo;
        }
        else
        {
            JScript.AlertAndRedirect("请先登录!", "LoginNew.aspx");
            return;
        }
        if (string.IsNullOrEmpty(Request["ID"].ToStr()))
        {
            JScript.Alert("未获取项目编号!");
            JScript.GoHistory(-1);
            return;
        }
        projectID = Request["ID"].ToStr();
    }
    [WebMethod(EnableSession = true)]
    public static string TransferGD(string staffNo,string projectID)
    {
        Microsoft.Practices.EnterpriseLibrary.Data.Database db = Microsoft.Practices.EnterpriseLibrary.Data.DatabaseFactory.CreateDatabase("BusinessDb");
        DbCommand dbCommand;
        dbCommand = db.GetStoredProcCommand("transferGD");
        // The logged-in session user is the source, while the staffNo argument is the target
        // staff.
        db.AddInParameter(dbCommand, "staffNo", DbType.String, UserInfo.StaffNo);
        db.AddInParameter(dbCommand, "targetStaff", DbType.String, staffNo);
        db.AddInParameter(dbCommand, "projectID", DbType.String, projectID);
        db.AddOutParameter(dbCommand, "chrReturn", DbType.String, 100);
        try
        {
            db.ExecuteNonQuery(dbCommand);
            // The procedure's output message, up to 100 characters, is the method's result.
            return db.GetParameterValue(dbCommand, "chrReturn").ToString();
        }
        catch (Exception ex)
        {
            // Errors come back as plain text, so callers get a string either way.
            return ex.Message;
        }
    }
}
