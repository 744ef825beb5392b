/*
 * Works out the title, description, cover image and page URL for shared links, and writes them
 * into the page head as meta tags. The image lookup cascades: a staff number goes through
 * sysGetEnterpriseInfo to a LogoPath, a CID maps to a StaffNo through zfbConsM, and a project path
 * is parsed for a userSource segment or matched in MyConstructionSite. Passing a null fallback
 * makes a miss return an empty string, which lets callers try the next source. A StaffNo kept in
 * session by RememberShareStaffNo is tried first after login. Database errors count as "not
 * found".
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Bussiness.Public;
using Utility;

/// <summary>
/// 分享链接辅助：补全域名供微信卡片封面预览；OSS 直链供其他站点抓取图片。
/// </summary>
public static class ShareUrlHelper
{
    /// <summary>
    /// Used whenever a description is empty or looks like a URL.
    /// </summary>
    public const string DefaultShareDesc = "点击查看";
    public const string DefaultShareImage = "images/qjb.jpg";
    /// <summary>
    /// Session key written by RememberShareStaffNo and read by GetRememberedShareStaffNo.
    /// </summary>
    private const string ShareStaffSessionKey = "ShareEnterpriseStaffNo";

    /// <summary>
    /// Takes the served URL from OssHelper and returns absolute http or https URLs unchanged. A
    /// relative result gets the current request's scheme, host and port prefixed. A null or empty
    /// result, or one produced outside a request, is returned as it is.
    /// </summary>
    public static string ToAbsoluteAppUrl(string relativePath)
    {
        string url = Utility.OssHelper.GetAppServeUrl(relativePath);
        if (string.IsNullOrEmpty(url))
        {
            return url;
        }
        if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
            || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
        {
            return url;
        }

        HttpContext context = HttpContext.Current;
        if (context != null && context.Request != null && context.Request.Url != null)
        {
            string authority = context.Request.Url.GetLeftPart(UriPartial.Authority);
            if (!url.StartsWith("/"))
            {
                // For example, "upload/a.jpg" becomes "/upload/a.jpg", so it joins the authority
                // with exactly one slash.
                url = "/" + url;
            }
            return authority + url;
        }
        return url;
    }

    /// <summary>
    /// Tries the requested scene's thumbnail, then scenes 1 to 8 in order, then the fallback. For
    /// example, projectPath "p/" with sceneIndex " 3 " first checks
    /// "p/vtour/panos/3.tiles/thumb.jpg".
    /// </summary>
    public static string ResolvePanoShareImageUrl(string projectPath, string sceneIndex, string fallbackImage)
    {
        // Trailing slashes are trimmed so the appended "/vtour/..." does not produce a doubled
        // slash.
        string panosBase = (projectPath ?? string.Empty).TrimEnd('/', '\\');
        if (string.IsNullOrEmpty(panosBase))
        {
            return ToAbsoluteAppUrl(fallbackImage);
        }

        if (!string.IsNullOrWhiteSpace(sceneIndex))
        {
            string sceneThumb = panosBase + "/vtour/panos/" + sceneIndex.Trim() + ".tiles/thumb.jpg";
            if (Utility.OssHelper.SafeFileExists(sceneThumb))
            {
                return ToAbsoluteAppUrl(sceneThumb);
            }
        }

        // Only scene numbers 1 through 8 are probed; a project whose thumbnails start later falls
        // through to the fallback.
        for (int i = 1; i <= 8; i++)
        {
            string thumb = panosBase + "/vtour/panos/" + i + ".tiles/thumb.jpg";
            if (Utility.OssHelper.SafeFileExists(thumb))
            {
                return ToAbsoluteAppUrl(thumb);
            }
        }

        return ToAbsoluteAppUrl(fallbackImage);
    }

    /// <summary>
    /// 企业目录下 Logo.jpg（与全景树基座 ~/{企业目录}/Logo.jpg 一致）。
    /// </summary>
    public static string ResolveEnterpriseLogoShareImageUrl(string staffNo, string fallbackImage)
    {
        // A null fallback returns "" and not a URL, which is how the cascading callers detect a
        // miss.
        if (string.IsNullOrWhiteSpace(staffNo))
        {
            return fallbackImage == null ? string.Empty : ToAbsoluteAppUrl(fallbackImage);
        }
        try
        {
            AccessDB myAccessDB = new AccessDB();
            SqlParameter[] parameters =
            {
                new SqlParameter("@staffNo", SqlDbType.Int) { Value = staffNo }
            };
            DataSet myDataSet = myAccessDB.GetDataSet("sysGetEnterpriseInfo", parameters);
            if (myDataSet.Tables[0].Rows.Count > 0)
            {
                // Only the first row's LogoPath is used; a leading slash is trimmed because
                // ToAbsoluteAppUrl adds its own.
                string logoPath = myDataSet.Tables[0].Rows[0]["LogoPath"].ToString().Trim();
                if (!string.IsNullOrEmpty(logoPath))
                {
                    return ToAbsoluteAppUrl(logoPath.TrimStart('/'));
                }
            }
        }
        catch
        {
        }
        return fallbackImage == null ? string.Empty : ToAbsoluteAppUrl(fallbackImage);
    }

    /// <summary>
    /// 按施工记录 CID → StaffNo → sysGetEnterpriseInfo → Logo.jpg。
    /// </summary>
    public static string ResolveEnterpriseLogoShareImageUrlByCid(string cid, string fallbackImage)
    {
        if (string.IsNullOrWhiteSpace(cid))
        {
            return fallbackImage == null ? string.Empty : ToAbsoluteAppUrl(fallbackImage);
        }
        try
        {
            int cidValue;
            // A CID that is not an integer returns the fallback without querying, and the query
            // text is built from the parsed integer.
            if (!int.TryParse(cid, out cidValue))
            {
                return fallbackImage == null ? string.Empty : ToAbsoluteAppUrl(fallbackImage);
            }
            DataSet myDataSet = Bussiness.Public.Public.GetSQLDataSet("select StaffNo from zfbConsM where CID=" + cidValue);
            if (myDataSet.Tables[0].Rows.Count > 0)
            {
                string staffNo = myDataSet.Tables[0].Rows[0]["StaffNo"].ToString();
                // The same fallback is passed on, so a miss in the enterprise lookup still ends at
                // the caller's default.
                return ResolveEnterpriseLogoShareImageUrl(staffNo, fallbackImage);
            }
        }
        catch
        {
        }
        return fallbackImage == null ? string.Empty : ToAbsoluteAppUrl(fallbackImage);
    }

    /// <summary>
    /// 施工记录预览卡片图：StaffNo → CID → projectPath 反解 StaffNo → 默认图。
    /// </summary>
    public static string ResolveEnterpriseLogoShareImageUrlFromRow(DataRow row, string fallbackImage)
    {
        if (row == null)
        {
            return fallbackImage == null ? string.Empty : ToAbsoluteAppUrl(fallbackImage);
        }

        // Precedence is StaffNo, then CID, then ProjectPath, each checked under two spellings. An
        // empty StaffNo falls through to the next source. Once a CID column exists, its result is
        // returned even on a miss, so ProjectPath is not consulted.
        if (row.Table.Columns.Contains("StaffNo"))
        {
            string staffNo = row["StaffNo"].ToString().Trim();
            if (!string.IsNullOrEmpty(staffNo))
            {
                return ResolveEnterpriseLogoShareImageUrl(staffNo, fallbackImage);
            }
        }
        if (row.Table.Columns.Contains("staffno"))
        {
            string staffNo = row["staffno"].ToString().Trim();
            if (!string.IsNullOrEmpty(staffNo))
            {
                return ResolveEnterpriseLogoShareImageUrl(staffNo, fallbackImage);
            }
        }

        if (row.Table.Columns.Contains("CID"))
        {
            return ResolveEnterpriseLogoShareImageUrlByCid(row["CID"].ToString(), fallbackImage);
        }
        if (row.Table.Columns.Contains("cid"))
        {
            return ResolveEnterpriseLogoShareImageUrlByCid(row["cid"].ToString(), fallbackImage);
        }

        if (row.Table.Columns.Contains("ProjectPath"))
        {
            return ResolveEnterpriseLogoShareImageUrlByProjectPath(row["ProjectPath"].ToString(), fallbackImage);
        }
        if (row.Table.Columns.Contains("projectPath"))
        {
            return ResolveEnterpriseLogoShareImageUrlByProjectPath(row["projectPath"].ToString(), fallbackImage);
        }

        return fallbackImage == null ? string.Empty : ToAbsoluteAppUrl(fallbackImage);
    }

    public static string ResolveConsFormShareImageUrl(DataRow row)
    {
        // Uses the site default image as the fallback, so the result is a URL whenever
        // ToAbsoluteAppUrl can resolve it.
        return ResolveEnterpriseLogoShareImageUrlFromRow(row, DefaultShareImage);
    }

    /// <summary>
    /// 标题优先，为空时使用默认标题。
    /// </summary>
    public static string ResolveShareTitle(string title, string defaultTitle)
    {
        // For example, title "  " with default " A " gives "A", and a null title with a null
        // default gives "".
        string trimmed = (title ?? string.Empty).Trim();
        if (string.IsNullOrEmpty(trimmed))
        {
            return (defaultTitle ?? string.Empty).Trim();
        }
        return trimmed;
    }

    public static string ResolveShareLogoImageUrl(string staffNo)
    {
        return ResolveEnterpriseLogoShareImageUrl(staffNo, DefaultShareImage);
    }

    /// <summary>
    /// 接口无 StaffNo 时，固化路径含 userSource/{StaffNo}/… 从路径解析，再查数据库。
    /// </summary>
    public static string ResolveEnterpriseLogoShareImageUrlByProjectPath(string projectPath, string fallbackImage)
    {
        string normalized = NormalizeProjectPath(projectPath);
        if (string.IsNullOrEmpty(normalized))
        {
            return fallbackImage == null ? string.Empty : ToAbsoluteAppUrl(fallbackImage);
        }

        // With a non-null fallback, a miss in the staff lookup already returns the fallback URL.
        // The MyConstructionSite query below therefore runs only when the path has no staff number
        // or when the fallback is null.
        string staffNo = ExtractStaffNoFromProjectPath(normalized);
        if (!string.IsNullOrEmpty(staffNo))
        {
            string byDir = ResolveEnterpriseLogoShareImageUrl(staffNo, fallbackImage);
            if (!string.IsNullOrEmpty(byDir))
            {
                return byDir;
            }
        }

        try
        {
            // Quotes are doubled for the SQL literal. Stored paths have their backslashes turned
            // into slashes and are matched both without and with a trailing slash, because the
            // normalized input has none.
            string sqlPath = normalized.Replace("'", "''");
            DataSet myDataSet = Bussiness.Public.Public.GetSQLDataSet(
                "select top 1 StaffNo from MyConstructionSite where replace(rtrim(projectPath), '\\', '/')='"
                + sqlPath + "' or replace(rtrim(projectPath), '\\', '/')='" + sqlPath + "/'");
            if (myDataSet.Tables[0].Rows.Count > 0)
            {
                // The StaffNo found here may still miss in sysGetEnterpriseInfo, which yields the
                // fallback or "".
                return ResolveEnterpriseLogoShareImageUrl(
                    myDataSet.Tables[0].Rows[0]["StaffNo"].ToString(),
                    fallbackImage);
            }
        }
        catch
        {
        }

        return fallbackImage == null ? string.Empty : ToAbsoluteAppUrl(fallbackImage);
    }

    /// <summary>
    /// 分享链接触发登录/注册后：先记住链接上的 StaffNo/CID/projectPath，再用登录号回退。
    /// </summary>
    public static string ResolveShareLogoFromRememberedContext(
        string tempCid,
        string tempProjectPath,
        string loggedInStaffNo)
    {
        // The order is: the session StaffNo, the CID, the project path, the logged-in StaffNo, and
        // finally the default image. Each step passes a null fallback so that a miss returns ""
        // and the next step runs.
        string remembered = GetRememberedShareStaffNo();
        if (!string.IsNullOrEmpty(remembered))
        {
            string byStaff = ResolveEnterpriseLogoShareImageUrl(remembered, null);
            if (!string.IsNullOrEmpty(byStaff))
            {
                return byStaff;
            }
        }

        if (!string.IsNullOrEmpty(tempCid))
        {
            string byCid = ResolveEnterpriseLogoShareImageUrlByCid(tempCid, null);
            if (!string.IsNullOrEmpty(byCid))
            {
                return byCid;
            }
        }

        if (!string.IsNullOrEmpty(tempProjectPath))
        {
            string byPath = ResolveEnterpriseLogoShareImageUrlByProjectPath(tempProjectPath, null);
            if (!string.IsNullOrEmpty(byPath))
            {
                return byPath;
            }
        }

        if (!string.IsNullOrEmpty(loggedInStaffNo))
        {
            string byLogin = ResolveEnterpriseLogoShareImageUrl(loggedInStaffNo, null);
            if (!string.IsNullOrEmpty(byLogin))
            {
                return byLogin;
            }
        }

        return ToAbsoluteAppUrl(DefaultShareImage);
    }

    public static void RememberShareStaffNo(DataRow row)
    {
        // Nothing is stored outside a request or session; a row without a non-empty StaffNo leaves
        // any earlier session value in place.
        if (row == null || HttpContext.Current == null || HttpContext.Current.Session == null)
        {
            return;
        }
        string staffNo = null;
        if (row.Table.Columns.Contains("StaffNo"))
        {
            staffNo = row["StaffNo"].ToString().Trim();
        }
        else if (row.Table.Columns.Contains("staffno"))
        {
            staffNo = row["staffno"].ToString().Trim();
        }
        if (!string.IsNullOrEmpty(staffNo))
        {
            HttpContext.Current.Session[ShareStaffSessionKey] = staffNo;
        }
    }

    public static string GetRememberedShareStaffNo()
    {
        if (HttpContext.Current == null || HttpContext.Current.Session == null)
        {
            return string.Empty;
        }
        // A missing or non-string session value yields "".
        return (HttpContext.Current.Session[ShareStaffSessionKey] as string ?? string.Empty).Trim();
    }

    private static string NormalizeProjectPath(string projectPath)
    {
        // For example, " a\\b\\ " becomes "a/b": it is trimmed, trailing separators are removed,
        // and backslashes become slashes.
        string normalized = (projectPath ?? string.Empty).Trim().TrimEnd('/', '\\');
        return normalized.Replace('\\', '/');
    }

    /// <summary>从 userSource/{StaffNo}/… 或 userSource_GD/{StaffNo}/… 提取企业登录号。</summary>
    private static string ExtractStaffNoFromProjectPath(string normalizedPath)
    {
        if (string.IsNullOrEmpty(normalizedPath))
        {
            return string.Empty;
        }
        // For example, "x/userSource/1001/p" gives "1001". Empty segments are dropped, so "//"
        // does not matter, and the loop stops one short so that segments[i + 1] always exists.
        string[] segments = normalizedPath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < segments.Length - 1; i++)
        {
            if (segments[i].Equals("userSource", StringComparison.OrdinalIgnoreCase)
                || segments[i].Equals("userSource_GD", StringComparison.OrdinalIgnoreCase))
            {
                string staffNo = segments[i + 1].Trim();
                if (!string.IsNullOrEmpty(staffNo))
                {
                    return staffNo;
                }
            }
        }
        return string.Empty;
    }

    public static string ResolvePipingShareImageUrl(string projectId, string fallbackImage)
    {
        // Unlike the enterprise helpers, a null fallback is not turned into "" here; it goes
        // straight to ToAbsoluteAppUrl.
        if (string.IsNullOrWhiteSpace(projectId))
        {
            return ToAbsoluteAppUrl(fallbackImage);
        }
        try
        {
            AccessDB myAccessDB = new AccessDB();
            SqlParameter[] parameters =
            {
                new SqlParameter("@projectID", SqlDbType.Int) { Value = projectId }
            };
            DataSet myDataSet = myAccessDB.GetDataSet("selectImgInfoOfPiping_Admin", parameters);
            // The procedure may return several tables; the first non-empty imgPath from the first
            // row of any table, scanned in order, wins.
            for (int i = 0; i < myDataSet.Tables.Count; i++)
            {
                if (myDataSet.Tables[i].Rows.Count == 0)
                {
                    continue;
                }
                string imgPath = myDataSet.Tables[i].Rows[0]["imgPath"].ToString().Trim();
                if (!string.IsNullOrEmpty(imgPath))
                {
                    return ToAbsoluteAppUrl(imgPath.TrimStart('/'));
                }
            }
        }
        catch
        {
        }
        return ToAbsoluteAppUrl(fallbackImage);
    }

    public static string ResolveConstructionSiteShareImageUrl(string staffNo, string projectPath)
    {
        if (!string.IsNullOrWhiteSpace(staffNo))
        {
            // Tries the staff number first, then the project path, each with a null fallback so a
            // miss gives "" and the next source is tried.
            string byStaff = ResolveEnterpriseLogoShareImageUrl(staffNo, null);
            if (!string.IsNullOrEmpty(byStaff))
            {
                return byStaff;
            }
        }

        string byPath = ResolveEnterpriseLogoShareImageUrlByProjectPath(projectPath, null);
        if (!string.IsNullOrEmpty(byPath))
        {
            return byPath;
        }

        return ToAbsoluteAppUrl(DefaultShareImage);
    }

    public static string GetHouseDescriptionByProjectPath(string projectPath)
    {
        string normalized = NormalizeProjectPath(projectPath);
        if (string.IsNullOrEmpty(normalized))
        {
            return string.Empty;
        }

        try
        {
            string sqlPath = normalized.Replace("'", "''");
            // Uses the same path matching as ResolveEnterpriseLogoShareImageUrlByProjectPath and
            // returns "" when there is no row or an error occurs.
            DataSet myDataSet = Bussiness.Public.Public.GetSQLDataSet(
                "select top 1 HouseDescription from MyConstructionSite where replace(rtrim(projectPath), '\\', '/')='"
                + sqlPath + "' or replace(rtrim(projectPath), '\\', '/')='" + sqlPath + "/'");
            if (myDataSet.Tables[0].Rows.Count > 0)
            {
                return myDataSet.Tables[0].Rows[0]["HouseDescription"].ToString().Trim();
            }
        }
        catch
        {
        }

        return string.Empty;
    }

    /// <summary>优先接口返回的 HouseDescription，否则按 projectPath 查 MyConstructionSite。</summary>
    public static string GetHouseDescriptionFromRowOrProjectPath(DataRow row)
    {
        if (row == null)
        {
            return string.Empty;
        }

        // A non-empty value in the row takes priority, so the database is queried only when the
        // row lacks one.
        if (row.Table.Columns.Contains("HouseDescription"))
        {
            string value = row["HouseDescription"].ToString().Trim();
            if (!string.IsNullOrEmpty(value))
            {
                return value;
            }
        }
        if (row.Table.Columns.Contains("houseDescription"))
        {
            string value = row["houseDescription"].ToString().Trim();
            if (!string.IsNullOrEmpty(value))
            {
                return value;
            }
        }

        string projectPath = null;
        if (row.Table.Columns.Contains("ProjectPath"))
        {
            projectPath = row["ProjectPath"].ToString();
        }
        else if (row.Table.Columns.Contains("projectPath"))
        {
            projectPath = row["projectPath"].ToString();
        }

        // When neither column exists, projectPath stays null, normalizes to "", and the method
        // returns "".
        return GetHouseDescriptionByProjectPath(projectPath);
    }

    /// <summary>form.aspx：施工记录 Memo 作分享描述。</summary>
    public static string ResolveMemoShareDescription(string memo)
    {
        return ResolveShareDescription(memo);
    }

    /// <summary>管线：memo → zfbConsM.DocNo → CID 查施工记录表沿用描述</summary>
    public static string GetPipingMemo(string docNo, string cid, DataRow row)
    {
        // A non-empty Memo in the row wins. Otherwise the CID argument takes precedence over the
        // row's CID, and both go to the zfbConsM lookup.
        if (row != null)
        {
            if (row.Table.Columns.Contains("Memo"))
            {
                string fromRow = row["Memo"].ToString().Trim();
                if (!string.IsNullOrEmpty(fromRow))
                {
                    return fromRow;
                }
            }
            if (row.Table.Columns.Contains("memo"))
            {
                string fromRow = row["memo"].ToString().Trim();
                if (!string.IsNullOrEmpty(fromRow))
                {
                    return fromRow;
                }
            }
            if (string.IsNullOrEmpty(cid) && row.Table.Columns.Contains("CID"))
            {
                cid = row["CID"].ToString();
            }
            if (string.IsNullOrEmpty(cid) && row.Table.Columns.Contains("cid"))
            {
                cid = row["cid"].ToString();
            }
        }
        return QueryZfbConsMemo(docNo, cid);
    }

    private static string QueryZfbConsMemo(string docNo, string cid)
    {
        try
        {
            // The DocNo lookup is accepted only when its memo is non-empty. The CID lookup is the
            // last resort, and its memo is returned even when empty.
            if (!string.IsNullOrWhiteSpace(docNo))
            {
                string safeDocNo = docNo.Trim().Replace("'", "''");
                DataSet myDataSet = Bussiness.Public.Public.GetSQLDataSet(
                    "select top 1 Memo from zfbConsM where DocNo='" + safeDocNo + "'");
                if (myDataSet != null && myDataSet.Tables.Count > 0 && myDataSet.Tables[0].Rows.Count > 0)
                {
                    string docMemo = myDataSet.Tables[0].Rows[0]["Memo"].ToString().Trim();
                    if (!string.IsNullOrEmpty(docMemo))
                    {
                        return docMemo;
                    }
                }
            }
            int cidValue;
            if (!string.IsNullOrWhiteSpace(cid) && int.TryParse(cid.Trim(), out cidValue))
            {
                DataSet myDataSet = Bussiness.Public.Public.GetSQLDataSet(
                    "select top 1 Memo from zfbConsM where CID=" + cidValue);
                if (myDataSet != null && myDataSet.Tables.Count > 0 && myDataSet.Tables[0].Rows.Count > 0)
                {
                    return myDataSet.Tables[0].Rows[0]["Memo"].ToString().Trim();
                }
            }
        }
        catch
        {
        }
        return string.Empty;
    }

    public static string ResolveShareDescription(string rollingCaptionsText)
    {
        string trimmed = (rollingCaptionsText ?? string.Empty).Trim();
        if (string.IsNullOrEmpty(trimmed))
        {
            return DefaultShareDesc;
        }
        if (trimmed.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
            || trimmed.StartsWith("https://", StringComparison.OrdinalIgnoreCase)
            || trimmed.StartsWith("www.", StringComparison.OrdinalIgnoreCase))
        {
            return DefaultShareDesc;
        }
        return trimmed;
    }

    public static string ResolveHouseShareDescription(string houseDescription)
    {
        return ResolveShareDescription(houseDescription);
    }

    public static void ApplyPageShareUrl(Page page, ref string shareUrl)
    {
        if (page != null && page.Request != null && page.Request.Url != null)
        {
            // The URL is rebuilt from the request's scheme, host, path and query; shareUrl is left
            // unchanged when no request URL is available.
            shareUrl = page.Request.Url.GetLeftPart(UriPartial.Path) + page.Request.Url.Query;
        }
    }

    public static void RenderWeixinShareMeta(
        Page page,
        string title,
        string description,
        string imageUrl,
        string pageUrl)
    {
        if (page == null || page.Header == null)
        {
            return;
        }

        // Title and description are normalized first, so the description tag is never empty.
        title = ResolveShareTitle(title, "全景包");
        description = ResolveShareDescription(description);

        // AddMetaTag inserts each tag at the start of the header, so the tags appear in the
        // reverse of these calls. Image and URL tags are added only when values are given.
        AddMetaTag(page, "name", "description", description);
        AddMetaTag(page, "property", "og:type", "website");
        AddMetaTag(page, "property", "og:title", title);
        AddMetaTag(page, "property", "og:description", description);
        if (!string.IsNullOrEmpty(imageUrl))
        {
            AddMetaTag(page, "property", "og:image", imageUrl);
            AddMetaTag(page, "itemprop", "image", imageUrl);
        }
        if (!string.IsNullOrEmpty(pageUrl))
        {
            AddMetaTag(page, "property", "og:url", pageUrl);
        }
        AddMetaTag(page, "property", "og:site_name", "全景包");
        AddMetaTag(page, "itemprop", "name", title);
        AddMetaTag(page, "itemprop", "description", description);
    }

    /// <summary>
    /// Fills meta controls that already exist on the page instead of adding new ones. It also sets
    /// page.Title, and any control passed as null is skipped.
    /// </summary>
    public static void BindShareMetaTags(
        Page page,
        HtmlMeta shareMetaDescription,
        HtmlMeta shareOgTitle,
        HtmlMeta shareOgDescription,
        HtmlMeta shareOgImage,
        HtmlMeta shareOgUrl,
        HtmlMeta shareOgSiteName,
        string title,
        string description,
        string imageUrl,
        string pageUrl)
    {
        if (page == null)
        {
            return;
        }

        title = ResolveShareTitle(title, "全景包");
        description = ResolveShareDescription(description);

        page.Title = title;

        if (shareMetaDescription != null)
        {
            shareMetaDescription.Name = "description";
            shareMetaDescription.Content = description;
        }
        if (shareOgTitle != null)
        {
            shareOgTitle.Attributes["property"] = "og:title";
            shareOgTitle.Content = title;
        }
        if (shareOgDescription != null)
        {
            shareOgDescription.Attributes["property"] = "og:description";
            shareOgDescription.Content = description;
        }
        // Image and URL tags keep their existing content when no value is supplied.
        if (shareOgImage != null && !string.IsNullOrEmpty(imageUrl))
        {
            shareOgImage.Attributes["property"] = "og:image";
            shareOgImage.Content = imageUrl;
        }
        if (shareOgUrl != null && !string.IsNullOrEmpty(pageUrl))
        {
            shareOgUrl.Attributes["property"] = "og:url";
            shareOgUrl.Content = pageUrl;
        }
        if (shareOgSiteName != null)
        {
            shareOgSiteName.Attributes["property"] = "og:site_name";
            shareOgSiteName.Content = "全景包";
        }
    }

    private static void AddMetaTag(Page page, string attrName, string attrValue, string content)
    {
        if (string.IsNullOrEmpty(content))
        {
            return;
        }
        HtmlMeta meta = new HtmlMeta();
        meta.Attributes[attrName] = attrValue;
        meta.Content = content;
        // Inserting at index 0 places each tag before the controls already in the header.
        page.Header.Controls.AddAt(0, meta);
    }
}
