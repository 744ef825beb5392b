//------------------------------------------------------------------------------
// Control fields of ConstructionSiteDetailedReadOnly.aspx (the designer file was not in the repo).
//------------------------------------------------------------------------------

public partial class ConstructionSiteDetailedReadOnly
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden StaffNo;
    protected global::System.Web.UI.HtmlControls.HtmlInputText Title;
    protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton radio1;
    protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton radio2;
    protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton radio3;
    protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton radio4;
    protected global::System.Web.UI.HtmlControls.HtmlInputText Region;
    protected global::System.Web.UI.HtmlControls.HtmlInputText DetailedAddress;
    protected global::System.Web.UI.HtmlControls.HtmlSelect RoomType1;
    protected global::System.Web.UI.HtmlControls.HtmlSelect RoomType2;
    protected global::System.Web.UI.HtmlControls.HtmlSelect RoomType3;
    protected global::System.Web.UI.HtmlControls.HtmlInputText ArchitectureAcreage;
    protected global::System.Web.UI.HtmlControls.HtmlInputText RenovationTotalPrice;
    protected global::System.Web.UI.HtmlControls.HtmlSelect DecorationStyle;
    protected global::System.Web.UI.HtmlControls.HtmlSelect DecorationMethod;
    protected global::System.Web.UI.HtmlControls.HtmlInputText BuildingInformation;
    protected global::System.Web.UI.HtmlControls.HtmlInputText Contacts;
    protected global::System.Web.UI.HtmlControls.HtmlInputText ContactNumber;
    protected global::System.Web.UI.HtmlControls.HtmlTextArea HouseDescription;
}
