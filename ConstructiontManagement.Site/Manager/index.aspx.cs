/*
 * Checks on every load of the manager index page that the current user info carries a staff name.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Maneger_index : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // A null or empty StaffName_BS sends the request to LoginAdmin.aspx with a no-permission
        // alert.
        if (string.IsNullOrEmpty(Utility.UserInfo.StaffName_BS))
        {
            Utility.JScript.AlertAndRedirect("无权限!", "LoginAdmin.aspx");
            return;
        }
    }
}
