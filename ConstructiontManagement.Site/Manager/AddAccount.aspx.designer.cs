//------------------------------------------------------------------------------
// Control fields of AddAccount.aspx (the designer file was not in the repo).
//------------------------------------------------------------------------------

public partial class Manager_AddAccount
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlInputText Name;
    protected global::System.Web.UI.HtmlControls.HtmlInputText Phone;
    protected global::System.Web.UI.HtmlControls.HtmlInputPassword pwd;
    protected global::System.Web.UI.HtmlControls.HtmlSelect userType;
    protected global::System.Web.UI.HtmlControls.HtmlInputText beginDate;
    protected global::System.Web.UI.HtmlControls.HtmlInputText endDate;
    protected global::System.Web.UI.HtmlControls.HtmlInputText fAccount;
}
