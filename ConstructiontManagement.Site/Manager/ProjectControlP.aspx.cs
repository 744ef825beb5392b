/*
 * Checks back-office access on first load and keeps the staff number; a session-enabled web method
 * runs an admin stored procedure for that staff number and returns its results as JSON.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Utility;

public partial class Manager_ProjectControlP : System.Web.UI.Page
{
    public string staffNo;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip the access check, so staffNo stays null on them.
        if (IsPostBack)
        {
            return;
        }
        if (string.IsNullOrEmpty(Utility.UserInfo.StaffName_BS))
        {
            Utility.JScript.AlertAndRedirect("无后台操作权限!", "LoginAdmin.aspx");
        }
        staffNo = Utility.UserInfo.StaffNo_BS;

    }

    /// <summary>
    /// 管道图报单列表(管理员)
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static string SGBDList()
    {
        Database db = DatabaseFactory.CreateDatabase("BusinessDb");
        DbCommand oCmd = db.GetStoredProcCommand("selectSGBD_Admin");
        db.AddInParameter(oCmd, "staffNo", DbType.String, Utility.UserInfo.StaffNo_BS);
        // Only the first result table is returned.
        return db.ExecuteDataSet(oCmd).Tables[0].ToJson();
    }
}
