/*
 * Shows one construction site read-only by copying a single row's columns into the page's form
 * controls. Page_Load runs on every request, postbacks included. It passes the query-string id,
 * kept in the hidden field, and UserInfo.StaffNo to GetSite, then fills each field from the row.
 */
using Bussiness.ConstructionSiteHandle;
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Utility;

public partial class ConstructionSiteDetailedReadOnly : System.Web.UI.Page
{
    /// <summary>
    /// Assigned anew in every Page_Load, so no handle state carries between requests.
    /// </summary>
    ConstructionSiteDetailedHandle detailedHandle;
    protected void Page_Load(object sender, EventArgs e)
    {
        // The site id comes from the ID query value and is kept in the hidden StaffNo field.
        StaffNo.Value =Request.QueryString["ID"];

        detailedHandle = new ConstructionSiteDetailedHandle();
        // The signed-in account's site, filled the way ConstructionSiteDetailed loads it.
        DataRow row = detailedHandle.GetSite(StaffNo.Value, UserInfo.StaffNo);
        // With no matching row, every control keeps its markup value.
        if (row != null)
        {
            Title.Value = row["Title"].ToString();
            Region.Value = row["Region"].ToString();
            DetailedAddress.Value = row["DetailedAddress"].ToString();
            // "0" checks radio1 and "1" checks radio2; any other value leaves both unchecked.
            radio1.Checked = row["InformationType"].ToString() == "0";
            radio2.Checked = row["InformationType"].ToString() == "1";
            // SiteState maps the same way, onto radio3 and radio4.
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
        }
    }
}
