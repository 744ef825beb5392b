//------------------------------------------------------------------------------
// Control fields of ShowSourceP.aspx (the designer file was not in the repo).
//------------------------------------------------------------------------------

public partial class ConsForm_ShowSourceP
{
    protected global::System.Web.UI.HtmlControls.HtmlMeta shareMetaDescription;
    protected global::System.Web.UI.HtmlControls.HtmlMeta shareOgTitle;
    protected global::System.Web.UI.HtmlControls.HtmlMeta shareOgDescription;
    protected global::System.Web.UI.HtmlControls.HtmlMeta shareOgImage;
    protected global::System.Web.UI.HtmlControls.HtmlMeta shareOgUrl;
    protected global::System.Web.UI.HtmlControls.HtmlMeta shareOgSiteName;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl Title;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl ShowSource;
}
