/*
 * Intercepts GET and HEAD requests for non-dynamic paths and, when OssHelper reports the path as a
 * managed key, either redirects the client to the URL from OssHelper.ResolveUrl or has OssHelper
 * write the object into the response. Init hooks BeginRequest, so this runs before any handler is
 * chosen. The request path is reduced to an application-relative key before the check. Completing
 * the request stops the rest of the pipeline from serving a local file.
 */
using System;
using System.Web;

namespace Utility
{
    /// <summary>
    /// 拦截对本地缺失文件的访问，从 OSS 拉取并缓存
    /// </summary>
    public class OssHttpModule : IHttpModule
    {
        public void Init(HttpApplication context)
        {
            context.BeginRequest += OnBeginRequest;
        }

        private static void OnBeginRequest(object sender, EventArgs e)
        {
            if (!OssHelper.Enabled) return;

            var app = (HttpApplication)sender;
            var request = app.Context.Request;

            if (!string.Equals(request.HttpMethod, "GET", StringComparison.OrdinalIgnoreCase) &&
                !string.Equals(request.HttpMethod, "HEAD", StringComparison.OrdinalIgnoreCase))
                return;

            string path = request.Path;

            // 不拦截动态页面
            if (path.EndsWith(".aspx", StringComparison.OrdinalIgnoreCase) ||
                path.EndsWith(".ashx", StringComparison.OrdinalIgnoreCase) ||
                path.EndsWith(".asmx", StringComparison.OrdinalIgnoreCase))
                return;

            // 提取相对路径（去掉根目录前缀）
            string appPath = request.ApplicationPath ?? "/";
            // Only a non-root virtual directory is stripped: with app "/shop", "/shop/img/a.jpg"
            // becomes "img/a.jpg"; a root app "/" has length 1 and only loses the leading slash
            // below.
            if (appPath.Length > 1 && path.StartsWith(appPath, StringComparison.OrdinalIgnoreCase))
                path = path.Substring(appPath.Length);
            path = path.TrimStart('/');

            if (!OssHelper.IsManagedKey(path)) return;

            string physicalPath = app.Context.Server.MapPath("~/" + path);

            if (!OssHelper.Enabled && System.IO.File.Exists(physicalPath)) return;

            if (OssHelper.UseCdnRedirect)
            {
                string cdnUrl = OssHelper.ResolveUrl(path);
                // An empty result or an unchanged path means there is no separate URL to send the
                // client to, so the request continues normally.
                if (string.IsNullOrEmpty(cdnUrl) || cdnUrl == path) return;

                // 保留查询字符串
                if (!string.IsNullOrEmpty(request.Url.Query))
                    cdnUrl += request.Url.Query;

                // Passing false keeps the thread running; CompleteRequest then skips the remaining
                // pipeline events.
                app.Context.Response.Redirect(cdnUrl, false);
                app.Context.ApplicationInstance.CompleteRequest();
            }
            else
            {
                // When the write fails, the request is left to the normal pipeline.
                if (OssHelper.TryWriteObjectToHttpResponse(path, app.Context))
                    app.Context.ApplicationInstance.CompleteRequest();
            }
        }

        public void Dispose()
        {
        }
    }

}
