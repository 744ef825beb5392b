/*
 * Builds cache-busting image URLs and removes stale logo files. ResolveUrlWithVersion takes the
 * URL from OssHelper and, when the mapped local file exists, appends its UTC last-write ticks as a
 * "v" query value, so replacing the file changes the URL. ClearLogoVariants deletes each listed
 * logo name as a remote object under the normalized directory key. It then deletes local Logo*
 * files in the OssHelper-mapped directory and, during a request, in the app-relative directory.
 */
using System;
using System.IO;
using System.Web;

/// <summary>
/// 企业站封面图 Logo.jpg 工具（OSS 直链 + 版本号解决微信/浏览器缓存）。
/// </summary>
public static class LogoHelper
{
    public const string CompanyLogoFileName = "Logo.jpg";

    /// <summary>
    /// 用于 img src 的 URL；附加最后修改时间 v= 参数，替换 OSS 上同名文件后微信可强制刷新。
    /// </summary>
    public static string ResolveUrlWithVersion(string relativePath)
    {
        string url = Utility.OssHelper.ResolveUrl(relativePath);
        if (string.IsNullOrEmpty(url))
        {
            // A null URL becomes an empty string, so callers never receive null.
            return url ?? string.Empty;
        }
        try
        {
            string path = Utility.OssHelper.MapPath(relativePath);
            if (File.Exists(path))
            {
                long ticks = File.GetLastWriteTimeUtc(path).Ticks;
                // The separator depends on whether a query already exists: "a/Logo.jpg" becomes
                // "a/Logo.jpg?v=<ticks>", while "a/Logo.jpg?x=1" becomes
                // "a/Logo.jpg?x=1&v=<ticks>".
                return url + (url.IndexOf('?') >= 0 ? "&" : "?") + "v=" + ticks.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        catch
        {
        }
        // A missing file or any IO error leaves the URL unversioned.
        return url;
    }

    /// <summary>
    /// 删除企业目录下所有 Logo* 变体（OSS + 本机），避免上传后仍读到旧文件。
    /// </summary>
    public static void ClearLogoVariants(string relDir)
    {
        string baseRel = Utility.OssHelper.NormalizeKey(relDir);
        if (string.IsNullOrEmpty(baseRel))
        {
            return;
        }
        // The trailing slash makes the joined keys come out as "dir/Logo.png" and not
        // "dirLogo.png".
        if (!baseRel.EndsWith("/"))
        {
            baseRel += "/";
        }

        foreach (string name in LogoVariantNames)
        {
            Utility.OssHelper.TryDeleteObject(baseRel + name);
        }

        DeleteLocalLogoVariants(Utility.OssHelper.MapPath(baseRel));
        if (HttpContext.Current != null)
        {
            DeleteLocalLogoVariants(HttpContext.Current.Server.MapPath("~/" + baseRel));
        }
    }

    private static void DeleteLocalLogoVariants(string dir)
    {
        if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir))
        {
            return;
        }
        foreach (string file in Directory.GetFiles(dir, "Logo*"))
        {
            try
            {
                // Attributes are cleared so that read-only files can still be deleted; a failure
                // on one file is swallowed and the loop moves on.
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// These exact names are the only ones deleted remotely, while local deletion uses the Logo*
    /// pattern and so also removes names missing from this list.
    /// </summary>
    private static readonly string[] LogoVariantNames =
    {
        CompanyLogoFileName,
        "Logo.jpeg",
        "Logo.png",
        "Logo.JPG",
        "Logo.JPEG",
        "Logo.PNG"
    };
}
