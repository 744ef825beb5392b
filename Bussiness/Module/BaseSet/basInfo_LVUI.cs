/*
 * Refills a DropDownList with info items from "basInfoGet": existing items are cleared first, then
 * a blank item with value "0" is placed at index 0.
 */
using System.Data;
using System.Web;
using System.Web.UI.WebControls;

namespace Bussiness.Module.BaseSet
{
    public partial class basInfo
    {
        public void GetDataDDL(DropDownList ddlName, string strSearch)
        {
            ddlName.Items.Clear();
            DataView dv = Bussiness.Public.Public.DisplayData("", strSearch, "basInfoGet").Tables[0].DefaultView;
            ddlName.DataSource = dv;
            ddlName.DataTextField = "InfoName";
            ddlName.DataValueField = "IDNo";
            ddlName.DataBind();
            ddlName.Items.Insert(0, new ListItem("", "0"));
        }
    }
}
