/*
 * Renders a page of grouped photos for one project and fills in the page's link-sharing metadata.
 * On the first GET with a DocNo, it looks up the work order. Records whose ttype is not "2" go to
 * ShowSource.aspx. For the rest, it stores the project id, title and memo in Utility.UserInfo and
 * derives the share fields from the row. Without a DocNo it reuses those stored values.
 * ShowGroupSource then reads 23 result tables, and GetShowSource turns each non-empty one into a
 * badge row of thumbnails linking to carousel.aspx. OnPreRender writes the share fields into meta
 * tags, so Page_Load must set them first.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bussiness;
using System.Data.SqlClient;
using Bussiness.Public;
using Utility;
public partial class ConsForm_ShowSourceP :System.Web.UI.Page 
{
    /// <summary>
    /// These defaults are reset on every request because each request gets a new page instance. A
    /// postback skips Page_Load, so OnPreRender then emits these values unchanged.
    /// </summary>
    protected string ShareTitle = "水路图";
    protected string ShareDesc = "点击查看";
    protected string ShareImage = "";
    protected string ShareUrl = "";
    /// <summary>
    /// Keeps the query-string DocNo for ApplyShareMetaFromSession. It is empty whenever that method
    /// runs, because the session branch is only reached when DocNo was empty.
    /// </summary>
    private string _shareDocNo = "";

    /// <summary>
    /// Set from Utility.UserInfo.TempCID at the end of Page_Load in both branches.
    /// </summary>
    public string CID;

    protected void Page_Load(object sender, EventArgs e)
    {
        // On postback nothing is reloaded, so the rendered groups and share data are not rebuilt.
        if (IsPostBack)
        {
            return;
        }

        string docNo = Request["DocNo"].ToStr();
        // The null-coalesce keeps _shareDocNo non-null.
        _shareDocNo = docNo ?? string.Empty;
        if (!string.IsNullOrEmpty(docNo))
        {
            DataRow row = LoadByDocNo(docNo);
            // No matching record means the number is unknown, so the user is alerted and sent back
            // to Login.aspx.
            if (row == null)
            {
                Utility.JScript.AlertAndRedirect("工单号无效", "Login.aspx");
                return;
            }
            if (row["ttype"].ToString() != "2")
            {
                // Passing false and then calling CompleteRequest ends the request without aborting
                // the thread. The return is still needed so the rest of Page_Load does not run.
                Response.Redirect("ShowSource.aspx?DocNo=" + System.Web.HttpUtility.UrlEncode(docNo), false);
                Context.ApplicationInstance.CompleteRequest();
                return;
            }

            // These session values let a later request without DocNo render the same project
            // through the else branch.
            Utility.UserInfo.TempType = "2";
            Utility.UserInfo.TempCID = row["CID"].ToString();
            Utility.UserInfo.ConTitle = row["Title"].ToString();
            Utility.UserInfo.MarStr = ShareUrlHelper.GetPipingMemo(docNo, row["CID"].ToString(), row);
            ShareUrlHelper.RememberShareStaffNo(row);
            ApplyShareMetaFromRow(row, docNo);
        }
        else
        {
            // With no DocNo and no stored project id there is nothing to render.
            if (string.IsNullOrEmpty(Utility.UserInfo.TempCID))
            {
                Utility.JScript.AlertAndRedirect("请先输入工单号", "Login.aspx");
                return;
            }
            ApplyShareMetaFromSession();
        }

        CID = Utility.UserInfo.TempCID;
        ShowSource.InnerHtml = ShowGroupSource(CID);
        // Title here is a server control whose inner HTML is set, not Page.Title.
        Title.InnerHtml = ShareTitle;
    }

    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);
        // This runs after Page_Load, so the resolved values rather than the field defaults reach
        // the meta tags.
        ShareUrlHelper.BindShareMetaTags(this, shareMetaDescription, shareOgTitle, shareOgDescription,
            shareOgImage, shareOgUrl, shareOgSiteName, ShareTitle, ShareDesc, ShareImage, ShareUrl);
        ShareUrlHelper.RenderWeixinShareMeta(this, ShareTitle, ShareDesc, ShareImage, ShareUrl);
    }

    /// <summary>
    /// Returns only the first row of the first result table, or null when that table is empty. The
    /// DocNo is trimmed before it is sent.
    /// </summary>
    private static DataRow LoadByDocNo(string docNo)
    {
        var db = Microsoft.Practices.EnterpriseLibrary.Data.DatabaseFactory.CreateDatabase("BusinessDb");
        var cmd = db.GetStoredProcCommand("getShowSourceOfDocNo");
        db.AddInParameter(cmd, "DocNo", System.Data.DbType.String, docNo.Trim());
        var ds = db.ExecuteDataSet(cmd);
        if (ds.Tables[0].Rows.Count == 0) return null;
        return ds.Tables[0].Rows[0];
    }
    private void ApplyShareMetaFromRow(DataRow row, string docNo)
    {
        ShareTitle = ShareUrlHelper.ResolveShareTitle(row["Title"].ToString(), "水路图");
        string pipeCid = row.Table.Columns.Contains("CID") ? row["CID"].ToString() : Utility.UserInfo.TempCID;
        ShareDesc = ShareUrlHelper.ResolveMemoShareDescription(ShareUrlHelper.GetPipingMemo(docNo, pipeCid, row));
        ShareImage = ShareUrlHelper.ResolveConsFormShareImageUrl(row);
        ShareUrlHelper.ApplyPageShareUrl(this, ref ShareUrl);
    }

    private void ApplyShareMetaFromSession()
    {
        ShareTitle = ShareUrlHelper.ResolveShareTitle(Utility.UserInfo.ConTitle, "水路图");
        // A null row is passed because only the stored session context is available here.
        ShareDesc = ShareUrlHelper.ResolveMemoShareDescription(ShareUrlHelper.GetPipingMemo(_shareDocNo, Utility.UserInfo.TempCID, null));
        // When the memo resolves to the same text as ShareDesc's initializer, the memo saved in
        // MarStr by an earlier DocNo visit is used instead.
        if (ShareDesc == "点击查看" && !string.IsNullOrEmpty(Utility.UserInfo.MarStr))
        {
            ShareDesc = ShareUrlHelper.ResolveMemoShareDescription(Utility.UserInfo.MarStr);
        }
        // There is no row here, so the image comes from the remembered project and staff number.
        ShareImage = ShareUrlHelper.ResolveShareLogoFromRememberedContext(Utility.UserInfo.TempCID, null, Utility.UserInfo.StaffNo);
        ShareUrlHelper.ApplyPageShareUrl(this, ref ShareUrl);
    }

    /// <summary>
    /// Any exception returns the literal "0", which is then written into the page. That includes a
    /// non-numeric CID, which fails when the string is converted for the Int parameter, and a
    /// result set with fewer than 23 tables.
    /// </summary>
    public static string ShowGroupSource(string CID)
    {
        try
        {
            AccessDB sqldb = new AccessDB();
            SqlParameter[] parameters = 
            {
                new SqlParameter("@projectID", SqlDbType.Int)
            };
            parameters[0].Value = CID;
            DataSet ds = sqldb.GetDataSet("selectImgInfoOfPiping_Admin", parameters);
            // Table i is paired with group value i. The stored procedure's result order therefore
            // decides which badge label each table gets.
            return
                GetShowSource(CID, "0", ds.Tables[0]) + GetShowSource(CID, "1", ds.Tables[1]) +
                GetShowSource(CID, "2", ds.Tables[2]) + GetShowSource(CID, "3", ds.Tables[3]) +
                GetShowSource(CID, "4", ds.Tables[4]) + GetShowSource(CID, "5", ds.Tables[5]) +
                GetShowSource(CID, "6", ds.Tables[6]) + GetShowSource(CID, "7", ds.Tables[7]) +
                GetShowSource(CID, "8", ds.Tables[8]) + GetShowSource(CID, "9", ds.Tables[9]) +
                GetShowSource(CID, "10", ds.Tables[10]) + GetShowSource(CID, "11", ds.Tables[11]) +
                GetShowSource(CID, "12", ds.Tables[12]) + GetShowSource(CID, "13", ds.Tables[13]) +
                GetShowSource(CID, "14", ds.Tables[14]) + GetShowSource(CID, "15", ds.Tables[15]) +
                GetShowSource(CID, "16", ds.Tables[16]) + GetShowSource(CID, "17", ds.Tables[17]) +
                GetShowSource(CID, "18", ds.Tables[18]) + GetShowSource(CID, "19", ds.Tables[19]) +
                GetShowSource(CID, "20", ds.Tables[20]) + GetShowSource(CID, "21", ds.Tables[21]) +
                GetShowSource(CID, "22", ds.Tables[22]);
        }
        catch (Exception)
        {
            return "0";
        }
    }

    private static string GetShowSource(string projectID, string groupValue, DataTable dt)
    {
        string BadgeTitle;
        // Maps group values "0" to "22" to fixed badge labels. Any other value gets an empty
        // label.
        switch (groupValue)
        {
            case "0":
                BadgeTitle = "厨房";
                break;
            case "1":
                BadgeTitle = "主卫";
                break;
            case "2":
                BadgeTitle = "客卫";
                break;
            case "3":
                BadgeTitle = "过道";
                break;
            case "4":
                BadgeTitle = "客厅";
                break;
            case "5":
                BadgeTitle = "阳台";
                break;
            case "6":
                BadgeTitle = "试压";
                break;
            case "7":
                BadgeTitle = "其它";
                break;
            case "8":
                BadgeTitle = "地下室";
                break;
            case "9":
                BadgeTitle = "二楼主卫";
                break;
            case "10":
                BadgeTitle = "三楼主卫";
                break;
            case "11":
                BadgeTitle = "四楼主卫";
                break;
            case "12":
                BadgeTitle = "二楼客卫";
                break;
            case "13":
                BadgeTitle = "三楼客卫";
                break;
            case "14":
                BadgeTitle = "四楼客卫";
                break;
            case "15":
                BadgeTitle = "二楼过道";
                break;
            case "16":
                BadgeTitle = "三楼过道";
                break;
            case "17":
                BadgeTitle = "二楼阳台";
                break;
            case "18":
                BadgeTitle = "三楼阳台";
                break;
            case "19":
                BadgeTitle = "四楼阳台";
                break;
            case "20":
                BadgeTitle = "二楼客厅";
                break;
            case "21":
                BadgeTitle = "三楼客厅";
                break;
            case "22":
                BadgeTitle = "四楼客厅";
                break;
            default:
                BadgeTitle = "";
                break;
        }
        // Groups with no images add nothing, not even their badge.
        if (dt.Rows.Count == 0)
            return string.Empty;
        string rn = "<div class='myRow'>" +
                    "<span class='layui-badge layui-bg-green myTag'></span>" +
                    "<span class='layui-badge-rim tittleSpan' >" + BadgeTitle + "</span>";
        // j is the image's zero-based position within its own group. For example, the third image
        // of group "4" links to carousel.aspx?Group=4&Index=2.
        int j = 0;
        foreach (DataRow dr in dt.Rows)
        {
            // imgPath is inserted unchanged after "../", so stored paths must be relative to the
            // site root one level above this page.
            rn += "<img src='../" + dr["imgPath"] + "' class='showImg' onclick='location.href=\"carousel.aspx?Group=" + groupValue + "&Index=" + j + "\"'/>";
            j++;
        }
        rn += "</div>";
        return rn;
    }

}
