using System;
using Utility;

public partial class Manager_ProjectControl : System.Web.UI.Page
{
        public string staffNo;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip the login check and leave staffNo null, though the markup embeds it in
        // grid URLs.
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
}
