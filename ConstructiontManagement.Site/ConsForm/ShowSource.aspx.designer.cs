//------------------------------------------------------------------------------
// Control fields of ShowSource.aspx (the designer file was not in the repo).
//------------------------------------------------------------------------------

public partial class ConsForm_ShowSource
{
    protected global::System.Web.UI.HtmlControls.HtmlMeta shareMetaDescription;
    protected global::System.Web.UI.HtmlControls.HtmlMeta shareOgTitle;
    protected global::System.Web.UI.HtmlControls.HtmlMeta shareOgDescription;
    protected global::System.Web.UI.HtmlControls.HtmlMeta shareOgImage;
    protected global::System.Web.UI.HtmlControls.HtmlMeta shareOgUrl;
    protected global::System.Web.UI.HtmlControls.HtmlMeta shareOgSiteName;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl mar;
    protected global::System.Web.UI.HtmlControls.HtmlImage imgBack;
}
