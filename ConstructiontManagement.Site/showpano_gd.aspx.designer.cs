//------------------------------------------------------------------------------
// Control fields of ShowPano.aspx and ShowPano_GD.aspx (the designer file was not in the repo;
// the generated classes set these).
//------------------------------------------------------------------------------

public partial class ShowPano
{
    protected global::System.Web.UI.HtmlControls.HtmlMeta shareMetaDescription;
    protected global::System.Web.UI.HtmlControls.HtmlMeta shareOgTitle;
    protected global::System.Web.UI.HtmlControls.HtmlMeta shareOgDescription;
    protected global::System.Web.UI.HtmlControls.HtmlMeta shareOgImage;
    protected global::System.Web.UI.HtmlControls.HtmlMeta shareOgUrl;
    protected global::System.Web.UI.HtmlControls.HtmlMeta shareOgSiteName;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl mar;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden groupTxt;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden panoID;
    protected global::System.Web.UI.HtmlControls.HtmlImage webAddress;
    protected global::System.Web.UI.HtmlControls.HtmlImage type;
    protected global::System.Web.UI.HtmlControls.HtmlImage phone;
    protected global::System.Web.UI.HtmlControls.HtmlImage bgm;
    protected global::System.Web.UI.WebControls.Image typeImg;
}
