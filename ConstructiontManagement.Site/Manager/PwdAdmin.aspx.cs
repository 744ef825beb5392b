/*
 * Lets a logged-in user change a staff member's password: Page_Load puts the query-string ID into
 * the staffNo field, and the session-enabled web method saves an XML record built from the new
 * password and staff number.
 */
using System;
using System.Security;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;

public partial class Manager_PwdAdmin : System.Web.UI.Page, IRequiresSessionState
{
    protected string id = "";
    protected void Page_Load(object sender, EventArgs e)
    {

        // With no staff number in the session, the user is alerted and sent back one page, and the
        // ID is not read.
        if (string.IsNullOrEmpty(Utility.UserInfo.StaffNo_BS))
        {
            Utility.JScript.Alert("请重新登陆");
            Utility.JScript.GoHistory(-1);
            return;
        }
        if (!Utility.StringUtil.IsBlank(Request.QueryString["ID"]))
        {
            id = Request.QueryString["ID"];
        }
        staffNo.Value = id;
    }
    #region 更改密码
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static string UpdateAccountPwd(string pwd, string staffno)
    {
        // An empty string tells the caller nothing was saved.
        if (string.IsNullOrEmpty(Utility.UserInfo.StaffNo_BS))
            return string.Empty;

        string md5String = Bussiness.Public.Cookies.PassWordMd5(pwd);
        // SecurityElement.Escape keeps quotes or angle brackets in the staff number from breaking
        // the XML attribute.
        return Bussiness.Public.Public.SaveDataXML("<root><basstaff  StaffNo='" + SecurityElement.Escape(staffno) + "' Flag='2' Password='" + md5String + "'></basstaff></root>", "BasstaffupdatePartial");


    }
    #endregion
}
