//------------------------------------------------------------------------------
// Control fields of uploadFile_Piping.aspx (the designer file was not in the repo).
//------------------------------------------------------------------------------

public partial class ConsForm_uploadFile_Piping
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlSelect SourceGroup;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden panoID;
}
