/*
 * Maps site-relative resource paths either onto the local web root or onto an OSS bucket,
 * depending on a config switch. When OSS is on, a local work copy is kept under App_Data/oss-work.
 * Every public entry point first runs its path through NormalizeKey and then branches on Enabled.
 * When Enabled is off, plain files under the web root are used. When it is on, reads download
 * objects into the work copy, and writes land there first and reach the bucket only through the
 * Commit, Sync or Upload methods. Pages get either CDN URLs or app-relative URLs, which
 * TryWriteObjectToHttpResponse serves by streaming objects back. One lazily built REST client,
 * shared by all threads, signs every bucket request with the configured key pair.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Xml.Linq;

namespace Utility
{
    /// <summary>
    /// 阿里云 OSS 静态资源管理（userSource、panoBGM、uploadFile、images）
    /// 用 REST 直连，不依赖 SDK。
    /// 配置「Oss:Enabled」为 true 时生效；关闭时自动回退本地目录。
    /// </summary>
    public static class OssHelper
    {
        /// <summary>
        /// Top-level folders whose keys belong in the bucket. IsManagedKey compares keys against
        /// these prefixes without regard to case, so "images/a.png" is managed while "scripts/a.js"
        /// stays local even with OSS on. The trailing slash stops "imagesX/..." from matching.
        /// </summary>
        private static readonly string[] ManagedPrefixes = new[]
        {
            "images/",
            "panoBGM/",
            "uploadFile/",
            "userSource/",
            "userSource_GD/",
            "userSource_GLT/"
        };

        /// <summary>配置页公司 Logo 固定文件名。</summary>
        public const string CompanyLogoFileName = "Logo.jpg";

        /// <summary>
        /// Guards only the first construction of _client in GetClient; after that, readers skip the
        /// lock.
        /// </summary>
        private static readonly object ClientLock = new object();
        /// <summary>
        /// Set once and then reused for the life of the app domain, so later edits to the
        /// Oss:Endpoint, Bucket or key settings are not seen by this field once it holds a client.
        /// </summary>
        private static OssRestClient _client;

        /// <summary>
        /// Read from config on every access, so the switch can change without a restart. Only the
        /// text "true", in any case, turns it on; a missing setting or any other value means local
        /// mode.
        /// </summary>
        public static bool Enabled
        {
            get { return string.Equals(ConfigurationManager.AppSettings["Oss:Enabled"], "true", StringComparison.OrdinalIgnoreCase); }
        }

        public static string CdnBaseUrl
        {
            // Trailing slashes are trimmed so callers can append "/" + key without doubling the
            // slash. A built-in host is used when the setting is absent.
            get { return ((ConfigurationManager.AppSettings["Oss:CdnBaseUrl"] ?? "https://static.tourcdn.example").TrimEnd('/')); }
        }

        private static string MapVirtualPath(string virtualPath)
        {
            // The request context is preferred. Outside a request, the hosting environment is
            // tried. If that also returns null, the path is joined to the app domain root after
            // stripping all leading '~' and '/' characters, so "~/App_Data/x" becomes
            // AppDomainAppPath + "App_Data/x".
            var ctx = HttpContext.Current;
            if (ctx != null)
            {
                return ctx.Server.MapPath(virtualPath);
            }
            // Mono's HostingEnvironment.MapPath answers null outside a request (the background slicing thread)
            return System.Web.Hosting.HostingEnvironment.MapPath(virtualPath)
                ?? Path.Combine(HttpRuntime.AppDomainAppPath, virtualPath.TrimStart('~', '/'));
        }

        /// <summary>
        /// Physical site root. ToSiteRelativePath strips it, and the local branch of
        /// DeleteOssPrefix builds folder paths from it.
        /// </summary>
        private static string WebRootPath
        {
            get { return MapVirtualPath("~/"); }
        }

        /// <summary>
        /// Local mirror of bucket keys: key "userSource/a/b.xml" lives at this root +
        /// "userSource/a/b.xml" with native separators. Every OSS-mode read, write and cache check
        /// goes through this folder.
        /// </summary>
        private static string OssWorkRootPath
        {
            get { return MapVirtualPath("~/App_Data/oss-work/"); }
        }

        public static bool IsManagedKey(string relativePath)
        {
            // Normalizing first means "~/images/a.png", "/images/a.png" and a full URL whose path
            // starts with images/ all count as managed. It also means a key with a ".." segment
            // throws ArgumentException here instead of returning false.
            string key = NormalizeKey(relativePath);
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }
            foreach (var prefix in ManagedPrefixes)
            {
                if (key.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        public static string NormalizeKey(string relativePath)
        {
            if (string.IsNullOrWhiteSpace(relativePath))
            {
                return string.Empty;
            }
            string key = relativePath.Replace('\\', '/').Trim();
            if (key.StartsWith("~/", StringComparison.Ordinal))
            {
                key = key.Substring(2);
            }
            if (key.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || key.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                Uri uri;
                if (Uri.TryCreate(key, UriKind.Absolute, out uri))
                {
                    key = uri.AbsolutePath.TrimStart('/');
                }
            }
            else if (!string.IsNullOrEmpty(CdnBaseUrl))
            {
                // Strips the configured CDN base, matched without case, when the text begins with
                // it followed by a slash.
                string cdnPrefix = CdnBaseUrl.TrimEnd('/') + "/";
                if (key.StartsWith(cdnPrefix, StringComparison.OrdinalIgnoreCase))
                {
                    key = key.Substring(cdnPrefix.Length);
                }
            }
            // Leading slashes are removed only after the URL handling, so "/images/a.png" and
            // "images/a.png" agree. The loop repeats because one Replace pass over "///" leaves
            // "//".
            key = key.TrimStart('/');
            while (key.Contains("//"))
            {
                key = key.Replace("//", "/");
            }
            // Checked last, on the final key, so a ".." that reached the key by any route above
            // raises ArgumentException. Without this check, Path.Combine with the work root or web
            // root could resolve outside those folders.
            if (HasParentOrRootedSegment(key))
            {
                throw new ArgumentException("路径包含非法片段: " + relativePath, "relativePath");
            }
            return key;
        }

        /// <summary>
        /// A colon as the second character flags drive-letter forms such as "C:/x". Segments are
        /// trimmed before the comparison, so " .. " counts, while "..." or "a..b" do not.
        /// </summary>
        private static bool HasParentOrRootedSegment(string key)
        {
            if (key.Length >= 2 && key[1] == ':')
            {
                return true;
            }
            foreach (string segment in key.Split('/'))
            {
                if (segment.Trim() == "..")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 删除文件接口里的 URL 可能是 CDN 完整地址、~/... 或曾被插件改写过的路径。
        /// 优先使用图片路径，为空或为 "undefined" 时才回退为 relBase+fileName。
        /// </summary>
        public static string ResolveRemoveKrFileKey(string relBase, string fileName, string imgPath)
        {
            // The text "undefined", in any case, counts as missing, the same as null or
            // whitespace. In those cases the key is built from the base folder plus the file name.
            if (string.IsNullOrWhiteSpace(imgPath) ||
                string.Equals(imgPath, "undefined", StringComparison.OrdinalIgnoreCase))
            {
                return NormalizeKey(relBase + fileName);
            }
            // An image path that normalizes to nothing, such as "/" or "~/", also falls back to
            // relBase + fileName, so a usable key is produced whenever the base folder and file
            // name give one.
            string key = NormalizeKey(imgPath);
            if (!string.IsNullOrEmpty(key))
            {
                return key;
            }
            return NormalizeKey(relBase + fileName);
        }

        public static string ResolveUrl(string relativePath)
        {
            // With OSS on, "~/images/a.png" becomes the CDN base + "/images/a.png". With OSS off,
            // or for an unmanaged key, the input is returned unchanged rather than the normalized
            // key, so "~/" forms still need resolving by the caller.
            string key = NormalizeKey(relativePath);
            if (string.IsNullOrEmpty(key))
            {
                // An empty key returns the original text, or an empty string for null, and never a
                // bare CDN base.
                return relativePath ?? string.Empty;
            }
            if (!Enabled || !IsManagedKey(key))
            {
                return relativePath;
            }
            return CdnBaseUrl + "/" + key;
        }

        /// <summary>资源 URL 附加文件修改时间作为版本号，避免浏览器/CDN 对同一路径缓存旧文件。</summary>
        public static string ResolveUrlWithVersion(string relativePath)
        {
            // The version is the file's last-write time in UTC ticks, appended as "?v=<ticks>", or
            // as "&v=<ticks>" when the URL already has a query. The value changes whenever the
            // file is rewritten, so the URL changes too.
            string url = ResolveUrl(relativePath);
            if (string.IsNullOrEmpty(url))
            {
                return url ?? string.Empty;
            }
            long ticks = GetManagedFileVersionTicks(relativePath);
            // No known file means no version parameter. With OSS on, only the work copy is
            // checked, so an object that was never downloaded is linked without a version.
            if (ticks <= 0)
            {
                return url;
            }
            return url + (url.IndexOf('?') >= 0 ? "&" : "?") + "v=" + ticks.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Makes no network call; it reads only the local file or the work copy.
        /// </summary>
        private static long GetManagedFileVersionTicks(string relativePath)
        {
            string key = NormalizeKey(relativePath);
            if (string.IsNullOrEmpty(key))
            {
                return 0;
            }
            if (!Enabled)
            {
                string local = MapVirtualPath("~/" + key);
                if (!File.Exists(local))
                {
                    return 0;
                }
                return File.GetLastWriteTimeUtc(local).Ticks;
            }
            string workPath = Path.Combine(OssWorkRootPath, key.Replace('/', Path.DirectorySeparatorChar));
            if (File.Exists(workPath))
            {
                return File.GetLastWriteTimeUtc(workPath).Ticks;
            }
            return 0;
        }

        /// <summary>替换 Logo 时删除 Logo.jpg 及历史上的 Logo.png 等同名变体，避免配置页仍引用旧扩展名导致 404。</summary>
        public static void ClearLogoVariants(string relDir)
        {
            // Removes every file whose name starts with "Logo" from three places: bucket objects
            // under the folder, the work-copy folder, and the web-root folder. A logo that
            // switched extensions therefore leaves no stale variant anywhere.
            string key = NormalizeKey(relDir);
            if (string.IsNullOrEmpty(key))
            {
                return;
            }
            // The trailing slash makes the listing prefix "a/b/", so objects under a sibling
            // "a/bc/" are not touched.
            if (!key.EndsWith("/"))
            {
                key += "/";
            }

            if (Enabled)
            {
                // Listing errors, including an incomplete configuration thrown by GetClient, are
                // swallowed so that local cleanup still runs.
                try
                {
                    // The listing includes nested keys and Path.GetFileName takes the last
                    // segment, so a "Logo*" object in a subfolder below relDir is deleted too.
                    foreach (string objectKey in GetClient().ListObjectKeys(key))
                    {
                        string fileName = Path.GetFileName(objectKey);
                        if (!string.IsNullOrEmpty(fileName) && fileName.StartsWith("Logo", StringComparison.OrdinalIgnoreCase))
                        {
                            TryDeleteObject(objectKey);
                        }
                    }
                }
                catch
                {
                    // Logo 可能仅存在于本地站点目录
                }
            }

            // Both local folders are cleaned whether OSS is on or off, since either may hold a
            // copy.
            DeleteLocalLogoVariants(Path.Combine(OssWorkRootPath, key.Replace('/', Path.DirectorySeparatorChar)));
            DeleteLocalLogoVariants(MapVirtualPath("~/" + key));
        }

        private static void DeleteLocalLogoVariants(string dir)
        {
            if (!Directory.Exists(dir))
            {
                return;
            }
            // Only the top level of the folder is searched, unlike the bucket listing above.
            foreach (string path in Directory.GetFiles(dir, "Logo*"))
            {
                try
                {
                    // Attributes are reset first so read-only files can be deleted. A failure on
                    // one file is ignored and the loop moves on.
                    File.SetAttributes(path, FileAttributes.Normal);
                    File.Delete(path);
                }
                catch
                {
                }
            }
        }

        public static bool UseCdnRedirect
        {
            // Requires both the global OSS switch and its own setting, so turning OSS off also
            // disables redirects.
            get { return Enabled && string.Equals(ConfigurationManager.AppSettings["Oss:UseCdnRedirect"], "true", StringComparison.OrdinalIgnoreCase); }
        }

        /// <summary>
        /// 应用同域路径（无域名）。页面里的图片优先走 HttpHandler 代理，不依赖外网 CDN 的 200/404 缓存。
        /// </summary>
        public static string GetAppServeUrl(string relativePath)
        {
            // Returns an app-root-relative path, not a full URL: with the app at "/tour", key
            // "images/a.png" gives "/tour/images/a.png". Pages using it are served by the app's
            // own handler rather than the CDN.
            string key = NormalizeKey(relativePath);
            if (string.IsNullOrEmpty(key))
            {
                return relativePath ?? string.Empty;
            }

            string appPath = "~/" + key.TrimStart('/');
            if (HttpContext.Current != null)
            {
                return VirtualPathUtility.ToAbsolute(appPath);
            }

            // Outside a request, VirtualPathUtility is not used; the application virtual path is
            // joined by hand, with "/" when none is known.
            string basePath = System.Web.Hosting.HostingEnvironment.ApplicationVirtualPath ?? "/";
            if (!basePath.EndsWith("/"))
            {
                basePath += "/";
            }
            return basePath + key.TrimStart('/');
        }

        /// <summary>生成带站点域名的完整 URL（分享页 og:image 等需绝对地址）。</summary>
        public static string GetAbsoluteAppUrl(string relativePath)
        {
            // Prefixes the scheme, host and port of the current request. Outside a request, or
            // without a request URL, the relative path from GetAppServeUrl comes back unchanged.
            string serve = GetAppServeUrl(relativePath);
            if (string.IsNullOrEmpty(serve))
            {
                return serve;
            }
            // GetAppServeUrl returns its input unchanged when the key is empty, so an already
            // absolute URL can arrive here and is passed through.
            if (serve.StartsWith("http://", StringComparison.OrdinalIgnoreCase) ||
                serve.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                return serve;
            }
            HttpContext ctx = HttpContext.Current;
            if (ctx != null && ctx.Request != null && ctx.Request.Url != null)
            {
                string authority = ctx.Request.Url.GetLeftPart(UriPartial.Authority);
                if (!serve.StartsWith("/"))
                {
                    serve = "/" + serve;
                }
                return authority + serve;
            }
            return serve;
        }

        /// <summary>
        /// 分享页缩略图：优先当前缩略场景的切片 thumb，否则依次回退场景 1–8，最后用默认 u46.png。
        /// </summary>
        public static string ResolveShareThumbUrl(string projectPath, string sceneIndex)
        {
            // Candidate order is the requested scene first, then scenes 1 to 8 with the requested
            // one not repeated. For sceneIndex "3" the order is 3, 1, 2, 4, 5, 6, 7, 8. An empty
            // project path goes straight to the default image.
            string proj = (projectPath ?? string.Empty).TrimEnd('/', '\\');
            if (string.IsNullOrEmpty(proj))
            {
                return GetAbsoluteAppUrl("images/u46.png");
            }

            var candidates = new List<string>();
            if (!string.IsNullOrWhiteSpace(sceneIndex))
            {
                candidates.Add(proj + "/vtour/panos/" + sceneIndex.Trim() + ".tiles/thumb.jpg");
            }
            for (int i = 1; i <= 8; i++)
            {
                string path = proj + "/vtour/panos/" + i + ".tiles/thumb.jpg";
                // Compared without case, matching how file names are compared elsewhere in this
                // class.
                if (!candidates.Contains(path, StringComparer.OrdinalIgnoreCase))
                {
                    candidates.Add(path);
                }
            }

            foreach (string rel in candidates)
            {
                // SafeFileExists turns OSS errors into "missing". With OSS on, each candidate
                // absent from the work copy costs one HEAD request, so up to nine.
                if (SafeFileExists(rel))
                {
                    return GetAbsoluteAppUrl(rel);
                }
            }
            return GetAbsoluteAppUrl("images/u46.png");
        }

        /// <summary>
        /// 从 OSS 拉取对象并写入 HTTP 响应（统一域名输出，避免 CDN 对已存在文件返回 404）。
        /// </summary>
        public static bool TryWriteObjectToHttpResponse(string relativeKey, HttpContext context)
        {
            // Returns false when OSS is off, the context is null, or the key is empty or
            // unmanaged, so the caller can fall back to other handling. A ".." key throws from
            // NormalizeKey before the try block.
            if (!Enabled || context == null)
            {
                return false;
            }
            string key = NormalizeKey(relativeKey);
            if (string.IsNullOrEmpty(key) || !IsManagedKey(key))
            {
                return false;
            }

            // For HEAD, only status and headers are written. The object is still fetched with GET,
            // and its body is simply not copied.
            bool isHead = string.Equals(context.Request.HttpMethod, "HEAD", StringComparison.OrdinalIgnoreCase);
            HttpWebResponse resp = null;
            try
            {
                resp = GetClient().GetObjectResponse(key);
                string contentType = resp.ContentType;
                if (string.IsNullOrEmpty(contentType))
                {
                    contentType = GuessContentType(key);
                }
                context.Response.StatusCode = (int)HttpStatusCode.OK;
                context.Response.ContentType = contentType;
                // ContentLength is -1 when the bucket sends no length, and in that case the header
                // is left out.
                if (resp.ContentLength >= 0)
                {
                    context.Response.AddHeader("Content-Length", resp.ContentLength.ToString(CultureInfo.InvariantCulture));
                }
                // Public caching for 24 hours, identical to the work-copy branch, so both paths
                // give the same caching.
                context.Response.Cache.SetCacheability(HttpCacheability.Public);
                context.Response.Cache.SetMaxAge(TimeSpan.FromHours(24));
                if (!isHead)
                {
                    using (Stream stream = resp.GetResponseStream())
                    {
                        if (stream != null)
                        {
                            stream.CopyTo(context.Response.OutputStream);
                        }
                    }
                }
                return true;
            }
            catch
            {
                // Any failure while fetching or copying falls back to the work copy. That fallback
                // returns false when no work copy exists, leaving the caller to answer.
                return TryWriteLocalWorkFileToHttpResponse(key, context, isHead);
            }
            finally
            {
                // Closed on every path, including success, to release the connection. Errors while
                // closing are ignored.
                if (resp != null)
                {
                    try
                    {
                        resp.Close();
                    }
                    catch
                    {
                    }
                }
            }
        }

        private static bool TryWriteLocalWorkFileToHttpResponse(string key, HttpContext context, bool isHead)
        {
            // The content type comes only from the extension, since there are no upstream headers.
            // TransmitFile hands the file to the response.
            string physical = Path.Combine(OssWorkRootPath, key.Replace('/', Path.DirectorySeparatorChar));
            if (!File.Exists(physical))
            {
                return false;
            }
            context.Response.StatusCode = (int)HttpStatusCode.OK;
            context.Response.ContentType = GuessContentType(key);
            context.Response.AddHeader("Content-Length", new FileInfo(physical).Length.ToString(CultureInfo.InvariantCulture));
            context.Response.Cache.SetCacheability(HttpCacheability.Public);
            context.Response.Cache.SetMaxAge(TimeSpan.FromHours(24));
            if (!isHead)
            {
                context.Response.TransmitFile(physical);
            }
            return true;
        }

        private static string GuessContentType(string objectKey)
        {
            // Extensions are compared in lower case, and a missing or unknown extension gives
            // "application/octet-stream". This table maps ".css"; the client's own table, used
            // when uploading, does not.
            string ext = Path.GetExtension(objectKey);
            if (string.IsNullOrEmpty(ext))
            {
                return "application/octet-stream";
            }
            switch (ext.ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg": return "image/jpeg";
                case ".png": return "image/png";
                case ".gif": return "image/gif";
                case ".mp3": return "audio/mpeg";
                case ".xml": return "application/xml";
                case ".html": return "text/html";
                case ".js": return "application/javascript";
                case ".swf": return "application/x-shockwave-flash";
                case ".css": return "text/css";
                default: return "application/octet-stream";
            }
        }

        /// <summary>
        /// 获取可写物理路径（OSS 开启时写入 App_Data/oss-work）。
        /// </summary>
        public static string GetStoragePhysicalPath(string relativePath)
        {
            // Returns a folder path ending in a separator. With OSS off, the web-root folder is
            // returned without being created. With OSS on, it is the matching work-copy folder,
            // created if missing, and files written there reach the bucket only after a commit.
            // Example: "userSource/a" gives the work root + "userSource/a/".
            string key = NormalizeKey(relativePath);
            if (!Enabled)
            {
                string local = MapVirtualPath("~/" + key);
                if (!local.EndsWith("\\") && !local.EndsWith("/"))
                {
                    return local + Path.DirectorySeparatorChar;
                }
                return local;
            }

            string workPath = Path.Combine(OssWorkRootPath, key.Replace('/', Path.DirectorySeparatorChar));
            if (!workPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                workPath += Path.DirectorySeparatorChar;
            }
            if (!Directory.Exists(workPath))
            {
                Directory.CreateDirectory(workPath);
            }
            return workPath;
        }

        /// <summary>获取可读物理路径（开启 OSS 时先从 OSS 下载到本地工作区）。</summary>
        public static string GetReadablePhysicalPath(string relativePath)
        {
            // With OSS on, an existing work copy is returned as is, even if the bucket holds
            // something newer; otherwise the object is downloaded first. A missing object or any
            // bucket error throws, unlike TryGetReadablePhysicalPath.
            string key = NormalizeKey(relativePath);
            if (!Enabled)
            {
                return MapVirtualPath("~/" + key);
            }

            string workPath = Path.Combine(OssWorkRootPath, key.Replace('/', Path.DirectorySeparatorChar));
            string dir = Path.GetDirectoryName(workPath);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            if (!File.Exists(workPath))
            {
                GetClient().DownloadObject(key, workPath);
            }
            return workPath;
        }

        public static bool FileExists(string relativePath)
        {
            // With OSS on, the work copy is checked first and the bucket is asked only on a local
            // miss. Bucket errors other than 404 propagate.
            string key = NormalizeKey(relativePath);
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }
            if (!Enabled)
            {
                return File.Exists(MapVirtualPath("~/" + key));
            }
            string workPath = Path.Combine(OssWorkRootPath, key.Replace('/', Path.DirectorySeparatorChar));
            if (File.Exists(workPath))
            {
                return true;
            }
            return GetClient().ObjectExists(key);
        }

        /// <summary>OSS 访问出错时返回 false，避免 FileExists 抛错导致上传失败。</summary>
        public static bool SafeFileExists(string relativePath)
        {
            // Every exception becomes false, including ArgumentException from a path with a ".."
            // segment.
            try
            {
                return FileExists(relativePath);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 判断 tour.xml 是否为可播放的完整副本（非占位、非首页水印预览）。
        /// </summary>
        public static bool IsCompleteTourXml(string relativePath)
        {
            // A file counts as complete only if it can be read, contains none of the three
            // bracketed markers, and contains "<scene" somewhere, matched without case. Example: a
            // file with scenes that also contains "[PREVIEW]" returns false. Any exception,
            // including a failed download, also gives false.
            try
            {
                string physical = TryGetReadablePhysicalPath(relativePath);
                if (string.IsNullOrEmpty(physical) || !File.Exists(physical))
                {
                    return false;
                }
                string xml = File.ReadAllText(physical, Encoding.UTF8);
                if (string.IsNullOrWhiteSpace(xml))
                {
                    return false;
                }
                if (xml.IndexOf("[PREVIEW]", StringComparison.Ordinal) >= 0)
                {
                    return false;
                }
                if (xml.IndexOf("[IMAGE]", StringComparison.Ordinal) >= 0)
                {
                    return false;
                }
                if (xml.IndexOf("[VIEWLIMITS]", StringComparison.Ordinal) >= 0)
                {
                    return false;
                }
                return xml.IndexOf("<scene", StringComparison.OrdinalIgnoreCase) >= 0;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Swallows all errors, including the ArgumentException from a bad key.
        /// </summary>
        public static void TryDeleteObject(string relativeKey)
        {
            try
            {
                DeleteObject(relativeKey);
            }
            catch
            {
                // 清理缓存失败不影响主流程
            }
        }

        /// <summary>
        /// Swallows all errors, so a failure partway through can leave some objects or local files
        /// behind without notice.
        /// </summary>
        public static void TryDeleteOssPrefix(string relativePrefix)
        {
            try
            {
                DeleteOssPrefix(relativePrefix);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取可读文件物理路径；开启 OSS 时从 OSS 下载到工作区。不存在时返回 null。
        /// </summary>
        public static string TryGetReadablePhysicalPath(string relativePath)
        {
            // With OSS on, a missing work copy is downloaded on demand. Any failure, including
            // incomplete OSS config, gives null. If writing fails, DownloadObject removes the
            // partial file first, so a later call tries again rather than reading a truncated
            // copy.
            string key = NormalizeKey(relativePath);
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }
            if (!Enabled)
            {
                string local = MapVirtualPath("~/" + key);
                return File.Exists(local) ? local : null;
            }

            string workPath = Path.Combine(OssWorkRootPath, key.Replace('/', Path.DirectorySeparatorChar));
            if (File.Exists(workPath))
            {
                return workPath;
            }

            try
            {
                string dir = Path.GetDirectoryName(workPath);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                GetClient().DownloadObject(key, workPath);
                return workPath;
            }
            catch
            {
                return null;
            }
        }

        public static void UploadFile(string relativeKey, string localPath)
        {
            // Does not check Enabled; it always talks to the bucket and throws if the OSS settings
            // are incomplete.
            string key = NormalizeKey(relativeKey);
            GetClient().UploadFile(key, localPath);
        }

        public static void UploadStream(string relativeKey, Stream stream)
        {
            // The stream must report its Length, because the client sends it as Content-Length.
            string key = NormalizeKey(relativeKey);
            GetClient().UploadStream(key, stream);
        }

        public static void DeleteObject(string relativeKey)
        {
            // With OSS on, the bucket object is deleted first. If that throws, the work copy is
            // left in place.
            string key = NormalizeKey(relativeKey);
            if (!Enabled)
            {
                string local = MapVirtualPath("~/" + key);
                if (File.Exists(local))
                {
                    File.SetAttributes(local, FileAttributes.Normal);
                    File.Delete(local);
                }
                return;
            }
            GetClient().DeleteObject(key);
            string workPath = Path.Combine(OssWorkRootPath, key.Replace('/', Path.DirectorySeparatorChar));
            if (File.Exists(workPath))
            {
                File.SetAttributes(workPath, FileAttributes.Normal);
                File.Delete(workPath);
            }
        }

        public static void DeleteOssPrefix(string relativePrefix)
        {
            // An empty key returns at once; without this check the trailing slash below would turn
            // it into "/". The slash keeps "a/p" from also matching "a/pp/".
            string key = NormalizeKey(relativePrefix);
            if (string.IsNullOrEmpty(key))
            {
                return;
            }
            if (!key.EndsWith("/"))
            {
                key += "/";
            }
            if (!Enabled)
            {
                // With OSS off, the whole local folder is removed recursively after attributes are
                // reset, so read-only files do not block the delete.
                string localDir = Path.Combine(WebRootPath, key.Replace('/', Path.DirectorySeparatorChar));
                if (Directory.Exists(localDir))
                {
                    SetDirectoryNormal(localDir);
                    Directory.Delete(localDir, true);
                }
                return;
            }
            // Each listed object is deleted with its own request. An error stops the loop, leaving
            // the remaining objects and the work folder as they are.
            foreach (string objectKey in GetClient().ListObjectKeys(key))
            {
                GetClient().DeleteObject(objectKey);
            }
            string workDir = Path.Combine(OssWorkRootPath, key.Replace('/', Path.DirectorySeparatorChar));
            if (Directory.Exists(workDir))
            {
                SetDirectoryNormal(workDir);
                Directory.Delete(workDir, true);
            }
        }

        /// <summary>把本地工作目录同步到 OSS。</summary>
        public static void SyncDirectoryToOss(string localDirectory, string ossPrefix)
        {
            // A null cutoff makes the overload below upload every file under the folder.
            SyncDirectoryToOss(localDirectory, ossPrefix, default(DateTime?));
        }

        /// <summary>
        /// When changedSinceUtc is given, files last written before it are skipped. Passing a time
        /// taken before a batch of writes therefore uploads only the files written after it.
        /// </summary>
        public static void SyncDirectoryToOss(string localDirectory, string ossPrefix, DateTime? changedSinceUtc)
        {
            if (!Enabled)
            {
                return;
            }
            string prefix = NormalizeKey(ossPrefix);
            if (!string.IsNullOrEmpty(prefix) && !prefix.EndsWith("/"))
            {
                prefix += "/";
            }
            if (!Directory.Exists(localDirectory))
            {
                return;
            }
            // The root is made absolute with one trailing separator so that Substring yields the
            // part below it. For example, root ".../p/" and file ".../p/vtour/a.xml" give
            // "vtour/a.xml", which is then uploaded as prefix + "vtour/a.xml".
            string root = Path.GetFullPath(localDirectory.TrimEnd('\\', '/') + Path.DirectorySeparatorChar);
            foreach (string file in Directory.GetFiles(localDirectory, "*.*", SearchOption.AllDirectories))
            {
                if (changedSinceUtc.HasValue &&
                    File.GetLastWriteTimeUtc(file) < changedSinceUtc.Value)
                {
                    continue;
                }
                string relative = file.Substring(root.Length).Replace('\\', '/');
                // Each file is a separate PUT. The first failure stops the loop, and files already
                // sent stay in the bucket.
                UploadFile(prefix + relative, file);
            }
        }

        /// <summary>
        /// 清除工作区中本场景旧的 tiles 及已上传的本地原图，其他场景不受影响。
        /// </summary>
        public static void ReleasePanoSliceWorkCache(string projectRelativePrefix, string sceneTagName, string uploadedImagePhysicalPath)
        {
            // Touches only local files: the scene's "<prefix>/vtour/panos/<tag>.tiles" work folder
            // and the given uploaded image. Bucket objects are left as they are, and other scenes'
            // tile folders are untouched.
            if (!Enabled)
            {
                return;
            }
            string key = NormalizeKey(projectRelativePrefix).TrimEnd('/');
            if (string.IsNullOrEmpty(key))
            {
                return;
            }
            string workPath = Path.Combine(OssWorkRootPath, key.Replace('/', Path.DirectorySeparatorChar));
            if (!string.IsNullOrEmpty(sceneTagName))
            {
                TryDeleteDirectory(Path.Combine(workPath, "vtour", "panos", sceneTagName + ".tiles"));
            }
            // The uploaded image is deleted wherever it lives, not only inside the work root. A
            // failed delete is ignored.
            if (!string.IsNullOrEmpty(uploadedImagePhysicalPath) && File.Exists(uploadedImagePhysicalPath))
            {
                try
                {
                    File.SetAttributes(uploadedImagePhysicalPath, FileAttributes.Normal);
                    File.Delete(uploadedImagePhysicalPath);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 清理久未修改的 oss-work 工作副本（仅 App_Data/oss-work 内）。
        /// 可选在配置中设置 Oss:WorkCacheMaxAgeHours（默认 24 小时）。
        /// </summary>
        public static void PruneStaleWorkCache()
        {
            // Only folders two levels below the three userSource roots are pruned, i.e.
            // <root>/<author>/<project>. An unset, non-numeric, zero or negative setting keeps the
            // 24-hour default, so the cutoff with the default is the current UTC time minus 24
            // hours.
            if (!Enabled)
            {
                return;
            }
            int maxHours = 24;
            string cfg = ConfigurationManager.AppSettings["Oss:WorkCacheMaxAgeHours"];
            int parsed;
            if (!string.IsNullOrEmpty(cfg) && int.TryParse(cfg, out parsed) && parsed > 0)
            {
                maxHours = parsed;
            }
            if (maxHours <= 0)
            {
                return;
            }
            DateTime cutoff = DateTime.UtcNow.AddHours(-maxHours);
            string[] workRoots = new[] { "userSource", "userSource_GD", "userSource_GLT" };
            foreach (string root in workRoots)
            {
                string rootPath = Path.Combine(OssWorkRootPath, root);
                if (!Directory.Exists(rootPath))
                {
                    continue;
                }
                foreach (string authorDir in Directory.GetDirectories(rootPath))
                {
                    foreach (string projectDir in Directory.GetDirectories(authorDir))
                    {
                        try
                        {
                            // A folder's own write time moves when entries directly inside it are
                            // added, removed or renamed, not when a file deeper down is rewritten.
                            // A project whose changes all sit in subfolders can therefore look
                            // stale here.
                            if (Directory.GetLastWriteTimeUtc(projectDir) < cutoff)
                            {
                                TryDeleteDirectory(projectDir);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets attributes and then deletes recursively. All errors are ignored.
        /// </summary>
        private static void TryDeleteDirectory(string dirPath)
        {
            if (string.IsNullOrEmpty(dirPath) || !Directory.Exists(dirPath))
            {
                return;
            }
            try
            {
                SetDirectoryNormal(dirPath);
                Directory.Delete(dirPath, true);
            }
            catch
            {
            }
        }

        public static string ToSiteRelativePath(string absoluteOrRelativePath)
        {
            if (string.IsNullOrEmpty(absoluteOrRelativePath))
            {
                return absoluteOrRelativePath;
            }
            // The work root sits inside the web root under App_Data, so it is tested first. If the
            // web root were tested first, a work path would come back as "App_Data/oss-work/..."
            // instead of its bucket key.
            string workRoot = OssWorkRootPath;
            if (Enabled && absoluteOrRelativePath.StartsWith(workRoot, StringComparison.OrdinalIgnoreCase))
            {
                return absoluteOrRelativePath.Substring(workRoot.Length).Replace('\\', '/');
            }
            string webRoot = WebRootPath;
            if (absoluteOrRelativePath.StartsWith(webRoot, StringComparison.OrdinalIgnoreCase))
            {
                return absoluteOrRelativePath.Substring(webRoot.Length).Replace('\\', '/');
            }
            // Anything that is under neither root is treated as a key or URL and normalized, which
            // can throw for ".." segments.
            return NormalizeKey(absoluteOrRelativePath);
        }

        public static string MapPath(string relativePath)
        {
            // An empty key maps to the web root. Unmanaged keys, and all keys when OSS is off, map
            // straight into the web root.
            string key = NormalizeKey(relativePath);
            if (string.IsNullOrEmpty(key))
            {
                return WebRootPath;
            }
            if (!Enabled || !IsManagedKey(key))
            {
                return MapVirtualPath("~/" + key);
            }

            string workPath = Path.Combine(OssWorkRootPath, key.Replace('/', Path.DirectorySeparatorChar));
            // A key with an extension is treated as a file; its parent folder is created and the
            // object is downloaded if it exists and no work copy is present. A missing object
            // still returns the path so a new file can be written there. A folder named like
            // "3.tiles" also has an extension and takes this branch, so it gets no trailing
            // separator.
            bool looksLikeFile = Path.HasExtension(key);
            if (looksLikeFile)
            {
                string dir = Path.GetDirectoryName(workPath);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                if (!File.Exists(workPath) && GetClient().ObjectExists(key))
                {
                    GetClient().DownloadObject(key, workPath);
                }
                return workPath;
            }

            // Folder keys get a trailing separator and are created in the work copy; nothing is
            // downloaded for them.
            if (!workPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                workPath += Path.DirectorySeparatorChar;
            }
            if (!Directory.Exists(workPath))
            {
                Directory.CreateDirectory(workPath);
            }
            return workPath;
        }

        public static void CommitFile(string relativePath)
        {
            // Does nothing when OSS is off, or when no work copy exists for the key.
            if (!Enabled)
            {
                return;
            }
            string key = NormalizeKey(relativePath);
            string workPath = Path.Combine(OssWorkRootPath, key.Replace('/', Path.DirectorySeparatorChar));
            if (File.Exists(workPath))
            {
                UploadFile(key, workPath);
            }
        }

        public static void CommitPhysicalPath(string physicalPath)
        {
            // ToSiteRelativePath turns the physical path back into a key, so the path should lie
            // under the work root when OSS is on.
            CommitFile(ToSiteRelativePath(physicalPath));
        }

        public static void TryCommitPhysicalPath(string physicalPath)
        {
            try
            {
                CommitPhysicalPath(physicalPath);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uploads every file under the project's work folder, with no date filter. MapPath creates
        /// that folder when it is missing, and an empty folder uploads nothing.
        /// </summary>
        public static void CommitProject(string projectRelativePath)
        {
            if (!Enabled)
            {
                return;
            }
            string key = NormalizeKey(projectRelativePath);
            string root = MapPath(key).TrimEnd('\\', '/');
            SyncDirectoryToOss(root, key);
        }

        public static string EnsureLocalProjectDirectory(string projectRelativePath)
        {
            // The trailing slash makes the prefix "a/p/", so the listing leaves out siblings such
            // as "a/pp/". It also makes MapPath treat the key as a folder, since a path ending in
            // "/" has no extension.
            string key = NormalizeKey(projectRelativePath);
            if (!key.EndsWith("/"))
            {
                key += "/";
            }
            if (!Enabled || !IsManagedKey(key))
            {
                return MapVirtualPath("~/" + key).TrimEnd('\\', '/');
            }

            // Only missing files are downloaded; existing local files are kept even if the bucket
            // holds newer content. The result has no trailing separator.
            string localRoot = MapPath(key).TrimEnd('\\', '/');
            foreach (string objectKey in GetClient().ListObjectKeys(key))
            {
                string suffix = objectKey.Substring(key.Length);
                // An empty suffix means an object whose key equals the prefix itself, which has no
                // file to create.
                if (string.IsNullOrEmpty(suffix))
                {
                    continue;
                }
                string dest = Path.Combine(localRoot, suffix.Replace('/', Path.DirectorySeparatorChar));
                string dir = Path.GetDirectoryName(dest);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                if (!File.Exists(dest))
                {
                    GetClient().DownloadObject(objectKey, dest);
                }
            }
            return localRoot;
        }

        private static OssRestClient GetClient()
        {
            // Double-checked: the lock-free read covers later calls, and the second check stops
            // two threads that both saw null from each building a client. Missing settings throw
            // on every call, because nothing is stored until all four settings are present.
            if (_client != null)
            {
                return _client;
            }
            lock (ClientLock)
            {
                if (_client != null)
                {
                    return _client;
                }
                string endpoint = ConfigurationManager.AppSettings["Oss:Endpoint"];
                string bucket = ConfigurationManager.AppSettings["Oss:Bucket"];
                string accessKeyId = ConfigurationManager.AppSettings["Oss:AccessKeyId"];
                string accessKeySecret = ConfigurationManager.AppSettings["Oss:AccessKeySecret"];
                if (string.IsNullOrEmpty(endpoint) || string.IsNullOrEmpty(bucket) ||
                    string.IsNullOrEmpty(accessKeyId) || string.IsNullOrEmpty(accessKeySecret))
                {
                    throw new InvalidOperationException("OSS 配置不完整，请检查 Web.config 中 Oss:* 项。");
                }
                _client = new OssRestClient(endpoint, bucket, accessKeyId, accessKeySecret);
                return _client;
            }
        }

        private static void SetDirectoryNormal(string dirPath)
        {
            // Clears attributes such as read-only on every nested folder and file, since
            // Directory.Delete with recursion fails on read-only entries. The top folder's own
            // attributes are left as they are.
            foreach (string subDir in Directory.GetDirectories(dirPath, "*", SearchOption.AllDirectories))
            {
                new DirectoryInfo(subDir).Attributes = FileAttributes.Normal;
            }
            foreach (string file in Directory.GetFiles(dirPath, "*.*", SearchOption.AllDirectories))
            {
                File.SetAttributes(file, FileAttributes.Normal);
            }
        }

        /// <summary>轻量 REST 客户端：使用 OSS 经典 API 与 HMAC-SHA1 签名。</summary>
        private sealed class OssRestClient
        {
            /// <summary>
            /// HttpWebRequest refuses Date and Content-Type through the Headers indexer because
            /// they are restricted headers, so the non-public WebHeaderCollection method is located
            /// by reflection. If the runtime lacks it, the field is null and
            /// SetHeaderWithoutValidate throws.
            /// </summary>
            private static readonly System.Reflection.MethodInfo AddHeaderWithoutValidate =
                typeof(WebHeaderCollection).GetMethod(
                    "AddWithoutValidate",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                    null,
                    new[] { typeof(string), typeof(string) },
                    null);
            private readonly string _endpoint;
            private readonly string _bucket;
            private readonly string _accessKeyId;
            private readonly string _accessKeySecret;

            public OssRestClient(string endpoint, string bucket, string accessKeyId, string accessKeySecret)
            {
                // Any scheme and trailing slash are stripped, because requests always use https
                // with the bucket name in front of the endpoint. Values are trimmed so stray
                // whitespace in config does not enter the host or the signature.
                _endpoint = endpoint.Trim();
                if (_endpoint.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                {
                    _endpoint = _endpoint.Substring(8);
                }
                else if (_endpoint.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
                {
                    _endpoint = _endpoint.Substring(7);
                }
                _endpoint = _endpoint.TrimEnd('/');
                _bucket = bucket.Trim();
                _accessKeyId = accessKeyId.Trim();
                _accessKeySecret = accessKeySecret.Trim();
            }

            private string Host
            {
                // Virtual-host style: the bucket name becomes the first label of the host, and the
                // URL path holds only the object key.
                get { return _bucket + "." + _endpoint; }
            }

            public bool ObjectExists(string objectKey)
            {
                try
                {
                    // GetResponse turns a WebException that carries a response into an
                    // InvalidOperationException, so a 404 arrives through the second handler. A
                    // WebException with no response is rethrown unchanged and passes through the
                    // first handler as is.
                    using (HttpWebResponse resp = GetResponse(CreateRequest("HEAD", objectKey, null, null)))
                    {
                        return resp.StatusCode == HttpStatusCode.OK;
                    }
                }
                catch (WebException ex)
                {
                    var hwr = ex.Response as HttpWebResponse;
                    if (hwr != null && hwr.StatusCode == HttpStatusCode.NotFound)
                    {
                        return false;
                    }
                    throw WrapWebException(ex);
                }
                catch (InvalidOperationException ex)
                    when (ex.InnerException is WebException)
                {
                    var hwr = ((WebException)ex.InnerException).Response as HttpWebResponse;
                    if (hwr != null && hwr.StatusCode == HttpStatusCode.NotFound)
                    {
                        return false;
                    }
                    throw;
                }
            }

            public void UploadFile(string objectKey, string localPath)
            {
                using (FileStream fs = File.OpenRead(localPath))
                {
                    UploadStream(objectKey, fs);
                }
            }

            public void UploadStream(string objectKey, Stream stream)
            {
                string contentType = GuessContentType(objectKey);
                // The content type from the key's extension goes into both the header and the
                // string to sign, so the two always agree. Reading stream.Length requires a stream
                // that reports its length.
                HttpWebRequest req = CreateRequest("PUT", objectKey, contentType, stream.Length);
                using (Stream reqStream = req.GetRequestStream())
                {
                    stream.CopyTo(reqStream);
                }
                // The response is only disposed. Error statuses still surface here, because
                // GetResponse throws for them.
                using (GetResponse(req))
                {
                }
            }

            public void DownloadObject(string objectKey, string localPath)
            {
                using (HttpWebResponse resp = GetObjectResponse(objectKey))
                using (Stream stream = resp.GetResponseStream())
                {
                    // The target folder is created so callers can pass a path whose folders do not
                    // exist yet.
                    string dir = Path.GetDirectoryName(localPath);
                    if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    try
                    {
                        using (FileStream fs = File.Create(localPath))
                        {
                            stream.CopyTo(fs);
                        }
                    }
                    catch
                    {
                        // A partly written file is removed before the error is rethrown, so
                        // File.Exists checks elsewhere never treat it as a cached copy.
                        File.Delete(localPath);
                        throw;
                    }
                }
            }

            public HttpWebResponse GetObjectResponse(string objectKey)
            {
                // The caller owns the returned response and must close it to free the connection.
                return GetResponse(CreateRequest("GET", objectKey, null, null));
            }

            public void DeleteObject(string objectKey)
            {
                HttpWebRequest req = CreateRequest("DELETE", objectKey, null, null);
                try
                {
                    using (GetResponse(req))
                    {
                    }
                }
                catch (WebException ex)
                {
                    var hwr = ex.Response as HttpWebResponse;
                    if (hwr != null && hwr.StatusCode == HttpStatusCode.NotFound)
                    {
                        return;
                    }
                    throw WrapWebException(ex);
                }
            }

            public IEnumerable<string> ListObjectKeys(string prefix)
            {
                // A lazy iterator: no request is sent until enumeration starts, and each page of
                // up to 1000 keys is fetched only when the previous one is used up. Keys are
                // yielded as each page is parsed.
                string marker = null;
                do
                {
                    var extra = new SortedDictionary<string, string>(StringComparer.Ordinal)
                    {
                        { "max-keys", "1000" },
                        { "prefix", prefix ?? string.Empty }
                    };
                    if (!string.IsNullOrEmpty(marker))
                    {
                        extra["marker"] = marker;
                    }
                    // SortedDictionary with ordinal order puts the parameters in a stable order
                    // in the URL; they are not signed (see CreateRequest).
                    string query = BuildSortedQuery(extra);
                    // An empty object key makes the path "/", i.e. a listing of the bucket, with
                    // prefix and marker in the query.
                    HttpWebRequest req = CreateRequest("GET", "", query, null, null);
                    using (HttpWebResponse resp = GetResponse(req))
                    using (Stream rs = resp.GetResponseStream())
                    {
                        XDocument doc = XDocument.Load(rs);
                        // Elements are looked up in this XML namespace. A listing whose elements
                        // use another namespace would match nothing and yield no keys.
                        XNamespace ns = "http://doc.oss-cn-hangzhou.aliyuncs.com";
                        bool truncated = doc.Root.Element(ns + "IsTruncated") != null &&
                            string.Equals(doc.Root.Element(ns + "IsTruncated").Value, "true", StringComparison.OrdinalIgnoreCase);
                        foreach (XElement el in doc.Descendants(ns + "Contents"))
                        {
                            XElement key = el.Element(ns + "Key");
                            if (key != null)
                            {
                                yield return key.Value;
                            }
                        }
                        // Paging continues only while IsTruncated is "true" and a NextMarker
                        // element is present. Either missing ends the loop after the current page.
                        marker = truncated && doc.Root.Element(ns + "NextMarker") != null
                            ? doc.Root.Element(ns + "NextMarker").Value
                            : null;
                        if (!truncated)
                        {
                            marker = null;
                        }
                    }
                }
                while (!string.IsNullOrEmpty(marker));
            }

            private HttpWebRequest CreateRequest(string method, string objectKey, string contentType, long? contentLength)
            {
                return CreateRequest(method, objectKey, null, contentType, contentLength);
            }

            private HttpWebRequest CreateRequest(string method, string objectKey, string query, string contentType, long? contentLength)
            {
                // Leading slashes are dropped so the URL and the canonical resource never hold a
                // doubled slash. An empty key addresses the bucket root.
                string key = (objectKey ?? string.Empty).TrimStart('/');
                string path = string.IsNullOrEmpty(key) ? "/" : "/" + EncodeObjectKeyPath(key);
                string url = "https://" + Host + path;
                if (!string.IsNullOrEmpty(query))
                {
                    url += "?" + query;
                }
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = method;
                req.Host = Host;
                // The body is sent at once instead of waiting for a 100-continue reply.
                req.ServicePoint.Expect100Continue = false;
                if (contentLength.HasValue)
                {
                    req.ContentLength = contentLength.Value;
                }
                // Format "r" yields an RFC 1123 GMT date. The same string goes into the header and
                // the signature, and both must match for the bucket to accept the request.
                string date = DateTime.UtcNow.ToString("r", CultureInfo.InvariantCulture);
                SetHeaderWithoutValidate(req, "Date", date);
                if (!string.IsNullOrEmpty(contentType))
                {
                    SetHeaderWithoutValidate(req, "Content-Type", contentType);
                }
                // The canonical resource uses the unescaped key, while the URL uses the escaped
                // one. For the listing call the key is empty, so it becomes "/bucket/"; its query
                // (prefix, marker, max-keys) holds no sub-resource, so OSS signs none of it.
                string canonicalResource = BuildCanonicalResource(_bucket, key);
                // The empty second line is the Content-MD5 slot, which is never sent. Example for
                // a PUT: "PUT\n\nimage/png\n<date>\n/bucket/images/a.png". Because the content
                // type is signed, it must equal the header set above.
                string stringToSign = method + "\n\n" + (contentType ?? string.Empty) + "\n" + date + "\n" + canonicalResource;
                // The header takes the form "OSS <key id>:<base64 signature>".
                req.Headers["Authorization"] = "OSS " + _accessKeyId + ":" + Sign(stringToSign);
                return req;
            }

            /// <summary>
            /// Gives "/bucket/key" for an object and "/bucket/" for the bucket itself, with the key
            /// left unescaped.
            /// </summary>
            private static string BuildCanonicalResource(string bucket, string objectKey)
            {
                var sb = new StringBuilder();
                sb.Append('/').Append(bucket);
                if (!string.IsNullOrEmpty(objectKey))
                {
                    sb.Append('/').Append(objectKey);
                }
                else
                {
                    sb.Append('/');
                }
                return sb.ToString();
            }

            /// <summary>按路径段编码对象键。</summary>
            private static string EncodeObjectKeyPath(string objectKey)
            {
                // Each segment is escaped on its own so slashes stay path separators: "a b/c.jpg"
                // becomes "a%20b/c.jpg".
                return string.Join("/", objectKey.Split('/').Select(Uri.EscapeDataString));
            }

            /// <summary>
            /// Keys come out in ordinal order, with names and values escaped. Example: marker "k",
            /// max-keys "1000" and prefix "p/" give "marker=k&amp;max-keys=1000&amp;prefix=p%2F";
            /// "marker" sorts before "max-keys" because 'r' precedes 'x'.
            /// </summary>
            private static string BuildSortedQuery(SortedDictionary<string, string> parameters)
            {
                if (parameters == null || parameters.Count == 0)
                {
                    return null;
                }
                return string.Join("&", parameters.Select(p =>
                    Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? string.Empty)));
            }

            /// <summary>
            /// HttpWebRequest throws WebException for error statuses, and every such exception is
            /// passed through WrapWebException before leaving here.
            /// </summary>
            private static HttpWebResponse GetResponse(HttpWebRequest req)
            {
                try
                {
                    return (HttpWebResponse)req.GetResponse();
                }
                catch (WebException ex)
                {
                    throw WrapWebException(ex);
                }
            }

            private static Exception WrapWebException(WebException ex)
            {
                // Without a response there is nothing to read, so the original exception is
                // returned for the caller to throw. Otherwise the error body the server sent
                // becomes the message, with the status code in front.
                var resp = ex.Response as HttpWebResponse;
                if (resp == null)
                {
                    return ex;
                }
                string body = null;
                try
                {
                    // Failing to read the body is ignored; the message then falls back to the
                    // WebException's own text.
                    using (Stream s = resp.GetResponseStream())
                    using (var sr = new StreamReader(s, Encoding.UTF8))
                    {
                        body = sr.ReadToEnd();
                    }
                }
                catch
                {
                }
                HttpStatusCode code = resp.StatusCode;
                string msg = string.IsNullOrEmpty(body) ? ex.Message : body;
                return new InvalidOperationException("OSS 请求失败 (" + (int)code + " " + code + "): " + msg, ex);
            }

            private static void SetHeaderWithoutValidate(HttpWebRequest request, string name, string value)
            {
                if (AddHeaderWithoutValidate == null)
                {
                    throw new InvalidOperationException("无法设置 HTTP 标头: " + name);
                }
                // Invoked on the request's own header collection, so the header is sent with the
                // request.
                AddHeaderWithoutValidate.Invoke(request.Headers, new object[] { name, value });
            }

            private string Sign(string stringToSign)
            {
                // HMAC-SHA1 keyed with the UTF-8 bytes of the secret, then Base64-encoded. A new
                // HMAC instance is made on each call, so calls do not share hashing state.
                using (var hmac = new HMACSHA1(Encoding.UTF8.GetBytes(_accessKeySecret)))
                {
                    byte[] hash = hmac.ComputeHash(Encoding.UTF8.GetBytes(stringToSign));
                    return Convert.ToBase64String(hash);
                }
            }

            private static string GuessContentType(string objectKey)
            {
                // A null extension takes the default branch, giving "application/octet-stream".
                string ext = System.IO.Path.GetExtension(objectKey)?.ToLowerInvariant();
                switch (ext)
                {
                    case ".jpg":
                    case ".jpeg":
                        return "image/jpeg";
                    case ".png":
                        return "image/png";
                    case ".gif":
                        return "image/gif";
                    case ".mp3":
                        return "audio/mpeg";
                    case ".xml":
                        return "application/xml";
                    case ".html":
                        return "text/html";
                    case ".js":
                        return "application/javascript";
                    case ".swf":
                        return "application/x-shockwave-flash";
                    default:
                        return "application/octet-stream";
                }
            }
        }
    }
}
