using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Manager_ProjectControlP : System.Web.UI.Page
{
    /// <summary>
    /// Filled only on first load, for the page markup to read.
    /// </summary>
    public string staffNo;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks return here, so the sign-in check is skipped and staffNo stays null.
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
}
