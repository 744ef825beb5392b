using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public class Manager_UploadLogo : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlInputHidden panoID;
    protected System.Web.UI.HtmlControls.HtmlInputHidden staffNo;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected string id = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // Without a staff number in the session, an alert is shown, the browser goes back one
        // page, and loading returns before the query string is read.
        if (string.IsNullOrEmpty(Utility.UserInfo.StaffNo_BS)) { Utility.JScript.Alert("请重新登陆"); Utility.JScript.GoHistory(-1); return; }
        if (!Utility.StringUtil.IsBlank(Request.QueryString["ID"]))
        {
            id = Request.QueryString["ID"];
        }
        // A blank ID leaves id at its empty default, so staffNo then holds an empty string.
        staffNo.Value = id;
    }
}
