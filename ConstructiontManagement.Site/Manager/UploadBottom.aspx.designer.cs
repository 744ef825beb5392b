//------------------------------------------------------------------------------
// Control fields of UploadBottom.aspx (the designer file was not in the repo).
//------------------------------------------------------------------------------

public partial class Manager_UploadBottom
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden staffNo;
}
