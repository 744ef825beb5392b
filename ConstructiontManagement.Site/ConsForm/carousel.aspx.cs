/*
 * On first load, this page takes Group and Index request values, sets share title, description,
 * logo and URL from session data, and fills PicList with one image per row returned for the group.
 * OnPreRender then writes those share values into meta tags. Any missing request value sends the
 * browser back one history step instead.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;
using Bussiness.Public;
using Utility;
using Bussiness;

public partial class ConsForm_carousel : System.Web.UI.Page
{
    protected System.Web.UI.HtmlControls.HtmlMeta shareMetaDescription;
    protected System.Web.UI.HtmlControls.HtmlMeta shareOgTitle;
    protected System.Web.UI.HtmlControls.HtmlMeta shareOgDescription;
    protected System.Web.UI.HtmlControls.HtmlMeta shareOgImage;
    protected System.Web.UI.HtmlControls.HtmlMeta shareOgUrl;
    protected System.Web.UI.HtmlControls.HtmlMeta shareOgSiteName;
    protected System.Web.UI.HtmlControls.HtmlGenericControl PicList;
    public string CID;
    public string Group;
    public string Index;
    /// <summary>
    /// These defaults stay in effect on postbacks, because ApplyShareMetaFromSession runs only on
    /// first load.
    /// </summary>
    protected string ShareTitle = "水路图";
    protected string ShareDesc = "点击查看";
    protected string ShareImage = "";
    protected string ShareUrl = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Group is checked before Index. Either one missing shows an alert, goes back one
            // page, and returns before any lookup runs.
            if (string.IsNullOrEmpty(Request["Group"].ToStr()))
            {
                JScript.Alert("无工单编号！");
                JScript.GoHistory(-1);
                return;
            }
            else if (string.IsNullOrEmpty(Request["Index"].ToStr()))
            {
                JScript.Alert("未获取该图片信息！");
                JScript.GoHistory(-1);
                return;
            }
            Group = Request["Group"].ToStr();
            Index = Request["Index"].ToStr();
            CID = UserInfo.TempCID;
            // This has to run before OnPreRender, which reads the share fields it sets.
            this.ApplyShareMetaFromSession();
            //图片信息
            string show = ShowGroupSource(CID, Group);
            // The markup is assigned as is, so a failed query shows the text "0".
            PicList.InnerHtml = show;
        }
    }

    /// <summary>
    /// This runs after Page_Load, so it binds whatever share values were set there.
    /// </summary>
    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);
        ShareUrlHelper.BindShareMetaTags(
            this,
            this.shareMetaDescription,
            this.shareOgTitle,
            this.shareOgDescription,
            this.shareOgImage,
            this.shareOgUrl,
            this.shareOgSiteName,
            this.ShareTitle,
            this.ShareDesc,
            this.ShareImage,
            this.ShareUrl);
        ShareUrlHelper.RenderWeixinShareMeta(this, this.ShareTitle, this.ShareDesc, this.ShareImage, this.ShareUrl);
    }

    private void ApplyShareMetaFromSession()
    {
        this.ShareTitle = ShareUrlHelper.ResolveShareTitle(UserInfo.ConTitle, "水路图");
        this.ShareDesc = ShareUrlHelper.ResolveMemoShareDescription(UserInfo.MarStr);
        this.ShareImage = ShareUrlHelper.ResolveShareLogoFromRememberedContext(UserInfo.TempCID, null, UserInfo.StaffNo);
        // The ref argument lets the helper write the ShareUrl field directly.
        ShareUrlHelper.ApplyPageShareUrl(this, ref this.ShareUrl);
    }

    /// <summary>
    /// 查看图片
    /// </summary>
    /// <param name="CID"></param>
    /// <returns></returns>
    public static string ShowGroupSource(string CID, string Group)
    {
        try
        {
            AccessDB db = new AccessDB();
            SqlParameter[] aSqlParam ={
                                      new SqlParameter("@projectID",SqlDbType.Int),
                                       new SqlParameter("@Group", SqlDbType.Int)
                                  };
            // String values go into Int parameters and are converted when the command runs. A
            // non-numeric value fails inside the try and yields "0".
            aSqlParam[0].Value = CID;
            aSqlParam[1].Value = Group;
            DataTable dt = db.GetDataSet("selectImgInfoOfPipingGroup_Admin", aSqlParam).Tables[0];
            return GetShowSource(dt);
        }
        catch (Exception)
        {
            // Any failure, from the query or from building the markup, returns "0" instead of
            // markup.
            return "0";
        }
    }

    /// <summary>
    /// 显示源码
    /// </summary>
    /// <param name="dt"></param>
    /// <returns></returns>
    static string GetShowSource(DataTable dt)
    {
        string ReStr = "";
        // No rows gives an empty string, leaving PicList blank.
        if (dt.Rows.Count == 0)
        {
            return "";
        }
        else
        {
            foreach (DataRow dr in dt.Rows)
            {
                // The src is relative to the page folder, so an imgPath of "upload/a.jpg" becomes
                // "<div><img src='../upload/a.jpg' /></div>".
                ReStr = ReStr + "<div><img src='../" + dr["imgPath"] + "' /></div>";
            }
            ReStr = ReStr + "</div>";
        }
        return ReStr;
    }
}
