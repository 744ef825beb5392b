/*
 * Loads one construction-site record, chosen by the ID in the query string, into the page's form
 * controls so it can be viewed in detail. Page_Load reads the ID on every request, but fetches the
 * row from MyConstructionSite and fills the fields only on the first load. The query runs through
 * Public.GetSQLDataSet.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using Bussiness;
using Utility;
using Bussiness.Public;

/// <summary>
/// Code-behind whose protected controls are bound by name to the elements in the page markup.
/// </summary>
public class ConstructionSiteDetailed : System.Web.UI.Page
{
    protected HtmlInputHidden StaffNo;
    protected HtmlInputText Title;
    /// <summary>
    /// radio1 and radio2 show InformationType values "0" and "1".
    /// </summary>
    protected HtmlInputRadioButton radio1;
    protected HtmlInputRadioButton radio2;
    /// <summary>
    /// radio3 and radio4 show SiteState values "0" and "1".
    /// </summary>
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

    /// <summary>
    /// This stays empty when the query string has no ID, and the lookup then searches for ID=''.
    /// </summary>
    protected string m_strID = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!StringUtil.IsBlank(Request.QueryString["ID"]))
        {
            m_strID = Request.QueryString["ID"];
        }

        // On a postback the controls keep the values the user posted, and the stored record does
        // not overwrite them.
        if (!this.IsPostBack)
        {
            LoginSelectID();
        }
    }

    private void LoginSelectID()
    {
        // Each single quote in the ID is doubled, so O'Brien becomes 'O''Brien' and stays inside
        // one SQL literal.
        DataSet sql = Public.GetSQLDataSet("SELECT * FROM  MyConstructionSite WHERE ID='" + m_strID.Replace("'", "''") + "'");
        // With no matching row, every control keeps its markup default.
        if (sql.Tables[0].Rows.Count > 0)
        {
            // Every row writes to the same controls, so if two rows match, the second row's values
            // are the ones shown.
            for (int i = 0; i < sql.Tables[0].Rows.Count; i++)
            {
                Title.Value = sql.Tables[0].Rows[i]["Title"].ToString();                    
                Region.Value = sql.Tables[0].Rows[i]["Region"].ToString();//区域
                DetailedAddress.Value = sql.Tables[0].Rows[i]["DetailedAddress"].ToString();
                // Any other stored value leaves both radios unchecked.
                if (sql.Tables[0].Rows[i]["InformationType"].ToString() == "0")
                {
                    radio1.Checked = true;
                }
                if (sql.Tables[0].Rows[i]["InformationType"].ToString() == "1")
                {
                    radio2.Checked = true;
                }
                if (sql.Tables[0].Rows[i]["SiteState"].ToString() == "0")
                {
                    radio3.Checked = true;
                }
                if (sql.Tables[0].Rows[i]["SiteState"].ToString() == "1")
                {
                    radio4.Checked = true;
                }
                RoomType1.Value = sql.Tables[0].Rows[i]["RoomType1"].ToString();//类型
                RoomType2.Value = sql.Tables[0].Rows[i]["RoomType2"].ToString();//类型
                RoomType3.Value = sql.Tables[0].Rows[i]["RoomType3"].ToString();//类型
                ArchitectureAcreage.Value = sql.Tables[0].Rows[i]["ArchitectureAcreage"].ToString();
                RenovationTotalPrice.Value = sql.Tables[0].Rows[i]["RenovationTotalPrice"].ToString();
                DecorationStyle.Value = sql.Tables[0].Rows[i]["DecorationStyle"].ToString();//类型
                DecorationMethod.Value = sql.Tables[0].Rows[i]["DecorationMethod"].ToString();//类型
                BuildingInformation.Value = sql.Tables[0].Rows[i]["BuildingInformation"].ToString();
                Contacts.Value = sql.Tables[0].Rows[i]["Contacts"].ToString();
                ContactNumber.Value = sql.Tables[0].Rows[i]["ContactNumber"].ToString();
                HouseDescription.Value = sql.Tables[0].Rows[i]["HouseDescription"].ToString();
                DocNo.Value = sql.Tables[0].Rows[i]["DocNo"].ToString();
            }
        }
    }
}
