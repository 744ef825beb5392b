//------------------------------------------------------------------------------
// Control fields of PanoBGMS_GD.aspx (the designer file was not in the repo).
//------------------------------------------------------------------------------

public partial class PanoBGMS_GD
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden panoID;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox IFBgm;
    protected global::System.Web.UI.HtmlControls.HtmlSelect BgmDropList;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btn_save;
}
