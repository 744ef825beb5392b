/*
 * Serves a panorama viewer page for one construction-site project named by the ID query value.
 * Page_Load checks the ID and loads share metadata from MyConstructionSite. It then grants access
 * to a logged-in staff member when ChecekProjectID matches the project, or to anyone when the
 * project's IFshare flag is 1. The viewer row comes from a stored procedure for staff or a direct
 * query for public visitors, and BindViewerFromRow fills the public fields and controls.
 * OnPreRender writes the share values into meta tags, and ShowTypeImg is a separate page method
 * returning one image URL.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bussiness.Public;
using Utility;
using exs = Utility.Extensions;
public partial class ShowPano : System.Web.UI.Page
{
    /// <summary>
    /// Starts as the trimmed storage folder and is replaced by the served URL in BindViewerFromRow;
    /// stays empty when no viewer row is found.
    /// </summary>
    public string path = "";

    public string arg1 = "";

    public string projectID = "";

    public string scene = "";

    public string group = "";

    protected string ShareTitle = "全景预览";
    protected string ShareDesc = "点击查看";
    protected string ShareImage = "";
    protected string ShareUrl = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip all loading, so the public fields keep their empty defaults on a
        // postback.
        if (IsPostBack == true)
        {
            return;
        }

        var projectIdValue = exs.ToStr(Request["ID"]);
        if (string.IsNullOrEmpty(projectIdValue))
        {
            JScript.Alert("无项目参数");
            JScript.GoHistory(-1);
            return;
        }

        int projectId;
        if (!int.TryParse(projectIdValue, out projectId))
        {
            JScript.Alert("项目编号参数有误");
            JScript.GoHistory(-1);
            return;
        }

        var shareMeta = LoadShareMeta(projectId);
        if (shareMeta == null)
        {
            JScript.Alert("项目不存在");
            JScript.GoHistory(-1);
            return;
        }

        // Login is inferred only from a non-empty StaffNo; it is not checked here whether it is
        // numeric.
        var isLogin = !string.IsNullOrEmpty(UserInfo.StaffNo);
        var canStaffView = isLogin && ChecekProjectID(projectIdValue);
        var canPublicView = shareMeta.CanPublicView;
        // Runs before the access check, so a refused request still gets share tags, but without
        // the project's title, description or image.
        ApplyShareMeta(shareMeta, canStaffView || canPublicView);

        if (!canStaffView && !canPublicView)
        {
            // A logged-in user without rights sees the same message as a malformed ID, while an
            // anonymous visitor is sent to LoginNew.aspx.
            if (isLogin)
            {
                JScript.Alert("项目编号参数有误");
                JScript.GoHistory(-1);
                return;
            }

            JScript.AlertAndRedirect("请先登录", "LoginNew.aspx");
            return;
        }

        arg1 = exs.ToStr(Request["x"]);
        if (!string.IsNullOrEmpty(Request["fs"]))
        {
            scene = exs.ToStr(Request["fs"]);
        }

        // Only the texts "1" to "6" are kept; anything else, such as empty or "7", becomes "1".
        switch (exs.ToStr(Request["Group"]))
        {
            case "1":
                group = "1";
                break;
            case "2":
                group = "2";
                break;
            case "3":
                group = "3";
                break;
            case "4":
                group = "4";
                break;
            case "5":
                group = "5";
                break;
            case "6":
                group = "6";
                break;
            default:
                group = "1";
                break;
        }

        projectID = projectIdValue;

        // The staff query is preferred whenever it applies, even if the project is also public.
        if (canStaffView)
        {
            LoadViewerForStaff(projectIdValue);
            return;
        }

        LoadViewerForPublic(projectIdValue);
    }

    private void ApplyShareMeta(PanoShareMeta meta, bool includeProjectDetails)
    {
        if (meta != null && includeProjectDetails)
        {
            ShareTitle = meta.Title;
            ShareDesc = meta.Description;
            ShareImage = meta.ImageUrl;
        }

        // Runs whether or not project details were copied, so the default texts also pass through
        // the resolvers.
        ShareTitle = ShareUrlHelper.ResolveShareTitle(ShareTitle, "全景预览");
        ShareDesc = ShareUrlHelper.ResolveShareDescription(ShareDesc);
        ShareUrlHelper.ApplyPageShareUrl(this, ref ShareUrl);
    }

    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);
        ShareUrlHelper.BindShareMetaTags(this, shareMetaDescription, shareOgTitle, shareOgDescription, shareOgImage, shareOgUrl, shareOgSiteName, ShareTitle, ShareDesc, ShareImage, ShareUrl);
        ShareUrlHelper.RenderWeixinShareMeta(this, ShareTitle, ShareDesc, ShareImage, ShareUrl);
    }

    private PanoShareMeta LoadShareMeta(int projectId)
    {
        // projectId is an int, so the concatenation can only insert digits; an unknown id returns
        // null.
        var dt = Public.GetSQLDataSet("select Title, HouseDescription, projectPath, IFshare, FirstScene, StaffNo from MyConstructionSite where id=" + projectId);
        if (dt.Tables[0].Rows.Count == 0)
        {
            return null;
        }

        var row = dt.Tables[0].Rows[0];
        // CanPublicView needs IFshare text exactly "1"; trailing slashes and backslashes are
        // trimmed so later appends like "/vtour" do not double the separator.
        var meta = new PanoShareMeta
        {
            CanPublicView = row["IFshare"].ToString() == "1",
            ProjectPath = row["projectPath"].ToString().TrimEnd('/', '\\'),
            StaffNo = row["StaffNo"].ToString().Trim()
        };
        meta.Title = ShareUrlHelper.ResolveShareTitle(row["Title"].ToString(), "全景预览");
        meta.Description = ShareUrlHelper.ResolveHouseShareDescription(row["HouseDescription"].ToString());
        meta.ImageUrl = ShareUrlHelper.ResolveConstructionSiteShareImageUrl(meta.StaffNo, meta.ProjectPath);
        return meta;
    }

    private void LoadViewerForStaff(string id)
    {
        var db = new AccessDB();
        var pms = new SqlParameter[3]
        {
            new SqlParameter("@staffNo", SqlDbType.Int),
            new SqlParameter("@projectTyp", SqlDbType.Int),
            new SqlParameter("@id", SqlDbType.Int)
        };
        pms[0].Value = UserInfo.StaffNo;
        // The project type argument is always 0 here.
        pms[1].Value = 0;
        pms[2].Value = id;
        var ds = db.GetDataSet("selectMyConstructionSiteInfo", pms);
        // With no matching row the method returns silently, leaving path empty.
        if (ds.Tables[0].Rows.Count <= 0)
        {
            return;
        }

        BindViewerFromRow(ds.Tables[0].Rows[0]);
    }

    private void LoadViewerForPublic(string id)
    {
        // int.Parse cannot throw here because Page_Load already parsed the same text; the
        // IFshare=1 filter repeats the public check in the query.
        var ds = Public.GetSQLDataSet("select id, projectPath, IFRollingCaptions, RollingCaptionsText, IFVRcomponents, officialWebAddress, IFHuxing from MyConstructionSite where id=" + int.Parse(id) + " and IFshare=1");
        if (ds.Tables[0].Rows.Count <= 0)
        {
            return;
        }

        BindViewerFromRow(ds.Tables[0].Rows[0]);
    }

    private void BindViewerFromRow(DataRow row)
    {
        path = row["projectPath"].ToString().TrimEnd('/', '\\');
        // The tour file must both exist and pass the completeness check while path is still the
        // storage path, before conversion to a served URL below.
        if (!OssHelper.FileExists(path + "/vtour/tour.xml") || !OssHelper.IsCompleteTourXml(path + "/vtour/tour.xml"))
        {
            JScript.Alert("正在全力创建全景");
            JScript.GoHistory(-1);
            return;
        }

        path = OssHelper.GetAppServeUrl(path);

        // Each feature flag is visible only when its column reads exactly "1".
        mar.Visible = (row["IFRollingCaptions"].ToString() == "1");
        mar.InnerText = row["RollingCaptionsText"].ToString();
        webAddress.Visible = (row["IFVRcomponents"].ToString() == "1");
        type.Visible = (row["IFHuxing"].ToString() == "1");
        panoID.Value = row["id"].ToString();
        // The address is JavaScript-string-encoded before being placed inside the single-quoted
        // window.open argument.
        webAddress.Attributes.Add("onclick", "window.open('" + HttpUtility.JavaScriptStringEncode(row["officialWebAddress"].ToString()) + "')");
    }

    private bool ChecekProjectID(string id)
    {
        int staffNo;
        // A non-numeric StaffNo denies staff access without querying.
        if (!int.TryParse(UserInfo.StaffNo, out staffNo))
        {
            return false;
        }

        // Matches projects owned by this staff number or by any account whose SuperiorAccount is
        // this staff number; exactly one row is required.
        var ds = Public.GetSQLDataSet("select 1 from MyConstructionSite where staffno in(select StaffNo from basStaff where StaffNo= " + staffNo + " or SuperiorAccount=" + staffNo + ") and id =" + int.Parse(id));
        return ds.Tables[0].Rows.Count == 1;
    }

    [System.Web.Services.WebMethod(EnableSession = true)]
    public static string ShowTypeImg(string panoid)
    {
        AccessDB db = new AccessDB();
        SqlParameter[] pms = new SqlParameter[]{
            new SqlParameter("@staffNo", SqlDbType.Int),
            new SqlParameter("@projectID", SqlDbType.Int),
            new SqlParameter("@projectGroup", SqlDbType.Int),
            new SqlParameter("@ifHuxing", SqlDbType.Int)
        };
        // Reads StaffNo from the session, which EnableSession makes available to this static
        // method; projectGroup is sent as NULL and ifHuxing as 1.
        pms[0].Value = UserInfo.StaffNo;
        pms[1].Value = panoid;
        pms[2].Value = DBNull.Value;
        pms[3].Value = 1;
        System.Data.DataSet ds = db.GetDataSet("selectTypeof_imgInfoOfPanosProject", pms);
        if (ds.Tables[0].Rows.Count > 0)
        {
            return OssHelper.ResolveUrl(exs.ToStr(ds.Tables[0].Rows[0]["imgpath"]));
        }
        else
        {
            // Returns the literal text "null", not a null reference, when no image row exists.
            return "null";
        }
    }

    /// <summary>
    /// Holds one project's share texts, image, trimmed path, owner number and public flag between
    /// LoadShareMeta and Page_Load.
    /// </summary>
    private sealed class PanoShareMeta
    {
        public string Title;
        public string Description;
        public string ImageUrl;
        public string ProjectPath;
        public string StaffNo;
        public bool CanPublicView;
    }
}
