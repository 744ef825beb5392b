/*
 * Builds a panorama image path from the imgUrl query value into a public field, and shows an alert
 * on first load when none is given.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Utility;

public partial class panoramaInfo : System.Web.UI.Page
{
    public string imgUrl = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // The field belongs to this request's page instance and starts empty here.
        imgUrl = "";
        if(!StringUtil.IsBlank(Request.QueryString["imgUrl"]))
        {
            // A blank or missing value leaves the path empty; otherwise the trimmed value "a.jpg"
            // becomes "../uploadFile/a.jpg".
            imgUrl = "../uploadFile/"+Request.QueryString["imgUrl"].ToString().Trim();
        }
        // Postbacks without the parameter raise no alert.
        if (!IsPostBack)
        {
            if (string.IsNullOrEmpty(imgUrl))
            {
                JScript.Alert("未传入全景图地址");
            }
        }
    }
}
