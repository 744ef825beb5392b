using Bussiness.ConstructionSiteHandle;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Utility;

public partial class ConstructionSiteDetailedReadOnly : System.Web.UI.Page
{
    ConstructionSiteDetailedHandle detailedHandle;
    protected void Page_Load(object sender, EventArgs e)
    {
        // The site id comes only from the UpSiteID query value and is kept in the hidden StaffNo
        // field; nothing here validates it.
        StaffNo.Value =Request.QueryString["UpSiteID"];

        detailedHandle = new ConstructionSiteDetailedHandle();
        



        // Title shows the site id read back from StaffNo, so this must stay after line 20.
        Title.Value = StaffNo.Value;
    }
}
