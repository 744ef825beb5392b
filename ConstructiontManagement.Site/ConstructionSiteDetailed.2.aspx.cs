/*
 * Loads one decoration-information record, chosen by the ID query-string value, into the page's
 * HTML controls when the page loads. It builds SQL text from the ID, reads the first matching row
 * through a DBHelper reader and copies each column's string into the control of the same name,
 * with two flag columns mapped onto radio-button pairs. A second query then reads file rows for
 * the same owner ID, and both readers and the helper are closed. Without an ID nothing is queried
 * and the controls keep their markup defaults.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;


public partial class ConstructionSiteDetailed : System.Web.UI.Page
{
    /// <summary>
    /// Raw ID exactly as received from the query string; null when the parameter is absent.
    /// </summary>
    public string m_strID;
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            m_strID = Request.QueryString["ID"];
            if (m_strID != null)
            {
                // Doubles each single quote so the value stays inside the quoted SQL literals
                // below, e.g. a'b becomes a''b.
                string strID = m_strID.Replace("'", "''");
                NordaRa.db.DBHelper m_DBHelper = new NordaRa.db.DBHelper();
                // The top 1 clause means at most one row is read.
                string strSql = "select top 1 Title,InformationType,SiteState,Region,DetailedAddress,RoomType1,RoomType2,RoomType3,ArchitectureAcreage,RenovationTotalPrice,DecorationStyle,DecorationMethod,DocNo,BuildingInformation,Contacts,ContactNumber,HouseDescription from Eleven_DecorationInformation where ID='" + strID + "'";
                System.Data.SqlClient.SqlDataReader drS = m_DBHelper.ExecuteReader(strSql);
                // When no row matches, every control keeps its default value.
                if (drS.Read())
                {
                    Title.Value = drS["Title"].ToString();
                    // Only the exact string "0" checks radio1; any other value, including NULL,
                    // checks radio2.
                    if (drS["InformationType"].ToString() == "0")
                    {
                        radio1.Checked = true;
                    }
                    else
                    {
                        radio2.Checked = true;
                    }
                    // Same rule for site state: "0" checks radio3, anything else radio4.
                    if (drS["SiteState"].ToString() == "0")
                    {
                        radio3.Checked = true;
                    }
                    else
                    {
                        radio4.Checked = true;
                    }
                    Region.Value = drS["Region"].ToString();
                    DetailedAddress.Value = drS["DetailedAddress"].ToString();
                    // RoomType1 to RoomType3, DecorationStyle and DecorationMethod are select
                    // lists, so Value picks an option rather than holding free text.
                    RoomType1.Value = drS["RoomType1"].ToString();
                    RoomType2.Value = drS["RoomType2"].ToString();
                    RoomType3.Value = drS["RoomType3"].ToString();
                    ArchitectureAcreage.Value = drS["ArchitectureAcreage"].ToString();
                    RenovationTotalPrice.Value = drS["RenovationTotalPrice"].ToString();
                    DecorationStyle.Value = drS["DecorationStyle"].ToString();
                    DecorationMethod.Value = drS["DecorationMethod"].ToString();
                    DocNo.Value = drS["DocNo"].ToString();
                    BuildingInformation.Value = drS["BuildingInformation"].ToString();
                    Contacts.Value = drS["Contacts"].ToString();
                    ContactNumber.Value = drS["ContactNumber"].ToString();
                    HouseDescription.Value = drS["HouseDescription"].ToString();
                }
                drS.Close();
                // The ten newest file rows for this record, ordered by descending ID.
                strSql = "select top 10 Files from Eleven_DecorationInformationFiles where OwnerID='" + strID + "' order by ID desc";
                SqlDataReader drFiles = m_DBHelper.ExecuteReader(strSql);
                if (drFiles.Read())
                {
                }
                drFiles.Close();
                // The helper is closed only after both readers are closed.
                m_DBHelper.Close();
            }
        }
        catch (Exception ex)
        {
            throw;
        }
    }

}
