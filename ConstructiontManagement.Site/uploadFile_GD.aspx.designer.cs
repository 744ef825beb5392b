//------------------------------------------------------------------------------
// Control fields of uploadFile_GD.aspx (the designer file was not in the repo).
//------------------------------------------------------------------------------

public partial class uploadFile_GD
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlSelect SourceGroup;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden panoID;
}
