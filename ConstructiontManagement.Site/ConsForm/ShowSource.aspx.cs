/*
 * Serves a panorama viewer page for a work order. On first load a DocNo from the request is looked
 * up through a stored procedure. Orders whose ttype is not "1" are sent to ShowSourceP.aspx; the
 * rest have their project path, caption and title stored in UserInfo. Without a DocNo the page
 * reuses those UserInfo values when TempType is "1", and otherwise alerts and returns to
 * Login.aspx. Share fields are filled during Page_Load and only written into meta tags in
 * OnPreRender, so they must be set before rendering.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Utility;

public partial class ConsForm_ShowSource : System.Web.UI.Page
{
    protected string ShareTitle = "管道图全景";
    protected string ShareDesc = "点击查看";
    protected string ShareImage = "";
    protected string ShareUrl = "";
    public static string path = "";
    protected string ViewerPath = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // On postback none of the lookup runs, so the share fields keep their initial values when
        // OnPreRender binds them.
        if (IsPostBack)
            return;

        string path = null;
        string marText = null;
        string ifMar = null;

        string docNo = Request["DocNo"].ToStr();
        if (!string.IsNullOrEmpty(docNo))
        {
            DataRow row = LoadByDocNo(docNo);
            if (row == null)
            {
                Utility.JScript.AlertAndRedirect("工单号无效", "Login.aspx");
                return;
            }

            // Any ttype other than "1", including an empty one, goes to the other viewer page.
            if (row["ttype"].ToString() != "1")
            {
                // Passing false skips the immediate response end, and CompleteRequest then
                // finishes the request so no further page work is needed for output.
                Response.Redirect("ShowSourceP.aspx?DocNo=" + System.Web.HttpUtility.UrlEncode(docNo), false);
                Context.ApplicationInstance.CompleteRequest();
                return;
            }

            // Storing these in UserInfo lets a later request without DocNo take the TempType ==
            // "1" branch and show the same order.
            Utility.UserInfo.TempType = "1";
            Utility.UserInfo.TempPath = row["ProjectPath"].ToString();
            Utility.UserInfo.IFMar = row["IFRollingCaptions"].ToString();
            Utility.UserInfo.MarStr = row["RollingCaptionsText"].ToString();
            Utility.UserInfo.ConTitle = row["Title"].ToString();
            ShareUrlHelper.RememberShareStaffNo(row);
            ApplyShareMetaFromRow(row);
            path = row["ProjectPath"].ToString();
            marText = row["RollingCaptionsText"].ToString();
            ifMar = row["IFRollingCaptions"].ToString();
        }
        else if (Utility.UserInfo.TempType == "1")
        {
            path = Utility.UserInfo.TempPath;
            marText = Utility.UserInfo.MarStr;
            ifMar = Utility.UserInfo.IFMar;
            ApplyShareMetaFromSession();
        }
        else
        {
            Utility.JScript.AlertAndRedirect("请先输入工单号", "Login.aspx");
            return;
        }

        SetupViewer(path, ifMar, marText);
    }

    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);
        ShareUrlHelper.BindShareMetaTags(this, shareMetaDescription,
            shareOgTitle, shareOgDescription, shareOgImage, shareOgUrl, shareOgSiteName,
            ShareTitle, ShareDesc, ShareImage, ShareUrl);
        ShareUrlHelper.RenderWeixinShareMeta(this, ShareTitle, ShareDesc, ShareImage, ShareUrl);
    }

    private static DataRow LoadByDocNo(string docNo)
    {
        Microsoft.Practices.EnterpriseLibrary.Data.Database db =
            Microsoft.Practices.EnterpriseLibrary.Data.DatabaseFactory.CreateDatabase("BusinessDb");
        System.Data.Common.DbCommand cmd = db.GetStoredProcCommand("getShowSourceOfDocNo");
        // The number is trimmed, so " A1 " and "A1" look up the same order.
        db.AddInParameter(cmd, "DocNo", DbType.String, docNo.Trim());
        DataSet ds = db.ExecuteDataSet(cmd);
        // No matching row yields null, which Page_Load treats as an invalid order number.
        if (ds.Tables[0].Rows.Count == 0)
            return null;
        return ds.Tables[0].Rows[0];
    }

    private void ApplyShareMetaFromRow(DataRow row)
    {
        ShareTitle = ShareUrlHelper.ResolveShareTitle(row["Title"].ToString(), "管道图全景");
        ShareDesc = ShareUrlHelper.ResolveHouseShareDescription(
            ShareUrlHelper.GetHouseDescriptionFromRowOrProjectPath(row));
        ShareImage = ShareUrlHelper.ResolveConsFormShareImageUrl(row);
        ShareUrlHelper.ApplyPageShareUrl(this, ref ShareUrl);
    }

    private void ApplyShareMetaFromSession()
    {
        ShareTitle = ShareUrlHelper.ResolveShareTitle(Utility.UserInfo.ConTitle, "管道图全景");
        ShareDesc = ShareUrlHelper.ResolveHouseShareDescription(
            ShareUrlHelper.GetHouseDescriptionByProjectPath(Utility.UserInfo.TempPath));
        ShareImage = ShareUrlHelper.ResolveShareLogoFromRememberedContext(
            null, Utility.UserInfo.TempPath, Utility.UserInfo.StaffNo);
        ShareUrlHelper.ApplyPageShareUrl(this, ref ShareUrl);
    }

    private void SetupViewer(string projectPath, string ifMar, string marText)
    {
        string path = projectPath ?? string.Empty;

        // Both forms are tried because the stored path may or may not end in a slash, e.g. "proj/"
        // gives "proj//vtour/tour.xml" and "proj/vtour/tour.xml".
        if (!(Utility.OssHelper.FileExists(path + "/vtour/tour.xml")
              || Utility.OssHelper.FileExists(path + "vtour/tour.xml")))
        {
            Utility.JScript.Alert("该工单尚未上传全景");
            Utility.JScript.GoHistory(-1);
            return;
        }

        // The caption bar is shown only when the flag is exactly "1".
        mar.Visible = ifMar == "1";
        mar.InnerText = marText ?? string.Empty;

        // Trailing slashes are trimmed before building the URL and one slash is appended, so
        // "a/b//" becomes the served URL of "a/b" followed by a single "/".
        ViewerPath = Utility.OssHelper.GetAppServeUrl(path.TrimEnd('/')) + "/";
        imgBack.Src = Utility.OssHelper.GetAppServeUrl("images/cpano/btn_back.png");
    }
}
