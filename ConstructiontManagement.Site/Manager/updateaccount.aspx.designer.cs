//------------------------------------------------------------------------------
// Control fields of UpdateAccount.aspx (the designer file was not in the repo; the generated class
// sets these).
//------------------------------------------------------------------------------

public partial class Maneger_UpdateAccount
{
    protected global::System.Web.UI.HtmlControls.HtmlInputText userNo;
    protected global::System.Web.UI.HtmlControls.HtmlInputText Name;
    protected global::System.Web.UI.HtmlControls.HtmlInputText Phone;
    protected global::System.Web.UI.HtmlControls.HtmlSelect userType;
    protected global::System.Web.UI.HtmlControls.HtmlInputText beginDate;
    protected global::System.Web.UI.HtmlControls.HtmlInputText endDate;
    protected global::System.Web.UI.HtmlControls.HtmlInputText fAccount;
    protected global::System.Web.UI.HtmlControls.HtmlInputText YzmI;
    protected global::System.Web.UI.HtmlControls.HtmlInputText Dxm;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
