//------------------------------------------------------------------------------
// Control fields of PwdAdmin.aspx (the designer file was not in the repo).
//------------------------------------------------------------------------------

public partial class Manager_PwdAdmin
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlInputPassword pwd1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden staffNo;
    protected global::System.Web.UI.HtmlControls.HtmlInputPassword pwd2;
}
