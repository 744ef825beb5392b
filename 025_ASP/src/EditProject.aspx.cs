using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Bussiness.Public;
using Utility;

/// <summary>
/// 后台编辑工地项目(ConstructionSiteDetailed 的后台版,保存走 MyConstructionSiteSave.ashx SiteSaveUpdate)
/// </summary>
public partial class Manager_EditProject : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlInputHidden StaffNo;
    protected HtmlInputText Title;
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
    protected HtmlForm form1;

    protected string m_strID = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (String.IsNullOrEmpty(UserInfo.StaffName_BS))
        {
            JScript.AlertAndRedirect("无后台操作权限!", "LoginAdmin.aspx");
            return;
        }
        if (!StringUtil.IsBlank(Request.QueryString["ID"]))
        {
            m_strID = Request.QueryString["ID"];
        }
        if (!this.IsPostBack)
        {
            LoginSelectID();
        }
    }

    private void LoginSelectID()
    {
        DataSet sql = Public.GetSQLDataSet("SELECT * FROM  MyConstructionSite WHERE ID='" + m_strID.Replace("'", "''") + "'");
        if (sql.Tables[0].Rows.Count == 0)
        {
            return;
        }
        DataRow row = sql.Tables[0].Rows[0];
        StaffNo.Value = row["StaffNo"].ToString();
        Title.Value = row["Title"].ToString();
        Region.Value = row["Region"].ToString();
        DetailedAddress.Value = row["DetailedAddress"].ToString();
        radio1.Checked = row["InformationType"].ToString() == "0";
        radio2.Checked = row["InformationType"].ToString() == "1";
        radio3.Checked = row["SiteState"].ToString() == "0";
        radio4.Checked = row["SiteState"].ToString() == "1";
        RoomType1.Value = row["RoomType1"].ToString();
        RoomType2.Value = row["RoomType2"].ToString();
        RoomType3.Value = row["RoomType3"].ToString();
        ArchitectureAcreage.Value = row["ArchitectureAcreage"].ToString();
        RenovationTotalPrice.Value = row["RenovationTotalPrice"].ToString();
        DecorationStyle.Value = row["DecorationStyle"].ToString();
        DecorationMethod.Value = row["DecorationMethod"].ToString();
        BuildingInformation.Value = row["BuildingInformation"].ToString();
        Contacts.Value = row["Contacts"].ToString();
        ContactNumber.Value = row["ContactNumber"].ToString();
        HouseDescription.Value = row["HouseDescription"].ToString();
        DocNo.Value = row["DocNo"].ToString();
    }
}
