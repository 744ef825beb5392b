/*
 * Shows the images of one group for a site in a layui carousel. Page_Load checks the Group, Index
 * and CID query values, loads the group's image rows through a stored procedure, and writes one
 * img div per row into PicList. Index is kept as a string field for the render method to place in
 * the page script.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Bussiness.Public;
using Utility;

public class ConsForm_CarouselSelf : Page, IRequiresSessionState
{
    protected HtmlGenericControl PicList;

    /// <summary>
    /// These fields belong to the page instance, so each request has its own values.
    /// </summary>
    public string CID;

    public string Group;

    public string Index;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request; on postback the fields stay null.
        if (!IsPostBack)
        {
            if (string.IsNullOrEmpty(Extensions.ToStr(Request["Group"])))
            {
                JScript.Alert("无工单编号！");
                JScript.GoHistory(-1);
                return;
            }
            int index;
            // For example, Index=3 parses to 3 and is stored back as "3". Index=abc or a missing
            // value shows an alert and navigates back.
            if (!int.TryParse(Extensions.ToStr(Request["Index"]), NumberStyles.Integer, CultureInfo.InvariantCulture, out index))
            {
                JScript.Alert("未获取该图片信息！");
                JScript.GoHistory(-1);
                return;
            }
            if (string.IsNullOrEmpty(Extensions.ToStr(Request["CID"])))
            {
                JScript.Alert("未获取该工地信息！");
                JScript.GoHistory(-1);
                return;
            }
            Group = Extensions.ToStr(Request["Group"]);
            Index = index.ToString(CultureInfo.InvariantCulture);
            CID = Extensions.ToStr(Request["CID"]);
            string html = ShowGroupSource(CID, Group);
            PicList.InnerHtml = html;
        }
    }

    /// <summary>
    /// Any failure, including a database error, returns the string "0", which Page_Load places in
    /// PicList as it is.
    /// </summary>
    public static string ShowGroupSource(string CID, string Group)
    {
        try
        {
            AccessDB db = new AccessDB();
            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@projectID", SqlDbType.Int),
                new SqlParameter("@Group", SqlDbType.Int)
            };
            parameters[0].Value = CID;
            parameters[1].Value = Group;
            return GetShowSource(db.GetDataSet("selectImgInfoOfPipingGroup_Admin", parameters).Tables[0]);
        }
        catch (Exception)
        {
            return "0";
        }
    }

    private static string GetShowSource(DataTable dt)
    {
        string html = "";
        // An empty table gives an empty string, so PicList renders with no images.
        if (dt.Rows.Count == 0)
        {
            return "";
        }
        foreach (DataRow row in dt.Rows)
        {
            // Each row adds a div holding an img whose src is imgPath prefixed by "../", e.g.
            // imgPath uploads/a.jpg gives src='../uploads/a.jpg'.
            html = string.Concat(new object[] { html, "<div><img src='../", row["imgPath"], "' /></div>" });
        }
        html += "</div>";
        return html;
    }
}
