/*
 * On first load, sends users with no staff number to the login page with an alert.
 */
using System;
using System.Web.UI;

using System.Data.SqlClient;

public partial class UploadFile : System.Web.UI.Page
{
    public SqlConnection conn;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip this check.
        if (!IsPostBack && string.IsNullOrEmpty(Utility.UserInfo.StaffNo))
        {
            Utility.JScript.AlertAndRedirect("请先登录!", "LoginNew.aspx");
            return;
        }
    }
}
