/*
 * On the first request only, sends visitors with no back-office staff name to LoginAdmin.aspx with
 * an alert, and exposes the staff number.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Utility;

public partial class Manager_EnterpriseInfoAdmin : System.Web.UI.Page
{
    public string staffNo;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks return here, so staffNo stays unset on them.
        if (IsPostBack) return;
        if (string.IsNullOrEmpty(UserInfo.StaffName_BS))
        {
            JScript.AlertAndRedirect("无后台操作权限!", "LoginAdmin.aspx");
        }

        this.staffNo = UserInfo.StaffNo_BS;
    }
}
