/*
 * Lets only a logged-in user open the site edit page, and puts their staff number in a hidden form
 * field.
 */
using System;
using System.Web.UI;
using Utility;

/// <summary>
/// 我的工地-修改页
/// </summary>
public partial class MyConstructionSiteSave : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(Utility.UserInfo.StaffNo))
        {
            JScript.AlertAndRedirect("请先登录查看！", "LoginNew.aspx");
            // Stops here so the hidden field is never filled when no one is logged in.
            return;
        }
        StaffNo.Value = Utility.UserInfo.StaffNo;
    }
}
