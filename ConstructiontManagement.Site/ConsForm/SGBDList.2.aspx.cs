/*
 * Page code that puts the cookie user name into a hidden field on load and offers web methods that
 * delete mx_CGXXCpa rows by one CID or by a comma-separated CID list.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Model.Code;
using Utility.Common;
using Bussiness;
using Model.SgbdOS;
using Model.CpaNo;
using Utility;
using System.Web.Services;

public partial class ConsForm_SGBDList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        StaffNo.Value = Common.GetCookieUserName();
    }
    [WebMethod]
    public static string SGBD_delID(string id)
    {
        return BaseClass.ExecuteSql("delete mx_CGXXCpa where  CID='" + SqlQuote(id) + "'");
    }
    [WebMethod]
    public static string SGBD_delIDs(string ids)
    {
        // Each id is quoted separately and joined with ',' so "a,b" yields a','b inside the IN
        // list; a null list becomes a single empty id.
        string idList = string.Join("','", (ids ?? "").Split(',').Select(s => SqlQuote(s)));
        return BaseClass.ExecuteSql("delete mx_CGXXCpa where  CID in ('" + idList + "')");
    }
    private static string SqlQuote(string value)
    {
        // Doubles each single quote so the value stays inside its SQL literal; null becomes empty.
        return (value ?? "").Replace("'", "''");
    }
}
