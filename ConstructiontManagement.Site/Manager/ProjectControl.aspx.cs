/*
 * Fresh requests without a back-office staff name get an alert and a redirect to the admin login,
 * otherwise staffNo is stored; GetProjects runs a stored procedure with the session's staff number
 * and the caller's keyword and returns the first result table as JSON.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Web.Services;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Utility;

public partial class Manager_ProjectControl : System.Web.UI.Page
{
        public string staffNo;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip the login check and leave staffNo null.
        if (IsPostBack)
        {
            return;
        }
        if (string.IsNullOrEmpty(UserInfo.StaffName_BS))
        {
            JScript.AlertAndRedirect("无后台操作权限!", "LoginAdmin.aspx");
        }
        staffNo = UserInfo.StaffNo_BS;
        
    }

    /// <summary>
    /// 项目列表(工地与公司全景),按标题/工单号/账户/手机号关键字查询
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static string GetProjects(string keyWord)
    {
        Database db = DatabaseFactory.CreateDatabase("BusinessDb");
        DbCommand cmd = db.GetStoredProcCommand("selectProject_Admin");
        // The staff number comes from the session, not from the client's arguments.
        db.AddInParameter(cmd, "staffNo", DbType.String, UserInfo.StaffNo_BS);
        db.AddInParameter(cmd, "keyWord", DbType.String, keyWord);
        // Only the first result table is serialized; any further tables are dropped.
        return db.ExecuteDataSet(cmd).Tables[0].ToJson();
    }
}
