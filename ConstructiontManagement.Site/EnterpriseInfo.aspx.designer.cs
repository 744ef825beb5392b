//------------------------------------------------------------------------------
// Control fields of EnterpriseInfo.aspx (the designer file was not in the repo).
//------------------------------------------------------------------------------

public partial class EnterpriseInfo
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlInputText companyName;
    protected global::System.Web.UI.HtmlControls.HtmlInputText linkMan;
    protected global::System.Web.UI.HtmlControls.HtmlInputText linkNum;
    protected global::System.Web.UI.HtmlControls.HtmlInputText companyAddress1;
    protected global::System.Web.UI.HtmlControls.HtmlInputText companyAddress2;
    protected global::System.Web.UI.HtmlControls.HtmlInputText companyWeb;
    protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
    protected global::System.Web.UI.WebControls.Image logoImg;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden imgFile;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden isUseLinkUrl;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl iconD;
    protected global::System.Web.UI.HtmlControls.HtmlTextArea companyProfile;
    protected global::System.Web.UI.WebControls.Button btn_sub;
}
