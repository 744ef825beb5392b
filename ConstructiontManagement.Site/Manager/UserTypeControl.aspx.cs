/*
 * Admin page that sends visitors without a back-office staff number to the login page, and exposes
 * two session-enabled page methods keyed by that staff number. One lists account types as JSON and
 * the other deletes one, each through a stored procedure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using Bussiness.Public;
using Utility;

public partial class Manager_UserTypeControl : System.Web.UI.Page
{
    /// <summary>
    /// Filled only on the first, non-postback load.
    /// </summary>
    public string staffNo;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip the permission check and leave staffNo unset.
        if (IsPostBack)
            return;

        if (string.IsNullOrEmpty(Utility.UserInfo.StaffNo_BS))
        {
            Utility.JScript.AlertAndRedirect("无后台操作权限!", "LoginAdmin.aspx");
        }

        staffNo = Utility.UserInfo.StaffNo_BS;
    }

    /// <summary>
    /// 账户类型列表
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static string UserTypeList()
    {
        AccessDB access = new AccessDB();
        SqlParameter[] param = new SqlParameter[] { new SqlParameter("@staffNo", System.Data.SqlDbType.Int) };
        param[0].Value = Utility.UserInfo.StaffNo_BS;
        // Only the first table of the procedure's result set is serialized.
        return access.GetDataSet("UserTypeALl_Admin", param).Tables[0].ToJson();
    }
    [WebMethod(EnableSession = true)]
    public static string DelUserType(string unsubscribe)
    {
        try
        {
            AccessDB access = new AccessDB();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@staffNo", System.Data.SqlDbType.Int);
            param[1] = new SqlParameter("@userType", System.Data.SqlDbType.Int);

            param[0].Value = Utility.UserInfo.StaffNo_BS;
            param[1].Value = unsubscribe;
            if (access.ExecuteProcedure("deleteUserType_Admin", param))
            {
                // The caller gets "1" on success, but a text message on failure or exception, so
                // it must compare against "1" exactly.
                return "1";
            }
            else
            {
                return "删除失败";
            }
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
    }

}
