/*
 * Page code-behind that adds no behavior of its own beyond the base Page class.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class ImgTitleAdd : System.Web.UI.Page
{
    /// <summary>
    /// Runs on each request, postbacks included, but does nothing, so the page renders only its
    /// markup.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        
        
    }
}
