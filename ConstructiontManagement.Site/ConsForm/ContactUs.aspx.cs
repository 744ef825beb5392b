using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class ConsForm_ContactUs : System.Web.UI.Page
{
    /// <summary>
    /// AutoEventWireup="true" binds this by name; the page renders only static markup.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
