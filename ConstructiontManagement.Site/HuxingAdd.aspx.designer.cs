//------------------------------------------------------------------------------
// Control fields of HuxingAdd.aspx (the designer file was not in the repo).
//------------------------------------------------------------------------------

public partial class HuxingAdd
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
    protected global::System.Web.UI.WebControls.Image logoImg;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden groupTxt;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden panoID;
    protected global::System.Web.UI.WebControls.Button btn_save;
}
