/*
 * Serves a page for adding a user type, plus a static web method that the page's script calls to
 * save one. Both stop early when Utility.UserInfo.StaffNo_BS is empty. Otherwise the method wraps
 * its six strings as attributes of one XML element and passes that text to
 * Bussiness.Public.Public.SaveDataXML.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

public class Manager_AddUserType : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlInputText userNo;
    protected HtmlInputText typeName;
    protected HtmlInputText projectlimit;
    protected HtmlInputText childlimit;
    protected HtmlInputRadioButton radio1;
    protected HtmlInputRadioButton radio2;
    protected HtmlInputRadioButton radio3;
    protected HtmlInputRadioButton radio4;
    protected HtmlInputRadioButton radio5;
    protected HtmlInputRadioButton radio6;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks return before the login check, so the check runs only on the first request for
        // the page.
        if (IsPostBack)
            return;

        if (string.IsNullOrEmpty(Utility.UserInfo.StaffNo_BS))  
        {
            Utility.JScript.AlertAndRedirect("请重新登陆", "LoginAdmin.aspx");
            return;
        }
         
    }

    [System.Web.Services.WebMethod(EnableSession = true)]
    public static string AddUserType(string typeName, string projectlimit, string childlimit, string ifDownload,string ifTransfer,string ifChildAccount)
    {
        // The browser script shows any reply other than "1" as a message, so this empty string
        // produces an empty message.
        if (string.IsNullOrEmpty(Utility.UserInfo.StaffNo_BS))
            return string.Empty;

        //新增类型

        return Bussiness.Public.Public.SaveDataXML("<root><basUserType" + 
            "  typeName='" + System.Security.SecurityElement.Escape(typeName) + "' projectlimit='" + System.Security.SecurityElement.Escape(projectlimit) + "' childlimit='" + System.Security.SecurityElement.Escape(childlimit) + "' Flag='1' ifDownload='"+System.Security.SecurityElement.Escape(ifDownload)+"'" +
            " ifTransfer='"+System.Security.SecurityElement.Escape(ifTransfer)+"' ifChildAccount='"+System.Security.SecurityElement.Escape(ifChildAccount)+"'></basUserType></root>", "userTypeAdd_admin");
         
    }
}
