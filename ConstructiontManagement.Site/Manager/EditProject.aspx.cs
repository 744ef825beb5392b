/*
 * Page_Load sends anyone with no admin name in UserInfo to LoginAdmin.aspx and stops there. Only
 * otherwise does it run the inherited ConstructionSiteDetailed page load.
 */
using System;
using Utility;

/// <summary>
/// 后台编辑工地项目:ConstructionSiteDetailed 的后台版(同样的控件与读取),保存走 MyConstructionSiteSave.ashx SiteSaveUpdate
/// </summary>
public partial class Manager_EditProject : ConstructionSiteDetailed, System.Web.SessionState.IRequiresSessionState
{
    protected new void Page_Load(object sender, EventArgs e)
    {
        if (String.IsNullOrEmpty(UserInfo.StaffName_BS))
        {
            JScript.AlertAndRedirect("无后台操作权限!", "LoginAdmin.aspx");
            return;
        }
        base.Page_Load(sender, e);
    }
}
