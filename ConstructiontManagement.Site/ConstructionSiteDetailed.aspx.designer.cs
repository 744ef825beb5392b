using System.Web.UI.HtmlControls;


public partial class ConstructionSiteDetailed
{
    protected HtmlForm form1;

    protected HtmlInputHidden StaffNo;

    protected new HtmlInputText Title;

    protected HtmlInputRadioButton radio1;

    protected HtmlInputRadioButton radio2;

    protected HtmlInputRadioButton radio3;

    protected HtmlInputRadioButton radio4;

    protected HtmlInputText Region;

    protected HtmlInputText DetailedAddress;

    protected HtmlSelect RoomType1;

    protected HtmlSelect RoomType2;

    protected HtmlSelect RoomType3;

    protected HtmlInputText ArchitectureAcreage;

    protected HtmlInputText DocNo;

    protected HtmlInputText RenovationTotalPrice;

    protected HtmlSelect DecorationStyle;

    protected HtmlSelect DecorationMethod;

    protected HtmlInputText BuildingInformation;

    protected HtmlInputText Contacts;

    protected HtmlInputText ContactNumber;

    protected HtmlTextArea HouseDescription;
}
