/*
 * Loads the page only for a user with a staff number, otherwise alerting and going back; any ID
 * query value goes into staffNo.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Utility;

public partial class Manager_UploadBottom : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(UserInfo.StaffNo_BS))
        {
            JScript.Alert("请重新登陆");
            JScript.GoHistory(-1);
            return;
        }
        if (!StringUtil.IsBlank(Request.QueryString["ID"]))
        {
            id = Request.QueryString["ID"];
        }
        // Without an ID query value, staffNo gets the empty default.
        this.staffNo.Value = id;     
    }
    protected string id = "";

}
