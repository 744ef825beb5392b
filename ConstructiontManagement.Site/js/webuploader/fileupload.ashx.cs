/*
 * Accepts uploaded images and audio, stores them, records them in the business database and, for
 * panorama uploads, builds or extends the project's vtour with the krpano tool on a separate
 * thread. ProcessRequest checks the login and then routes on the methodType, TP, projectID and
 * Group/GroupGD request values to one save method. Each save method checks the content type and
 * size, saves the file under a timestamped name, passes it to OssHelper and writes a database row.
 * For panorama images it then calls QueuePanoSlice or QueuePanoReplace, which run ExecDroplet or
 * ExecDropletReplace under a per-project lock and sync the changed files afterwards. Every krpano
 * run goes through RunKrpanoDroplet, which registers the tool once and admits one process at a
 * time through a static semaphore.
 */
using Bussiness.Public;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using SqlConnection = Stubs.SqlClient.SqlConnection;
using SqlCommand = Stubs.SqlClient.SqlCommand;
using SqlDataReader = Stubs.SqlClient.SqlDataReader;
using System.IO;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Xml;
using Utility;

/// <summary>
/// fileupload 的摘要说明
/// </summary>
public class fileupload : IHttpHandler, System.Web.SessionState.IRequiresSessionState
{

    /// <summary>
    /// Lock object used only by EnsureKrpanoRegisteredOnce, so that two threads that both see
    /// KrpanoRegistered as false cannot both run the registration.
    /// </summary>
    private static readonly object KrpanoInitLock = new object();
    /// <summary>
    /// Marked volatile so the unlocked first check in EnsureKrpanoRegisteredOnce sees a true
    /// written by another thread. It stays false when RegisterKr throws, so the next slicing
    /// attempt tries registration again.
    /// </summary>
    private static volatile bool KrpanoRegistered = false;
    /// <summary>
    /// One slot shared by the whole process: only one makepano run at a time, across all projects.
    /// Other callers wait in RunKrpanoDroplet for up to GetKrpanoQueueWaitMs before giving up with
    /// a busy error.
    /// </summary>
    private static readonly Semaphore KrpanoConcurrency = new Semaphore(1, 1);
    // 同项目不能多个切图进程同时读写 tour.xml
    private static readonly ConcurrentDictionary<string, object> PanoProjectLocks =
        new ConcurrentDictionary<string, object>(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Maps a project's storage prefix to one shared lock object. The prefix is normalised by
    /// OssHelper.NormalizeKey first, so two spellings that normalise alike share a lock. A null or
    /// empty prefix falls back to the "_default" key, so all such jobs serialise with one another.
    /// </summary>
    private static object GetPanoProjectLock(string relativePrefix)
    {
        string key = OssHelper.NormalizeKey(relativePrefix ?? string.Empty);
        if (string.IsNullOrEmpty(key)) key = "_default";
        return PanoProjectLocks.GetOrAdd(key, _ => new object());
    }

    /// <summary>
    /// Moves an existing tour.xml to "tour.xml.preserving" before a tiles-only makepano run, so the
    /// tool cannot overwrite the project's scene list. A leftover file from an earlier run is
    /// cleared of attributes and deleted first, because File.Move fails when the target exists.
    /// Returns null when there is nothing to preserve.
    /// </summary>
    private static string PreserveTourXmlAside(string tourPath)
    {
        if (string.IsNullOrEmpty(tourPath) || !File.Exists(tourPath))
            return null;
        string keep = tourPath + ".preserving";
        if (File.Exists(keep))
        {
            File.SetAttributes(keep, FileAttributes.Normal);
            File.Delete(keep);
        }
        File.SetAttributes(tourPath, FileAttributes.Normal);
        File.Move(tourPath, keep);
        return keep;
    }

    /// <summary>
    /// Runs after a tiles-only makepano, usually in a finally block. It first drops whatever
    /// invalid tour.xml the tool left behind. When a preserved copy exists, it deletes any
    /// remaining tour.xml, even a valid one, and moves the preserved file back. With a null
    /// preserved path, a valid tour.xml produced by the tool is kept.
    /// </summary>
    private static void RestorePreservedTourXml(string tourPath, string preservedPath)
    {
        RemoveInvalidTourXml(tourPath, "丢弃 makepano 临时 tour.xml");
        if (string.IsNullOrEmpty(preservedPath) || !File.Exists(preservedPath))
            return;
        // The attribute reset comes before each delete or move because read-only files make
        // File.Delete and File.Move fail.
        if (File.Exists(tourPath))
        {
            File.SetAttributes(tourPath, FileAttributes.Normal);
            File.Delete(tourPath);
        }
        File.SetAttributes(preservedPath, FileAttributes.Normal);
        File.Move(preservedPath, tourPath);
    }

    /// <summary>
    /// Used whenever Krpano:TimeoutMinutes is missing, non-numeric or not positive.
    /// </summary>
    private const int DefaultKrpanoTimeoutMinutes = 15;

    /// <summary>
    /// Tiles-only slicing config, used when Krpano:SliceConfigFile is unset or names a file that
    /// does not exist.
    /// </summary>
    private const string DefaultKrpanoUploadConfig = "vtour-slice-server.config";

    /// <summary>
    /// Converts minutes to milliseconds. For example "20" gives 20 * 60 * 1000 = 1,200,000; an
    /// empty value, "abc" or "0" gives the default 15 minutes = 900,000.
    /// RegisteredBackgroundWork.Stop also adds to this value to size its shutdown wait.
    /// </summary>
    private static int GetKrpanoTimeoutMs()
    {
        string minutes = ConfigurationManager.AppSettings["Krpano:TimeoutMinutes"];
        int value;
        if (!string.IsNullOrEmpty(minutes) && int.TryParse(minutes, out value) && value > 0)
            return value * 60 * 1000;
        return DefaultKrpanoTimeoutMinutes * 60 * 1000;
    }

    /// <summary>
    /// Same parsing as GetKrpanoTimeoutMs for Krpano:QueueWaitMinutes. It is the longest wait for
    /// the makepano semaphore, and without a setting it is 60 minutes = 3,600,000 ms.
    /// </summary>
    private static int GetKrpanoQueueWaitMs()
    {
        string minutes = ConfigurationManager.AppSettings["Krpano:QueueWaitMinutes"];
        int value;
        if (!string.IsNullOrEmpty(minutes) && int.TryParse(minutes, out value) && value > 0)
            return value * 60 * 1000;
        return 60 * 60 * 1000;
    }

    private static string GetAppRootPath()
    {
        // Inside a request the current context maps the root. On the slicing thread
        // HttpContext.Current is null, so the hosting environment or the AppDomain path is used
        // instead.
        HttpContext context = HttpContext.Current;
        if (context != null)
            return context.Server.MapPath("~/");
        // Mono's HostingEnvironment.MapPath answers null outside a request (the background slicing thread)
        return HostingEnvironment.MapPath("~/") ?? HttpRuntime.AppDomainAppPath;
    }

    /// <summary>
    /// Picks the tool that matches the process bitness and falls back to the other one. A 64-bit
    /// process tries krpanotools64, then krpanotools64 again, then krpanotools32; a 32-bit one
    /// tries 32, 64, 32. When none exists it throws, carrying the last path tried.
    /// </summary>
    private static string GetKrpanoToolExe()
    {
        string tools = Path.Combine(GetAppRootPath(), "krpano");
        string preferred = Path.Combine(tools, Environment.Is64BitProcess ? "krpanotools64.exe" : "krpanotools32.exe");
        if (!File.Exists(preferred))
            preferred = Path.Combine(tools, "krpanotools64.exe");
        if (!File.Exists(preferred))
            preferred = Path.Combine(tools, "krpanotools32.exe");
        if (!File.Exists(preferred))
            throw new FileNotFoundException("未找到 krpano 工具，请将 krpanotools64.exe 放到网站 krpano 目录下", preferred);
        return preferred;
    }

    /// <summary>
    /// Double-checked initialisation: the unlocked check skips the lock on every call after
    /// success, and the second check inside the lock stops a thread that waited on the lock from
    /// registering again.
    /// </summary>
    private static void EnsureKrpanoRegisteredOnce()
    {
        if (KrpanoRegistered)
            return;
        lock (KrpanoInitLock)
        {
            if (KrpanoRegistered)
                return;
            RegisterKr();
            KrpanoRegistered = true;
        }
    }

    /// <summary>
    /// Mirrors where makepano writes tiles for an image. For example "D:\site\p\1001.jpg" gives
    /// "D:\site\p\vtour\panos\1001.tiles".
    /// </summary>
    private static string GetPanoTilesDir(string imageFullPath)
    {
        string dir = Path.GetDirectoryName(imageFullPath);
        string baseName = Path.GetFileNameWithoutExtension(imageFullPath);
        return Path.Combine(dir, "vtour", "panos", baseName + ".tiles");
    }

    /// <summary>krpano 可能因公式警告非零退出，但瓦片已生成，此时应继续后续流程</summary>
    private static bool HasPanoTilesOutput(string imageFullPath)
    {
        // Counts as output when the tiles folder exists and holds a thumb.jpg, a preview.jpg or at
        // least one pano*.jpg.
        string tilesDir = GetPanoTilesDir(imageFullPath);
        return Directory.Exists(tilesDir)
            && (File.Exists(Path.Combine(tilesDir, "thumb.jpg"))
                || File.Exists(Path.Combine(tilesDir, "preview.jpg"))
                || Directory.GetFiles(tilesDir, "pano*.jpg").Length != 0);
    }

    /// <summary>
    /// GetFullPath resolves a relative image path first, so the tour.xml path is absolute and
    /// matches the one RunKrpanoDroplet checks.
    /// </summary>
    private static string GetTourXmlPath(string imageFullPath)
    {
        return Path.Combine(Path.GetDirectoryName(Path.GetFullPath(imageFullPath)), "vtour", "tour.xml");
    }

    /// <summary>
    /// A tour.xml passes only when it is not blank, has none of the [PREVIEW], [IMAGE] or
    /// [VIEWLIMITS] template markers (checked case-sensitively) and has at least one "&lt;scene"
    /// (checked case-insensitively).
    /// </summary>
    private static bool IsValidTourXmlContent(string content)
    {
        if (string.IsNullOrWhiteSpace(content))
            return false;
        if (content.IndexOf("[PREVIEW]", StringComparison.Ordinal) >= 0
            || content.IndexOf("[IMAGE]", StringComparison.Ordinal) >= 0
            || content.IndexOf("[VIEWLIMITS]", StringComparison.Ordinal) >= 0)
            return false;
        if (content.IndexOf("<scene", StringComparison.OrdinalIgnoreCase) < 0)
            return false;
        return true;
    }

    /// <summary>
    /// Any failure to read the file, such as a lock or an access error, counts as invalid instead
    /// of throwing.
    /// </summary>
    private static bool IsValidTourXmlFile(string tourPath)
    {
        if (string.IsNullOrEmpty(tourPath) || !File.Exists(tourPath))
            return false;
        try
        {
            return IsValidTourXmlContent(File.ReadAllText(tourPath, System.Text.Encoding.UTF8));
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Throws when the tour.xml is missing or invalid. The reason text depends only on whether the
    /// file exists, and the context text names the step that is refusing to go on.
    /// </summary>
    private static void RequireValidTourXml(string tourPath, string context)
    {
        if (IsValidTourXmlFile(tourPath))
            return;
        string reason = File.Exists(tourPath) ? "内容含未替换占位符或缺少 scene" : "文件不存在";
        throw new Exception(context + " tour.xml 无效（" + reason + "），拒绝继续");
    }

    /// <summary>krpano 因许可/超时退出时可能写入 [IMAGE] 占位符模板，绝不能拉回 vtour</summary>
    private static void RemoveInvalidTourXml(string tourPath, string reason)
    {
        // A missing or valid file is left untouched, so the method can be called before and after
        // any krpano run. A failed delete is only logged, so cleanup never stops the caller.
        if (string.IsNullOrEmpty(tourPath) || !File.Exists(tourPath))
            return;
        if (IsValidTourXmlFile(tourPath))
            return;
        try
        {
            File.SetAttributes(tourPath, FileAttributes.Normal);
            File.Delete(tourPath);
            AppendBackgroundLog("WARN 删除无效 tour.xml（" + reason + "）: " + tourPath);
        }
        catch (Exception ex)
        {
            AppendBackgroundLog("WARN 无法删除无效 tour.xml: " + ex.Message);
        }
    }

    /// <summary>
    /// Runs the krpano executable with the krpano folder as working directory and waits for it. It
    /// returns the trimmed stdout and stderr when captureOutput is true, otherwise an empty string.
    /// It throws on timeout, and on a non-zero exit code when failOnNonZeroExit is set.
    /// </summary>
    private static string RunKrpanoTool(string arguments, int timeoutMs, bool failOnNonZeroExit, bool captureOutput)
    {
        string workingDir = Path.Combine(GetAppRootPath(), "krpano");
        string toolPath = GetKrpanoToolExe();

        var output = new System.Text.StringBuilder();
        using (System.Diagnostics.Process process = new System.Diagnostics.Process())
        {
            process.StartInfo = new System.Diagnostics.ProcessStartInfo
            {
                FileName = toolPath,
                Arguments = arguments,
                UseShellExecute = false,
                CreateNoWindow = true,
                WorkingDirectory = workingDir
            };
            // Redirection must be set before Start. Without it the output is not read, and the
            // returned string and error detail stay empty.
            if (captureOutput)
            {
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
            }
            process.Start();
            // The handlers are attached before BeginOutputReadLine and BeginErrorReadLine start
            // the asynchronous reads, so no line is missed. Each non-null line from either stream
            // is appended to the same buffer.
            if (captureOutput)
            {
                process.OutputDataReceived += delegate(object s, System.Diagnostics.DataReceivedEventArgs e) { if (e.Data != null) output.AppendLine(e.Data); };
                process.ErrorDataReceived += delegate(object s, System.Diagnostics.DataReceivedEventArgs e) { if (e.Data != null) output.AppendLine(e.Data); };
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
            }

            DateTime startUtc = DateTime.UtcNow;
            // On timeout the process is killed, with any kill error ignored, and the message
            // reports the elapsed seconds and the limit in whole minutes. For example 900,000 ms
            // is shown as 15.
            if (!process.WaitForExit(timeoutMs))
            {
                int elapsedSec = (int)(DateTime.UtcNow - startUtc).TotalSeconds;
                try { process.Kill(); } catch { }
                throw new TimeoutException(
                    "krpano 执行超时(已运行 " + elapsedSec + " 秒, 上限 " + (timeoutMs / 60000) + " 分钟)");
            }
            // WaitForExit(timeout) returns before the redirected output is read to its end; without
            // this the tool's refusal of the licence key could be lost and registration pass
            process.WaitForExit();

            string combined = output.ToString().Trim();
            // The error detail is cut to 800 characters plus "..." so a long tool log does not
            // flood the exception text.
            if (failOnNonZeroExit && process.ExitCode != 0)
            {
                string detail = string.IsNullOrEmpty(combined) ? "无输出" : combined;
                if (detail.Length > 800)
                    detail = detail.Substring(0, 800) + "...";
                throw new Exception("krpano处理失败(exit=" + process.ExitCode + "): " + detail);
            }
            return combined;
        }
    }

    /// <summary>
    /// 切图配置（makepano "config" image）。
    /// </summary>
    private static string GetKrpanoConfigPath(bool tilesOnly)
    {
        // Tiles-only runs and full vtour runs use different config files from krpano/templates,
        // each name configurable in app settings.
        string cfgDir = Path.Combine(GetAppRootPath(), "krpano", "templates");
        string name;
        if (tilesOnly)
        {
            name = ConfigurationManager.AppSettings["Krpano:SliceConfigFile"];
            if (string.IsNullOrEmpty(name))
                name = DefaultKrpanoUploadConfig;
        }
        else
        {
            name = ConfigurationManager.AppSettings["Krpano:ConfigFile"];
            if (string.IsNullOrEmpty(name))
                name = "vtour-normal.config";
        }
        string primary = Path.Combine(cfgDir, name);
        if (File.Exists(primary))
            return primary;
        // When the configured name is missing, the built-in default for that mode is tried and the
        // switch is logged. If the configured name already is the default, both checks fail and
        // the method throws.
        string fallback = Path.Combine(cfgDir, tilesOnly ? DefaultKrpanoUploadConfig : "vtour-normal.config");
        if (File.Exists(fallback))
        {
            AppendBackgroundLog("WARN 未找到切图配置 " + name + "，回退到 " + Path.GetFileName(fallback));
            return fallback;
        }
        throw new FileNotFoundException("未找到 krpano 切图配置，请部署 krpano/templates/" + name, primary);
    }

    private static void RunKrpanoDroplet(string imageFullPath, bool tilesOnly)
    {
        // Registration, the existence check and the config lookup all happen before the semaphore
        // is taken, so these failures never hold the single slicing slot.
        EnsureKrpanoRegisteredOnce();

        imageFullPath = Path.GetFullPath(imageFullPath);
        if (!File.Exists(imageFullPath))
            throw new FileNotFoundException("待切片图片不存在", imageFullPath);

        string makepanoConfig = GetKrpanoConfigPath(tilesOnly);
        string tourXmlPath = GetTourXmlPath(imageFullPath);

        int queueWaitMs = GetKrpanoQueueWaitMs();
        // WaitOne returns false when the queue wait expires. This throw is outside the try, so the
        // finally does not release a slot that was never taken.
        if (!KrpanoConcurrency.WaitOne(queueWaitMs))
            throw new Exception("系统繁忙，请稍后重试（切图队列等待超过 " + (queueWaitMs / 60000) + " 分钟，前面可能有任务正在处理）");

        try
        {
            int timeoutMs = GetKrpanoTimeoutMs();
            // Both paths are quoted so folders with spaces stay single arguments to makepano.
            string args = "makepano \"" + makepanoConfig + "\" \"" + imageFullPath + "\"";
            AppendBackgroundLog("krpano makepano START config=" + Path.GetFileName(makepanoConfig)
                + " tilesOnly=" + tilesOnly + " file=" + imageFullPath + " timeout=" + (timeoutMs / 60000) + "min");
            RunKrpanoTool(args, timeoutMs, true, true);
            AppendBackgroundLog("krpano makepano OK file=" + imageFullPath);
            // A full run must leave a valid tour.xml; this throw is caught below and rethrown,
            // because tilesOnly is false.
            if (!tilesOnly)
                RequireValidTourXml(tourXmlPath, "首张全景切图");
            return;
        }
        catch (Exception ex)
        {
            // In tiles-only mode any failure, a timeout included, is forgiven when tiles were
            // written. For example a non-zero exit caused by a warning still lets the caller add
            // the scene.
            if (tilesOnly && HasPanoTilesOutput(imageFullPath))
            {
                AppendBackgroundLog(ex.Message + " 但瓦片已生成，继续后续流程: " + imageFullPath);
                return;
            }
            // A timeout is rethrown with the image path appended, so the background log shows
            // which file was slow.
            if (ex is TimeoutException)
                throw new TimeoutException(ex.Message + ": " + imageFullPath);
            throw;
        }
        finally
        {
            // The release is wrapped so an error from it cannot replace the exception already
            // propagating from the try block.
            try
            {
                KrpanoConcurrency.Release();
            }
            catch { }
        }
    }

    /// <summary>
    /// Polls every 200 ms until the file appears or the time runs out. With 30,000 ms that is
    /// roughly 150 checks, and it returns false on timeout rather than throwing.
    /// </summary>
    private static bool WaitForFile(string fullPath, int timeoutMs)
    {
        DateTime start = DateTime.UtcNow;
        while ((DateTime.UtcNow - start).TotalMilliseconds < timeoutMs)
        {
            if (File.Exists(fullPath))
                return true;
            Thread.Sleep(200);
        }
        return false;
    }

    private static void WriteJsonError(HttpContext context, string message)
    {
        context.Response.ContentType = "application/json";
        context.Response.ContentEncoding = System.Text.Encoding.UTF8;
        // Double quotes in the message become single quotes so the text cannot end the JSON string
        // early. A null message gives an empty errorMsg.
        context.Response.Write("{\"errorMsg\" : \"" + (message ?? "").Replace("\"", "'") + "\"}");
    }

    /// <summary>
    /// Returns false after writing the error response, so callers only need to return. A front-end
    /// staff number from UserInfo is required.
    /// </summary>
    private static bool EnsureUserLoggedIn(HttpContext context)
    {
        if (string.IsNullOrEmpty(UserInfo.StaffNo))
        {
            WriteJsonError(context, "请先登录");
            return false;
        }
        return true;
    }

    /// <summary>
    /// Admin routes need the back-office staff name from UserInfo, not the front-end staff number.
    /// </summary>
    private static bool EnsureAdminLoggedIn(HttpContext context)
    {
        if (string.IsNullOrEmpty(UserInfo.StaffName_BS))
        {
            WriteJsonError(context, "无后台操作权限");
            return false;
        }
        return true;
    }

    /// <summary>
    /// "12" gives true and 12; "0", "-3", "abc" and null give false with value reset to 0, so
    /// callers can reject bad staffNo or project ids before any file work.
    /// </summary>
    private static bool TryParsePositiveInt(string input, out int value)
    {
        if (int.TryParse(input, out value) && value > 0)
            return true;
        value = 0;
        return false;
    }

    /// <summary>
    /// Compared after ToLowerInvariant, so ".JPG" passes. A null extension becomes empty and is
    /// refused, and ".mp3" passes only for callers that allow audio.
    /// </summary>
    private static bool IsAllowedUploadExtension(string extension, bool allowAudio)
    {
        switch ((extension ?? string.Empty).ToLowerInvariant())
        {
            case ".jpg":
            case ".jpeg":
            case ".png":
            case ".gif":
            case ".bmp":
                return true;
            case ".mp3":
                return allowAudio;
            default:
                return false;
        }
    }

    /// <summary>
    /// Turns a client-supplied relative folder into a physical path. It returns null when the input
    /// contains ".." or ":" or resolves outside the allowed root. With OssHelper enabled the root
    /// is App_Data/oss-work; otherwise it is the application root.
    /// </summary>
    private static string SafeMapPathUnderRoot(HttpContext context, string relativePath)
    {
        // '@' stands for a folder separator in the request value, so "uploadFile@p@12@" becomes
        // "uploadFile\p\12\". A null value becomes empty.
        relativePath = (relativePath ?? "").Replace("@", "\\").Trim();
        if (relativePath.IndexOf("..", StringComparison.Ordinal) >= 0)
            return null;
        if (relativePath.IndexOf(":", StringComparison.Ordinal) >= 0)
            return null;

        // The resolved storage path must start with the oss-work folder, compared
        // case-insensitively. An empty normalised key is refused.
        if (OssHelper.Enabled)
        {
            string key = OssHelper.NormalizeKey(relativePath);
            if (string.IsNullOrEmpty(key))
                return null;
            string ossPath = Path.GetFullPath(OssHelper.GetStoragePhysicalPath(key));
            string ossRoot = Path.GetFullPath(context.Server.MapPath("~/App_Data/oss-work/"));
            if (!ossPath.StartsWith(ossRoot, StringComparison.OrdinalIgnoreCase))
                return null;
            return ossPath;
        }

        // GetFullPath keeps a trailing separator, which matters because RepalceImg appends the
        // file name directly to the result.
        string fullPath = Path.GetFullPath(context.Server.MapPath("~/" + relativePath));
        string appRoot = Path.GetFullPath(GetAppRootPath());
        if (!fullPath.StartsWith(appRoot, StringComparison.OrdinalIgnoreCase))
            return null;
        return fullPath;
    }

    /// <summary>
    /// Does nothing when OssHelper is disabled, so callers can pass every written file through
    /// unconditionally.
    /// </summary>
    private static void CommitLocalFileToOss(string physicalPath)
    {
        if (!OssHelper.Enabled)
            return;
        OssHelper.CommitPhysicalPath(physicalPath);
    }

    /// <summary>本地不留存项目副本；切图/更新 vtour 在 App_Data/oss-work 工作副本上执行，完成后推 OSS 并清理。</summary>
    private static void SyncProjectDirectoryToOss(string storageDirectory, string relativePrefix, DateTime? changedSinceUtc)
    {
        if (!OssHelper.Enabled)
            return;
        OssHelper.SyncDirectoryToOss(storageDirectory, relativePrefix, changedSinceUtc);
    }

    /// <summary>
    /// Overload with no change time; passes null as changedSinceUtc.
    /// </summary>
    private static void SyncProjectDirectoryToOss(string storageDirectory, string relativePrefix)
    {
        SyncProjectDirectoryToOss(storageDirectory, relativePrefix, null);
    }

    /// <summary>
    /// Appends one timestamped line to the first writable of three files: the mapped App_Data log,
    /// the same name under the app root, then one in the temp folder. A null mapped path is
    /// skipped, and every write error is swallowed, so logging never breaks slicing.
    /// </summary>
    private static void AppendBackgroundLog(string message)
    {
        string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine;
        string[] candidates = new string[]
        {
            HostingEnvironment.MapPath("~/App_Data/upload-background.log"),
            Path.Combine(GetAppRootPath(), "App_Data", "upload-background.log"),
            Path.Combine(Path.GetTempPath(), "PanoramaNew-upload-background.log")
        };
        foreach (string path in candidates)
        {
            if (string.IsNullOrEmpty(path))
                continue;
            try
            {
                string dir = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                    Directory.CreateDirectory(dir);
                File.AppendAllText(path, line, System.Text.Encoding.UTF8);
                return;
            }
            catch { }
        }
    }

    /// <summary>
    /// Wraps one background job so the hosting environment knows about it while it runs. _done is
    /// signalled when the job ends in any way, which lets Stop wait for a running slice.
    /// </summary>
    private sealed class RegisteredBackgroundWork : IRegisteredObject
    {
        private readonly Action _work;
        private readonly string _context;
        private readonly ManualResetEvent _done = new ManualResetEvent(false);

        public RegisteredBackgroundWork(Action work, string context)
        {
            _work = work;
            _context = context;
        }

        /// <summary>
        /// Runs on the thread started by QueueBackgroundWork. Exceptions never leave this method;
        /// they are written to the background log, because no request remains to report them to.
        /// </summary>
        public void Execute()
        {
            AppendBackgroundLog("[" + _context + "] START");
            try
            {
                _work();
                AppendBackgroundLog("[" + _context + "] OK");
            }
            catch (ThreadAbortException)
            {
                AppendBackgroundLog("[" + _context + "] ERROR IIS 应用域回收中断了切图（常见于部署 ashx/回收应用池），请稍后重新上传");
                // ResetAbort cancels the automatic re-raise of the abort so the finally still runs
                // and the thread ends normally. Its own failure is ignored.
                try { Thread.ResetAbort(); } catch { }
            }
            catch (Exception ex)
            {
                AppendBackgroundLog("[" + _context + "] ERROR " + ex);
            }
            finally
            {
                // _done is set before unregistering, so a Stop call blocked in WaitOne is released
                // even if unregistering throws.
                _done.Set();
                HostingEnvironment.UnregisterObject(this);
            }
        }

        /// <summary>
        /// An immediate stop returns at once. Otherwise it blocks for the krpano timeout plus two
        /// minutes; with the 15-minute default that is 1,020,000 ms, logged as 17 minutes when
        /// exceeded.
        /// </summary>
        public void Stop(bool immediate)
        {
            if (immediate)
                return;
            int waitMs = GetKrpanoTimeoutMs() + 120000;
            if (!_done.WaitOne(waitMs))
                AppendBackgroundLog("[" + _context + "] WARN 优雅关闭等待超时(" + (waitMs / 60000) + " 分钟)，切图可能未完成");
        }
    }

    /// <summary>
    /// The job is registered before its thread starts, so a shutdown that begins in between still
    /// calls Stop on it.
    /// </summary>
    private static void QueueBackgroundWork(Action work, string context)
    {
        RegisteredBackgroundWork job = new RegisteredBackgroundWork(work, context);
        HostingEnvironment.RegisterObject(job);
        Thread thread = new Thread(job.Execute);
        // A foreground thread keeps the process alive until the slice finishes, unlike a
        // thread-pool or background thread.
        thread.IsBackground = false;
        thread.Start();
    }

    private static void QueueBackgroundWork(Action work)
    {
        QueueBackgroundWork(work, "background");
    }

    /// <summary>
    /// Queues first-time slicing of one uploaded panorama. Inside the project lock it runs
    /// ExecDroplet, commits tour.xml if one exists, syncs the project folder, then asks OssHelper
    /// to release and prune its work cache.
    /// </summary>
    private static void QueuePanoSlice(string projectId, string fileFullPath, string group, string title, string storageDir, string relativePrefix)
    {
        string context = "QueuePanoSlice project=" + projectId + " file=" + fileFullPath;
        QueueBackgroundWork(delegate
        {
            // The per-project lock keeps two uploads to the same project from reading and writing
            // its tour.xml at once; the global semaphore alone would only serialise the makepano
            // call itself.
            lock (GetPanoProjectLock(relativePrefix))
            {
                // Taken before slicing starts, so every file written during slicing counts as
                // changed since this time in the sync.
                DateTime syncStartUtc = DateTime.UtcNow;
                fileupload worker = new fileupload();
                worker.ExecDroplet(projectId, fileFullPath, group, title);
                // Before the first full run, or while scenes are only staged in tag.xml, there may
                // be no tour.xml. The existence check avoids the throw in CommitTourXmlIfExists.
                string tourPath = Path.Combine(storageDir.TrimEnd('\\', '/'), "vtour", "tour.xml");
                if (File.Exists(tourPath))
                    CommitTourXmlIfExists(tourPath);
                SyncProjectDirectoryToOss(storageDir, relativePrefix, syncStartUtc);
                string newImgName = Path.GetFileNameWithoutExtension(fileFullPath);
                OssHelper.ReleasePanoSliceWorkCache(relativePrefix, newImgName, fileFullPath);
                OssHelper.PruneStaleWorkCache();
            }
        }, context);
    }

    /// <summary>
    /// Same sequence as QueuePanoSlice but runs ExecDropletReplace, which swaps an existing scene
    /// for the new image instead of adding one.
    /// </summary>
    private static void QueuePanoReplace(string oldFilename, string savePath, string storageDir, string relativePrefix)
    {
        string context = "QueuePanoReplace old=" + oldFilename + " file=" + savePath;
        QueueBackgroundWork(delegate
        {
            lock (GetPanoProjectLock(relativePrefix))
            {
                DateTime syncStartUtc = DateTime.UtcNow;
                fileupload worker = new fileupload();
                worker.ExecDropletReplace(oldFilename, savePath);
                string tourPath = Path.Combine(storageDir.TrimEnd('\\', '/'), "vtour", "tour.xml");
                if (File.Exists(tourPath))
                    CommitTourXmlIfExists(tourPath);
                SyncProjectDirectoryToOss(storageDir, relativePrefix, syncStartUtc);
                string newImgName = Path.GetFileNameWithoutExtension(savePath);
                OssHelper.ReleasePanoSliceWorkCache(relativePrefix, newImgName, savePath);
                OssHelper.PruneStaleWorkCache();
            }
        }, context);
    }

    /// <summary>
    /// Same effect as the three-argument SyncProjectDirectoryToOss, with a required change time.
    /// </summary>
    private static void SyncProjectAfterWrite(string storageDirectory, string relativePrefix, DateTime changedSinceUtc)
    {
        if (!OssHelper.Enabled)
            return;
        OssHelper.SyncDirectoryToOss(storageDirectory, relativePrefix, changedSinceUtc);
    }

    /// <summary>
    /// Takes the third path segment after dropping a leading "~". For example
    /// "~/uploadFile/pano/123/" splits to ["~","uploadFile","pano","123"], drops "~" and returns
    /// "123". Fewer than three segments throws.
    /// </summary>
    private static string GetProjectIdFromPlanPath(string planPath)
    {
        string[] parts = (planPath ?? string.Empty).Replace('\\', '/').Trim().Trim('/').Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length > 0 && parts[0] == "~")
            parts = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Skip(parts, 1));
        if (parts.Length >= 3)
            return parts[2];
        throw new Exception("无法从路径解析项目编号: " + planPath);
    }

    /// <summary>
    /// Reads projectID from the request through Extensions.ToStr and throws when it is empty,
    /// instead of returning an empty id.
    /// </summary>
    private static string GetUploadProjectId()
    {
        string projectId = Extensions.ToStr(HttpContext.Current.Request["projectID"]);
        if (!string.IsNullOrEmpty(projectId))
            return projectId;
        throw new Exception("未获取项目编号 projectID");
    }



    /// <summary>
    /// Entry point for every upload. It rejects callers with neither a front-end nor a back-office
    /// login, then dispatches in this order: methodType first, then TP, then projectID with GroupGD
    /// or Group. Each branch checks the login type it needs.
    /// </summary>
    public void ProcessRequest(HttpContext context)
    {
        context.Response.ContentType = "text/plain";
        context.Response.ContentEncoding = System.Text.Encoding.UTF8;

        // Preflight requests end here with no body and skip the login check.
        if (string.Equals(context.Request.HttpMethod, "OPTIONS", StringComparison.OrdinalIgnoreCase))
        {
            context.Response.End();
            return;
        }

        // This first gate accepts either login; the branches below narrow it to the kind each
        // upload needs.
        if (string.IsNullOrEmpty(UserInfo.StaffNo) && string.IsNullOrEmpty(UserInfo.StaffName_BS))
        {
            WriteJsonError(context, "请先登录");
            return;
        }

        // 根据 methodType 判断上传类型
        if (!string.IsNullOrEmpty(context.Request["methodType"]))
        {
            // methodType 上传需要登录
            if (!EnsureUserLoggedIn(context))
                return;
            SaveSource();
            return;
        }

        if (!string.IsNullOrEmpty(context.Request["TP"]))
        {
            // TP values bottomAdmin and LogoAdmin need the back-office login and take the target
            // staff number from the request. "pp" and any other value need the front-end login.
            switch (Extensions.ToStr(context.Request["TP"]))
            {
                case "bottomAdmin":
                    if (!EnsureAdminLoggedIn(context))
                        return;
                    bottomAdmin(Extensions.ToStr(context.Request["staffNo"]));
                    break;
                case "LogoAdmin":
                    if (!EnsureAdminLoggedIn(context))
                        return;
                    LogoAdmin(Extensions.ToStr(context.Request["staffNo"]));
                    break;
                case "pp": // pano pic
                    if (!EnsureUserLoggedIn(context))
                        return;
                    SaveFile_PD(Extensions.ToStr(context.Request["projectID"]), Extensions.ToStr(context.Request["groupGD"]));
                    break;
                default:
                    if (!EnsureUserLoggedIn(context))
                        return;
                    RepalceImg();
                    break;
            }
        }
        else
        {
            if (!EnsureUserLoggedIn(context))
                return;
            // GetSavePath checks that the logged-in staff is tied to the project and supplies the
            // folder (myPath). No rows, or a res value of "3", means the project is refused.
            if (!string.IsNullOrEmpty(context.Request["projectID"]))
            {
                DataTable resultTable = GetSavePath(context.Request["projectID"]);
                if (resultTable.Rows.Count == 0)
                {
                    HttpContext.Current.Response.Write("{\"errorMsg\" : \"项目参数有误\"}");
                    return;
                }

                if (Extensions.ToStr(resultTable.Rows[0]["res"]) == "3")
                {
                    HttpContext.Current.Response.Write("{\"errorMsg\" : \"项目参数有误\"}");
                    return;
                }

                // GroupGD is tested before Group, so a request carrying both goes to SaveFileGD.
                // With neither, nothing is written to the response.
                if (!string.IsNullOrEmpty(context.Request["GroupGD"]))
                {
                    string gdPath = Extensions.ToStr(resultTable.Rows[0]["myPath"]);
                    SaveFileGD(gdPath, Extensions.ToStr(context.Request["GroupGD"]));
                    return;
                }

                if (!string.IsNullOrEmpty(context.Request["Group"]))
                {
                    string savedir = Extensions.ToStr(resultTable.Rows[0]["myPath"]);
                    // The request indexer looks up names case-insensitively, so "group" reads the
                    // same value as the "Group" tested above.
                    SaveFile(savedir, Extensions.ToStr(context.Request["group"]));
                    return;
                }
            }
            else
            {
                HttpContext.Current.Response.Write("{\"errorMsg\" : \"未获取项目参数\"}");
            }
        }
    }

    public bool IsReusable
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// Calls the relationshipBetweenProjectIDandStaffNo procedure with the session staff number and
    /// the project id as Int parameters and returns its first result table.
    /// </summary>
    private DataTable GetSavePath(string id)
    {
        AccessDB baseAccess = new AccessDB();
        SqlParameter[] parameters = new SqlParameter[] {
            new SqlParameter("@staffNo", SqlDbType.Int),
            new SqlParameter("@projectID", SqlDbType.Int)
        };

        parameters[0].Value = UserInfo.StaffNo;
        parameters[1].Value = id;

        return baseAccess.GetDataSet("relationshipBetweenProjectIDandStaffNo", parameters).Tables[0];
    }

    /// <summary>
    /// 替换图片业务，通过 savePath 入参定位保存目录。
    /// </summary>
    private void RepalceImg()
    {
        // Replaces one panorama image. The target folder comes from the savePath request value
        // through SafeMapPathUnderRoot. The new file is saved and recorded through a stored
        // procedure, and then re-slicing is queued. Nothing is written to the response on success.
        string savePath = Extensions.ToStr(HttpContext.Current.Request["savePath"]);
        string fullPath = SafeMapPathUnderRoot(HttpContext.Current, savePath);
        if (string.IsNullOrEmpty(fullPath))
        {
            WriteJsonError(HttpContext.Current, "保存路径非法");
            return;
        }

        HttpFileCollection uploadFiles = HttpContext.Current.Request.Files;
        if (uploadFiles == null || uploadFiles.Count == 0)
        {
            WriteJsonError(HttpContext.Current, "未找到上传文件");
            return;
        }

        int maxMb = 10;
        string contentType = uploadFiles[0].ContentType;
        // The list is wrapped in '|' so any listed type is found at an index of 1 or more. An
        // empty content type is found at index 0 and is therefore refused. The file extension must
        // also be an image extension.
        if ("|image/bmp|image/x-png|image/pjpeg|image/gif|image/png|image/jpeg|".ToLower().IndexOf(contentType) > 0
            && IsAllowedUploadExtension(Path.GetExtension(uploadFiles[0].FileName), false))
        {
            // Integer division truncates: a 10.9 MiB file gives 10 and passes, an 11 MiB file
            // gives 11 and is refused.
            if (uploadFiles[0].ContentLength / 1048576 <= maxMb)
            {
                // The stored name is the staff number plus a millisecond count from getFileName,
                // with the client's extension kept.
                string fileName = getFileName(UserInfo.StaffNo) + new FileInfo(uploadFiles[0].FileName).Extension;
                fullPath += fileName;
                uploadFiles[0].SaveAs(fullPath);
                CommitLocalFileToOss(fullPath);

                Database db = DatabaseFactory.CreateDatabase("BusinessDb");
                DbCommand dbc = db.GetStoredProcCommand("updateImgInfoOfPanosProject_PanoSource");
                db.AddInParameter(dbc, "staffNo", DbType.String, UserInfo.StaffNo);
                db.AddInParameter(dbc, "imgID", DbType.String, Extensions.ToStr(HttpContext.Current.Request["imgID"]));
                db.AddInParameter(dbc, "FileName", DbType.String, fileName);
                db.AddInParameter(dbc, "imgPath", DbType.String, OssHelper.ToSiteRelativePath(fullPath));
                db.AddOutParameter(dbc, "chrReturn", DbType.String, 100);
                try
                {
                    db.ExecuteNonQuery(dbc);
                    string resultText = db.GetParameterValue(dbc, "chrReturn").ToString();
                    // The procedure returns "0" on failure. Any other value is used as the old
                    // image's file name, whose scene and tiles ExecDropletReplace replaces.
                    if (resultText == "0")
                    {
                        HttpContext.Current.Response.Write("{\"errorMsg\" : \"数据上传失败\"}");
                        return;
                    }

                    string writeDir = Path.GetDirectoryName(fullPath);
                    string storagePrefix = OssHelper.NormalizeKey(OssHelper.ToSiteRelativePath(writeDir));
                    // The storage prefix is rebuilt from the folder actually written to, so the
                    // project lock and the sync use the same key as first-time slicing of that
                    // folder.
                    QueuePanoReplace(resultText, fullPath, writeDir, storagePrefix);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                HttpContext.Current.Response.Write("{\"errorMsg\" : \"图片大于10M\"}");
                return;
            }
        }
        else
        {
            HttpContext.Current.Response.Write("{\"errorMsg\" : \"非图片格式\"}");
        }
    }

    /// <summary>
    /// LogoAdmin
    /// </summary>
    private void LogoAdmin(string id)
    {
        // Saves a company logo for the staff number given in the request, under
        // uploadFile/logo/{id}/, and stores that relative path in basStaff.logoImg.
        if (!TryParsePositiveInt(id, out int staffNoValue))
        {
            WriteJsonError(HttpContext.Current, "staffNo参数有误");
            return;
        }
        string relBaseDir = "uploadFile/logo/" + id + "/";
        string basePath = OssHelper.GetStoragePhysicalPath(relBaseDir);
        HttpFileCollection uploadFiles = HttpContext.Current.Request.Files;
        if (uploadFiles == null || uploadFiles.Count == 0)
        {
            WriteJsonError(HttpContext.Current, "未找到上传文件");
            return;
        }
        if (!Directory.Exists(basePath))
        {
            Directory.CreateDirectory(basePath);
        }

        int enabledMb = 10; // 启用上传量控制
        string contentType = uploadFiles[0].ContentType; // 文件类型
        if ("|image/bmp|image/x-png|image/pjpeg|image/gif|audio/mp3|image/jpeg|image/png|".ToLower().IndexOf(contentType) > 0)  // 启用类型控制
        {
            if ((uploadFiles[0].ContentLength / 1048576) <= enabledMb)
            {
                // A fixed name, so each upload overwrites the previous logo; the database path
                // stays the same.
                string fileName = "companyLogo.png";
                string fullPath = basePath + fileName;
                uploadFiles[0].SaveAs(fullPath);
                if (OssHelper.Enabled)
                    OssHelper.UploadFile(relBaseDir + fileName, fullPath);
                try
                {
                    using (var conn = new SqlConnection(ConfigurationManager.ConnectionStrings["BusinessDb"].ToString()))
                    {
                        using (var comm = new SqlCommand("update basStaff set logoImg=@logoImg where StaffNo=@staffNo", conn))
                        {
                            comm.Parameters.Add("@logoImg", SqlDbType.VarChar).Value = "uploadFile/logo/" + id + "/" + "companyLogo.png";
                            comm.Parameters.Add("@staffNo", SqlDbType.Int).Value = staffNoValue;
                            conn.Open();
                            comm.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception ee)
                {
                    // When the database update fails, the local file is removed and the exception
                    // propagates to the caller.
                    File.Delete(fullPath);
                    throw ee;
                }
            }
            else
            {
                HttpContext.Current.Response.Write("{\"errorMsg\" : \"图片大于10M\"}");
                return;
            }
        }
        else
        {
            HttpContext.Current.Response.Write("{\"errorMsg\" : \"非图片格式\"}");
        }
    }

    /// <summary>
    /// 校徽仓库上传
    /// </summary>
    private void bottomAdmin(string id)
    {
        // Same flow as LogoAdmin for the bottom image: a fixed bottom.jpg under
        // uploadFile/bottom/{id}/, recorded in basStaff.bottomImg.
        if (!TryParsePositiveInt(id, out int staffNoValue))
        {
            WriteJsonError(HttpContext.Current, "staffNo参数有误");
            return;
        }
        string relBaseDir = "uploadFile/bottom/" + id + "/";
        string basePath = OssHelper.GetStoragePhysicalPath(relBaseDir);
        HttpFileCollection uploadFiles = HttpContext.Current.Request.Files;
        if (uploadFiles == null || uploadFiles.Count == 0)
        {
            WriteJsonError(HttpContext.Current, "未找到上传文件");
            return;
        }
        if (!Directory.Exists(basePath))
        {
            Directory.CreateDirectory(basePath);
        }

        int enabledMb = 10; // 启用上传量控制
        string contentType = uploadFiles[0].ContentType; // 文件类型
        if ("|image/bmp|image/x-png|image/pjpeg|image/gif|audio/mp3|image/jpeg|image/png|".ToLower().IndexOf(contentType) > 0)  // 启用类型控制
        {
            if ((uploadFiles[0].ContentLength / 1048576) <= enabledMb)
            {
                string fileName = "bottom.jpg";
                string fullPath = basePath + fileName;
                uploadFiles[0].SaveAs(fullPath);
                if (OssHelper.Enabled)
                    OssHelper.UploadFile(relBaseDir + fileName, fullPath);
                try
                {
                    using (var conn = new SqlConnection(ConfigurationManager.ConnectionStrings["BusinessDb"].ToString()))
                    {
                        using (var comm = new SqlCommand("update basStaff set bottomImg=@bottomImg where StaffNo=@staffNo", conn))
                        {
                            comm.Parameters.Add("@bottomImg", SqlDbType.VarChar).Value = "uploadFile/bottom/" + id + "/" + "bottom.jpg";
                            comm.Parameters.Add("@staffNo", SqlDbType.Int).Value = staffNoValue;
                            conn.Open();
                            comm.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception ee)
                {
                    File.Delete(fullPath);
                    throw ee;
                }
            }
            else
            {
                HttpContext.Current.Response.Write("{\"errorMsg\" : \"图片大于10M\"}");
                return;
            }
        }
        else
        {
            HttpContext.Current.Response.Write("{\"errorMsg\" : \"非图片格式\"}");
        }
    }


    /// <summary>
    /// 保存用户上传的素材资料
    /// </summary>
    private void SaveSource()
    {
        // Saves a user's material file (an image or an mp3) under uploadFile/source/{staffNo}/ and
        // inserts a sourcelibrary row so the material can later be listed and deleted.
        SqlConnection conn = null;
        string fileName = string.Empty;
        string relBaseDir = "uploadFile/source/" + UserInfo.StaffNo + "/";
        string basePath = OssHelper.GetStoragePhysicalPath(relBaseDir);
        HttpFileCollection uploadFiles = HttpContext.Current.Request.Files;
        if (uploadFiles == null || uploadFiles.Count == 0)
        {
            HttpContext.Current.Response.Write("{\"errorMsg\" : \"未找到上传文件\"}");
            return;
        }
        if (!Directory.Exists(basePath))
        {
            Directory.CreateDirectory(basePath);
        }
        // The client-supplied display name, stored as sourceName.
        string fileTypeName = HttpContext.Current.Request["name"];

        int enabledMb = 10; // 启用上传量控制

        // 添加一条记录，方便在线删除上传资料功能
        string contentType = uploadFiles[0].ContentType; // 文件类型
        if ("|image/bmp|image/x-png|image/pjpeg|image/gif|audio/mp3|audio/mpeg|image/jpeg|image/png|".ToLower().IndexOf(contentType) > 0
            && IsAllowedUploadExtension(Path.GetExtension(uploadFiles[0].FileName), true))  // 启用类型控制
        {
            if ((uploadFiles[0].ContentLength / 1048576) <= enabledMb)
            {
                fileName = getFileName(UserInfo.StaffNo) + new FileInfo(uploadFiles[0].FileName).Extension;
                string fullPath = basePath + fileName;

                uploadFiles[0].SaveAs(fullPath);
                if (OssHelper.Enabled)
                    OssHelper.UploadFile(relBaseDir + fileName, fullPath);

                // 将数据插入数据库(表名：souceLibrary)
                using (conn = new SqlConnection(ConfigurationManager.ConnectionStrings["BusinessDb"].ToString()))
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("insert into sourcelibrary (staffNo,sourceName,createTime,sourcePath,MobileTel,sourceType) values (@staffNo,@sourceName,@createTime,@sourcePath,@MobileTel,@sourceType)", conn)
                    {
                        Parameters = {
                        {"@staffNo", SqlDbType.Int },
                        {"@sourceName",SqlDbType.VarChar },
                        {"@createTime",SqlDbType.DateTime },
                        {"@sourcePath",SqlDbType.VarChar },
                        {"@MobileTel",SqlDbType.VarChar },
                        {"@sourceType",SqlDbType.Int }
                    }
                    };
                    cmd.Parameters["@staffNo"].Value = UserInfo.StaffNo;
                    cmd.Parameters["@sourceName"].Value = fileTypeName;
                    cmd.Parameters["@createTime"].Value = DateTime.Now;
                    cmd.Parameters["@sourcePath"].Value = "uploadFile/source/" + UserInfo.StaffNo + "/" + fileName;
                    cmd.Parameters["@MobileTel"].Value = UserInfo.UserName;

                    // The extension comparison is case-sensitive here: ".mp3" gives type "1"
                    // (audio), and anything else, ".MP3" included, gives "0".
                    cmd.Parameters["@sourceType"].Value = new FileInfo(uploadFiles[0].FileName).Extension == ".mp3" ? "1" : "0";

                    int rows = cmd.ExecuteNonQuery();
                    // A row count other than 1 reports a failure, but the saved file is kept.
                    if (rows.ToString() != "1")
                    {
                        HttpContext.Current.Response.Write("{\"errorMsg\" : \"数据上传失败\"}");
                    }
                }
            }
            else
            {
                HttpContext.Current.Response.Write("{\"errorMsg\" : \"图片大于10M\"}");
                return;
            }
        }
        else
        {
            HttpContext.Current.Response.Write("{\"errorMsg\" : \"非图片格式\"}");
        }
    }

    /// <summary>
    /// 保存项目全景联动信号缩略图
    /// </summary>
    private void SaveFile_PD(string id, string group)
    {
        // Saves an image for project id {id} in the folder taken from zfbConsM.ProjectPath, then
        // inserts an imgInfoOfPiping row. On a database or save error the local file is removed
        // and the exception message is returned as errorMsg.
        if (!TryParsePositiveInt(id, out int cidValue))
        {
            HttpContext.Current.Response.Write("{\"errorMsg\" : \"项目参数有误\"}");
            return;
        }

        SqlConnection conn = null;
        string basePath = "";
        string connectString = ConfigurationManager.ConnectionStrings["BusinessDb"].ToString();
        string fileName = string.Empty;
        string fullPath = "";
        HttpFileCollection uploadFiles = HttpContext.Current.Request.Files;
        if (uploadFiles == null || uploadFiles.Count == 0)
        {
            HttpContext.Current.Response.Write("{\"errorMsg\" : \"未找到上传文件\"}");
            return;
        }

        int enabledMb = 10; // 启用上传量控制

        // 添加一条记录，方便在线删除上传资料功能
        string contentType = uploadFiles[0].ContentType; // 文件类型
        if ("|image/bmp|image/x-png|image/pjpeg|image/gif|image/png|image/jpeg|".ToLower().IndexOf(contentType) > 0
            && IsAllowedUploadExtension(Path.GetExtension(uploadFiles[0].FileName), false))  // 启用类型控制
        {
            if ((uploadFiles[0].ContentLength / 1048576) <= enabledMb)
            {
                try
                {
                    conn = new SqlConnection(connectString);
                    conn.Open();
                    // The project must belong to the session staff or to a staff whose
                    // SuperiorAccount is the session staff; otherwise no rows return and basePath
                    // stays empty.
                    SqlCommand cmdQuery = new SqlCommand("select ProjectPath from zfbConsM where CID=@CID and StaffNo in (select StaffNo from basStaff where StaffNo=@staffno or SuperiorAccount=@staffno)", conn);
                    cmdQuery.Parameters.Add("@CID", SqlDbType.Int).Value = cidValue;
                    cmdQuery.Parameters.Add("@staffno", SqlDbType.Int).Value = Convert.ToInt32(UserInfo.StaffNo);
                    SqlDataReader sdr = cmdQuery.ExecuteReader();
                    // When several rows match, the last one read decides basePath. Each row's
                    // folder is created if it does not yet exist.
                    while (sdr.Read())
                    {
                        basePath = OssHelper.GetStoragePhysicalPath(Extensions.ToStr(sdr["ProjectPath"]));
                        if (!Directory.Exists(basePath))
                        {
                            Directory.CreateDirectory(basePath);
                        }
                    }

                    sdr.Close();
                    // An empty basePath means the project is not visible to this user; the finally
                    // block still closes the connection.
                    if (basePath == "")
                    {
                        HttpContext.Current.Response.Write("{\"errorMsg\" : \"项目参数有误\"}");
                        return;
                    }
                    fileName = getFileName(UserInfo.StaffNo) + new FileInfo(uploadFiles[0].FileName).Extension;
                    // The trailing backslash is trimmed because Path.Combine would otherwise keep
                    // it; the result is one separator between folder and name.
                    fullPath = Path.Combine(basePath.TrimEnd('\\'), fileName);

                    uploadFiles[0].SaveAs(fullPath);
                    string imgRelPath = OssHelper.ToSiteRelativePath(fullPath);
                    if (OssHelper.Enabled)
                        OssHelper.UploadFile(imgRelPath, fullPath);

                    SqlCommand cmdInsert = new SqlCommand("insert into imgInfoOfPiping (CID,staffno,imgpath,projectGroup,FileName,TrnDate) values (@CID,@staffno,@imgpath,@projectGroup,@FileName,GETDATE())", conn)
                    {
                        Parameters = {
                        {"@CID", SqlDbType.Int },
                        {"@staffno",SqlDbType.Int },
                        {"@imgpath",SqlDbType.NVarChar },
                        {"@projectGroup",SqlDbType.VarChar },
                         {"@FileName",SqlDbType.VarChar }
                    }
                    };
                    cmdInsert.Parameters["@CID"].Value = cidValue;
                    cmdInsert.Parameters["@staffno"].Value = UserInfo.StaffNo;
                    cmdInsert.Parameters["@imgpath"].Value = imgRelPath;
                    cmdInsert.Parameters["@projectGroup"].Value = group;
                    cmdInsert.Parameters["@FileName"].Value = fileName;

                    int rows = cmdInsert.ExecuteNonQuery();
                    if (rows.ToString() != "1")
                    {
                        File.Delete(fullPath);
                        HttpContext.Current.Response.Write("{\"errorMsg\" : \"数据上传失败\"}");
                    }
                }
                catch (Exception ee)
                {
                    // fullPath is only set after the folder lookup succeeds, so an earlier error
                    // leaves no file to delete.
                    if (fullPath != "" && File.Exists(fullPath))
                    {
                        File.Delete(fullPath);
                    }
                    HttpContext.Current.Response.Write("{\"errorMsg\" : \"" + ee.Message + "\"}");
                }
                finally
                {
                    if (conn != null)
                        conn.Close();
                }
            }
            else
            {
                HttpContext.Current.Response.Write("{\"errorMsg\" : \"图片大于10M\"}");
                return;
            }
        }
        else
        {
            HttpContext.Current.Response.Write("{\"errorMsg\" : \"非图片格式\"}");
        }
    }

    /// <summary>
    /// Saves a panorama for a normal group. basePath is the project folder from GetSavePath,
    /// normalised into a storage key and mapped to a physical folder. The image is recorded through
    /// saveimgInfoOfPanosProject_PanoSource, and slicing is then queued.
    /// </summary>
    private void SaveFile(string basePath, string group)
    {
        string rawBasePath = basePath;
        string projectId = GetUploadProjectId();
        string fileName = string.Empty;
        string relDirSource = OssHelper.NormalizeKey(rawBasePath);
        string basePath_ = OssHelper.GetStoragePhysicalPath(relDirSource);
        HttpFileCollection uploadFiles = HttpContext.Current.Request.Files;

        if (!Directory.Exists(basePath_))
            Directory.CreateDirectory(basePath_);

        int enabledMb = 10; // 启用上传量控制
        string contentType = uploadFiles[0].ContentType; // 文件类型
        if ("|image/bmp|image/x-png|image/pjpeg|image/gif|image/png|image/jpeg|".ToLower().IndexOf(contentType) > 0
            && IsAllowedUploadExtension(Path.GetExtension(uploadFiles[0].FileName), false))  // 启用类型控制
        {
            if ((uploadFiles[0].ContentLength / 1048576) <= enabledMb)
            {
                fileName = getFileName(UserInfo.StaffNo) + new FileInfo(uploadFiles[0].FileName).Extension;
                string fullPath = Path.Combine(basePath_.TrimEnd('\\'), fileName);
                uploadFiles[0].SaveAs(fullPath);
                CommitLocalFileToOss(fullPath);

                Database db = DatabaseFactory.CreateDatabase("BusinessDb");
                DbCommand dbc = db.GetStoredProcCommand("saveimgInfoOfPanosProject_PanoSource");
                db.AddInParameter(dbc, "staffNo", DbType.String, UserInfo.StaffNo);
                db.AddInParameter(dbc, "imgPath", DbType.String, OssHelper.ToSiteRelativePath(fullPath));
                db.AddInParameter(dbc, "projectID", DbType.String, projectId);
                db.AddInParameter(dbc, "FileName", DbType.String, fileName);
                db.AddInParameter(dbc, "projectGroup", DbType.String, group);
                db.AddOutParameter(dbc, "chrReturn", DbType.String, 100);

                try
                {
                    db.ExecuteNonQuery(dbc);
                    // The procedure's output is used as the scene title in tour.xml. An empty
                    // value counts as failure, and no slicing is queued.
                    string chrdata = db.GetParameterValue(dbc, "chrReturn").ToString();
                    if (string.IsNullOrEmpty(chrdata))
                    {
                        HttpContext.Current.Response.Write("{\"errorMsg\" : \"数据上传失败\"}");
                        return;
                    }

                    // The same key (relDirSource) feeds both the project lock and the sync prefix,
                    // and basePath_ is the folder whose vtour is sliced.
                    QueuePanoSlice(projectId, fullPath, group, chrdata, basePath_, relDirSource);
                }
                catch (Exception ex)
                {
                    HttpContext.Current.Response.Write("{\"errorMsg\" : \"" + ex.Message + "\"}");
                }
            }
            else
            {
                HttpContext.Current.Response.Write("{\"errorMsg\" : \"图片大于10M\"}");
                return;
            }
        }
        else
        {
            HttpContext.Current.Response.Write("{\"errorMsg\" : \"非图片格式\"}");
        }
    }


    /// <summary>
    /// 给固定点版本全景用的
    /// </summary>
    /// <param name="basePath"></param>
    /// <param name="group"></param>
    private void SaveFileGD(string basePath, string group)
    {
        // Identical to SaveFile; the GroupGD value arrives as the group and becomes the scene's
        // panos_type "group" + value.
        string rawBasePath = basePath;
        string projectId = GetUploadProjectId();
        string fileName = string.Empty;
        string relDirSource = OssHelper.NormalizeKey(rawBasePath);
        string basePath_ = OssHelper.GetStoragePhysicalPath(relDirSource);
        HttpFileCollection uploadFiles = HttpContext.Current.Request.Files;

        if (!Directory.Exists(basePath_))
            Directory.CreateDirectory(basePath_);

        int enabledMb = 10; // 启用上传量控制
        string contentType = uploadFiles[0].ContentType; // 文件类型
        if ("|image/bmp|image/x-png|image/pjpeg|image/gif|image/png|image/jpeg|".ToLower().IndexOf(contentType) > 0
            && IsAllowedUploadExtension(Path.GetExtension(uploadFiles[0].FileName), false))  // 启用类型控制
        {
            if ((uploadFiles[0].ContentLength / 1048576) <= enabledMb)
            {
                fileName = getFileName(UserInfo.StaffNo) + new FileInfo(uploadFiles[0].FileName).Extension;
                string fullPath = Path.Combine(basePath_.TrimEnd('\\'), fileName);
                uploadFiles[0].SaveAs(fullPath);
                CommitLocalFileToOss(fullPath);

                Database db = DatabaseFactory.CreateDatabase("BusinessDb");
                DbCommand dbc = db.GetStoredProcCommand("saveimgInfoOfPanosProject_PanoSource");
                db.AddInParameter(dbc, "staffNo", DbType.String, UserInfo.StaffNo);
                db.AddInParameter(dbc, "imgPath", DbType.String, OssHelper.ToSiteRelativePath(fullPath));
                db.AddInParameter(dbc, "projectID", DbType.String, projectId);
                db.AddInParameter(dbc, "FileName", DbType.String, fileName);
                db.AddInParameter(dbc, "projectGroup", DbType.String, group);
                db.AddOutParameter(dbc, "chrReturn", DbType.String, 100);

                try
                {
                    db.ExecuteNonQuery(dbc);
                    string chrdata = db.GetParameterValue(dbc, "chrReturn").ToString();
                    if (string.IsNullOrEmpty(chrdata))
                    {
                        HttpContext.Current.Response.Write("{\"errorMsg\" : \"数据上传失败\"}");
                        return;
                    }

                    QueuePanoSlice(projectId, fullPath, group, chrdata, basePath_, relDirSource);
                }
                catch (Exception ex)
                {
                    HttpContext.Current.Response.Write("{\"errorMsg\" : \"" + ex.Message + "\"}");
                }
            }
            else
            {
                HttpContext.Current.Response.Write("{\"errorMsg\" : \"图片大于10M\"}");
                return;
            }
        }
        else
        {
            HttpContext.Current.Response.Write("{\"errorMsg\" : \"非图片格式\"}");
        }
    }

    /// <summary>
    /// True only when MyConstructionSite has a row with this id owned by the session staff. A
    /// non-positive or non-numeric id returns false without touching the database.
    /// </summary>
    private bool ChecekProjectID(string id)
    {
        if (!TryParsePositiveInt(id, out int cidValue))
            return false;
        using (var conn = new SqlConnection(ConfigurationManager.ConnectionStrings["BusinessDb"].ToString()))
        {
            using (var comm = new SqlCommand("select 1 from MyConstructionSite where staffno=@staffno and id=@id", conn))
            {
                comm.Parameters.Add("@staffno", SqlDbType.Int).Value = Convert.ToInt32(UserInfo.StaffNo);
                comm.Parameters.Add("@id", SqlDbType.Int).Value = cidValue;
                conn.Open();
                return comm.ExecuteScalar() != null;
            }
        }
    }

    /// <summary>
    /// 使用Current System.DateTime产生唯一字符串
    /// </summary>
    public string getFileName(string staffNo)
    {
        // Milliseconds since the epoch taken in local time, appended to the staff number. For
        // example staff "1001" with 1,700,000,000,000 ms gives "10011700000000000". Two uploads by
        // one staff in the same millisecond would get the same name.
        DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0));
        long lgTicks = ((DateTime.Now.Ticks - dtStart.Ticks) / 10000);
        return staffNo + lgTicks.ToString();
    }

    /// <summary>
    /// 全景图替换切图
    /// </summary>
    /// <param name="oldFilename"></param>
    /// <param name="newImgPath"></param>
    public void ExecDropletReplace(string oldFilename, string newImgPath)
    {
        // Swaps an existing scene for a new image. It deletes the old image and its tiles, slices
        // the new image in tiles-only mode with tour.xml moved aside, then renames the old scene
        // node in place and points it at the new tiles. Other attributes of the scene, such as
        // title and group, are kept.
        string imgName = Path.GetFileName(newImgPath);
        string rawCurrName = Path.GetFileNameWithoutExtension(imgName);
        string rawOldName = Path.GetFileNameWithoutExtension(oldFilename);

        // Removing the file name from the full path leaves the folder with its trailing separator,
        // for example "D:\p\1001.jpg" gives "D:\p\".
        string dir = newImgPath.Replace(imgName, "");
        string tourXmlPath = Path.Combine(dir.TrimEnd('\\', '/'), "vtour");
        string tourPath = Path.Combine(tourXmlPath, "tour.xml");
        string oldImgPath = Path.Combine(dir, oldFilename);
        string tilesDir = Path.Combine(tourXmlPath, "panos", rawOldName + ".tiles");

        // The tour.xml must be available locally before the old files are deleted, because the
        // renaming below needs it.
        EnsureLocalVtourFromOss(dir, tourPath);
        if (File.Exists(oldImgPath))
        {
            File.SetAttributes(oldImgPath, FileAttributes.Normal);
            File.Delete(oldImgPath);
        }

        // Attributes are cleared through the tree first, since read-only tiles would make the
        // recursive delete fail.
        if (Directory.Exists(tilesDir))
        {
            SetReadOnly(tilesDir);
            Directory.Delete(tilesDir, true);
        }

        // Checked before slicing so a broken project is refused before any tiles are made; checked
        // again after the restore below.
        RequireValidTourXml(tourPath, "替换场景前");
        string preservedTour = PreserveTourXmlAside(tourPath);
        try
        {
            RunKrpanoDroplet(newImgPath, true);
        }
        finally
        {
            RestorePreservedTourXml(tourPath, preservedTour);
        }

        RequireValidTourXml(tourPath, "替换场景");
        XmlDocument xmlDoc = new XmlDocument();
        File.SetAttributes(tourPath, FileAttributes.Normal);
        xmlDoc.Load(tourPath);
        // The scene is found by the old file name. For example old "1001170.jpg" with new
        // "1001180.jpg" turns scene_1001170 into scene_1001180 with thumburl
        // panos/1001180.tiles/thumb.jpg.
        XmlNode node = xmlDoc.SelectSingleNode("//scene[@name='scene_" + rawOldName + "']");
        if (node == null)
            throw new Exception("tour.xml 中未找到 scene_" + rawOldName);

        node.Attributes["name"].Value = "scene_" + rawCurrName;
        node.Attributes["thumburl"].Value = "panos/" + rawCurrName + ".tiles/thumb.jpg";
        // The child nodes are rebuilt with the same view, preview and cube layout that ExecDroplet
        // uses for new scenes, so a replaced scene looks like a freshly added one.
        node.InnerXml = "<view hlookat=\"0.0\" vlookat=\"0.0\" fovtype=\"MFOV\" fov=\"120\" maxpixelzoom=\"2.0\" fovmin=\"70\" fovmax=\"140\" limitview=\"auto\" /> <preview url=\"panos/" + rawCurrName + ".tiles/preview.jpg\" /><image prealign=\"0|0.0|0\"><cube url=\"panos/" + rawCurrName + ".tiles/pano_%s.jpg\" /> </image>";
        xmlDoc.Save(tourPath);
        CommitTourXmlIfExists(tourPath);
    }

    /// <summary>
    /// Clears attributes on every subfolder and file below dirPath, but not on dirPath itself, so
    /// that Directory.Delete with recursion can remove read-only entries.
    /// </summary>
    private static void SetReadOnly(string dirPath)
    {
        string[] dirs = Directory.GetDirectories(dirPath, "*.*", SearchOption.AllDirectories);
        string[] files = Directory.GetFiles(dirPath, "*.*", SearchOption.AllDirectories);

        foreach (string inPath in dirs)
        {
            DirectoryInfo dir = new DirectoryInfo(inPath);
            dir.Attributes = new FileAttributes();
        }

        foreach (string subFilePath in files)
        {
            File.SetAttributes(subFilePath, FileAttributes.Normal);
        }
    }

    /// <summary>
    /// Only acts when OssHelper is enabled and no local tour.xml exists. It asks OssHelper whether
    /// the project's vtour/tour.xml exists in storage and for a readable local path to it, and
    /// throws when storage reports the file but no local copy is available.
    /// </summary>
    private static void EnsureLocalVtourFromOss(string imageDir, string tourPath)
    {
        if (!OssHelper.Enabled || File.Exists(tourPath))
            return;
        string dirKey = OssHelper.NormalizeKey(OssHelper.ToSiteRelativePath(imageDir.TrimEnd('\\', '/')));
        if (string.IsNullOrEmpty(dirKey))
            return;
        // The key is built from the image folder, so "uploadFile/p/12" gives
        // "uploadFile/p/12/vtour/tour.xml".
        string tourKey = dirKey.TrimEnd('/') + "/vtour/tour.xml";
        if (!OssHelper.SafeFileExists(tourKey))
            return;
        string tourLocal = OssHelper.TryGetReadablePhysicalPath(tourKey);
        if (string.IsNullOrEmpty(tourLocal) || !File.Exists(tourLocal))
            throw new Exception("无法从 OSS 下载已有 tour.xml，请检查 OSS 权限与网络");
        // An invalid remote copy is deleted locally so that ExecDroplet falls back to a full run
        // instead of appending to a template.
        if (!IsValidTourXmlFile(tourLocal))
        {
            RemoveInvalidTourXml(tourLocal, "OSS 拉取到 stub");
            if (File.Exists(tourPath))
                RemoveInvalidTourXml(tourPath, "OSS 拉取到 stub");
        }
    }

    /// <summary>
    /// Throws when the file is missing or invalid, so an invalid tour.xml is never handed to
    /// OssHelper; callers check File.Exists first wherever a missing file is acceptable.
    /// </summary>
    private static void CommitTourXmlIfExists(string tourPath)
    {
        RequireValidTourXml(tourPath, "上传 OSS 前");
        CommitLocalFileToOss(tourPath);
    }

    /// <summary>
    /// 全景图切图：首张图生成 vtour，后续图追加场景（vtour 尚无 tour.xml 时暂存到 tag.xml）
    /// </summary>
    public void ExecDroplet(string projectID, string filePath, string group, string title)
    {
        // A valid tour.xml decides the mode. Without one, makepano builds a fresh vtour from this
        // image, and titleInfo.xml plus the logo and bottom images are added. With one, only tiles
        // are made and a scene element is added to tour.xml, or staged in tag.xml when tour.xml is
        // absent.
        string imgName = Path.GetFileName(filePath);
        string currName = Path.GetFileNameWithoutExtension(imgName);

        try
        {
            string dir = filePath.Replace(imgName, "");
            string tourXmlPath = Path.Combine(dir.TrimEnd('\\', '/'), "vtour");
            string tourPath = Path.Combine(tourXmlPath, "tour.xml");
            string tagPath = Path.Combine(tourXmlPath, "tag.xml");

            EnsureLocalVtourFromOss(dir, tourPath);
            // A leftover template is deleted here so that it cannot switch the run into tiles-only
            // mode.
            RemoveInvalidTourXml(tourPath, "切图前清理本地 stub");

            // A tiles-only run with tour.xml moved aside keeps makepano from replacing the scene
            // list that earlier uploads built up.
            bool tilesOnlyMode = IsValidTourXmlFile(tourPath);
            string preservedTour = null;
            if (tilesOnlyMode && File.Exists(tourPath))
                preservedTour = PreserveTourXmlAside(tourPath);
            try
            {
                RunKrpanoDroplet(filePath, tilesOnlyMode);
            }
            finally
            {
                if (tilesOnlyMode)
                    RestorePreservedTourXml(tourPath, preservedTour);
            }

            // A full run should leave tour.xml behind. The wait gives the file up to 30 seconds to
            // appear before the upload is treated as failed.
            if (!tilesOnlyMode)
            {
                if (!WaitForFile(tourPath, 30000))
                    throw new Exception("krpano未生成tour.xml(超时)，请确认服务器已安装 krpano 且 IIS 对 App_Data/oss-work 有写权限");
                RequireValidTourXml(tourPath, "首张全景");
                // Project details for the first scene: logo, bottom image, creation date and
                // company name. Missing rows stop the run, and tour.xml is not committed.
                DataSet ds = new AccessDB().GetDataSet(
                    "selectPanoInitialInfo",
                    new SqlParameter[] { new SqlParameter("@projectID", SqlDbType.Int) { Value = projectID } });
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                    throw new Exception("selectPanoInitialInfo 未返回项目信息(projectID=" + projectID + ")，无法初始化首张全景 tour.xml");
                // Copies are marked read-only. Later cleanups, such as SetReadOnly before a
                // delete, reset the attributes before removing them.
                if (!string.IsNullOrEmpty(Extensions.ToStr(ds.Tables[0].Rows[0]["bottomImg"])))
                {
                    File.Copy(OssHelper.GetReadablePhysicalPath(Extensions.ToStr(ds.Tables[0].Rows[0]["bottomImg"])), dir + "vtour/bottom.jpg", true);
                    File.SetAttributes(dir + "vtour/bottom.jpg", FileAttributes.ReadOnly);
                }
                if (!string.IsNullOrEmpty(Extensions.ToStr(ds.Tables[0].Rows[0]["logoImg"])))
                {
                    File.Copy(OssHelper.GetReadablePhysicalPath(Extensions.ToStr(ds.Tables[0].Rows[0]["logoImg"])), dir + "vtour/companyLogo.png", true);
                    File.SetAttributes(dir + "vtour/companyLogo.png", FileAttributes.ReadOnly);
                }
                // The creation date is shown in the overlay as yyyyMMdd, for example 2 March shown
                // as ...0302. A value Convert.ToDateTime cannot parse throws and ends the run.
                string createTimestr = Extensions.ToStr(ds.Tables[0].Rows[0]["CreateDate"]);
                var  timeStamp  = Convert.ToDateTime(createTimestr);
                createTimestr = timeStamp.ToString("yyyyMMdd");
                string companyName = Extensions.ToStr(ds.Tables[0].Rows[0]["companyName"]);
                XmlDocument xmlxDoc = new XmlDocument();
                XmlNode nodeX = xmlxDoc.CreateXmlDeclaration("1.0", "utf-8", "");
                xmlxDoc.AppendChild(nodeX);
                XmlNode root = xmlxDoc.CreateElement("krpano");
                xmlxDoc.AppendChild(root);
                // titleInfo.xml holds two overlay layers, the date and the company name, inside a
                // krpano root, separate from tour.xml.
                root.InnerXml = "<layer name = \"bgDate\" keep = \"true\" type = \"container\" align = \"lefttop\" x = \"0\" y = \"130\" width = \"110\" height = \"22\" bgcapture = \"true\" maskchildren = \"true\" > <layer name = \"txtDate\" parent = \"bgDate\" html = \"日期:" + createTimestr + "\" style = \"skin_thumbtext_style\" y = \"1\" align = \"center\" edge = \"center\" onclick = \"\" /> </layer>  <layer name = \"bgName\" keep = \"true\" type = \"container\" align = \"lefttop\" x = \"0\" y = \"100\" width = \"150\" height = \"30\" bgcapture = \"true\" maskchildren = \"true\"><layer name = \"txtName\" parent = \"bgName\" html = \"" + companyName + "\" style = \"skin_thumbtext_style\" y = \"1\" align = \"center\" edge = \"center\" onclick = \"\" /></layer> ";
                xmlxDoc.Save(Path.Combine(tourXmlPath, "titleInfo.xml"));
                // tour.xml is committed before titleInfo.xml, so the validity check runs before
                // any of this run's files are handed to OssHelper.
                CommitTourXmlIfExists(tourPath);
                CommitLocalFileToOss(Path.Combine(tourXmlPath, "titleInfo.xml"));
                return;
            }

            if (File.Exists(tourPath))
            {
                // The tiles for this image must exist; a scene pointing at missing tiles would
                // show an empty panorama.
                RequireValidTourXml(tourPath, "追加场景");
                if (!HasPanoTilesOutput(filePath))
                    throw new Exception("切图瓦片未生成，无法追加场景: " + filePath);

                XmlDocument xmlDoc = new XmlDocument();
                File.SetAttributes(tourPath, FileAttributes.Normal);
                xmlDoc.Load(tourPath);
                // A scene with this name already exists, for example from a repeated job, so
                // tour.xml is only committed again and no duplicate is added.
                if (xmlDoc.SelectSingleNode("//scene[@name='scene_" + currName + "']") != null)
                {
                    CommitTourXmlIfExists(tourPath);
                    return;
                }

                // The new scene carries panos_type "group" + group, which is what the same-group
                // lookup below and the tag.xml merge match on.
                XmlElement scene = xmlDoc.CreateElement("scene");
                scene.SetAttribute("panos_type", "group" + group);
                scene.SetAttribute("onstart", "");
                scene.SetAttribute("lat", "");
                scene.SetAttribute("lng", "");
                scene.SetAttribute("heading", "");
                scene.SetAttribute("name", "scene_" + currName);
                scene.SetAttribute("title", title);
                scene.SetAttribute("thumburl", "panos/" + currName + ".tiles/thumb.jpg");
                scene.InnerXml = "<view hlookat=\"0.0\" vlookat=\"0.0\" fovtype=\"MFOV\" fov=\"120\" maxpixelzoom=\"2.0\" fovmin=\"70\" fovmax=\"140\" limitview=\"auto\" /> <preview url=\"panos/" + currName + ".tiles/preview.jpg\" /><image prealign=\"0|0.0|0\"><cube url=\"panos/" + currName + ".tiles/pano_%s.jpg\" /> </image>";

                // 插到同组最后一个场景之后，没有同组场景时追加到末尾
                XmlNodeList groupScenes = xmlDoc.SelectNodes("//scene[@panos_type='group" + group + "']");
                XmlElement anchorScene = null;
                // The XmlNodeList indexer returns null for an index out of range, so with no
                // same-group scene the index -1 gives null and the scene is appended to the
                // document's first child instead.
                if (groupScenes[groupScenes.Count - 1] != null)
                {
                    anchorScene = (XmlElement)groupScenes[groupScenes.Count - 1];
                    xmlDoc.FirstChild.InsertAfter(scene, anchorScene);
                }
                else
                {
                    anchorScene = (XmlElement)xmlDoc.FirstChild;
                    anchorScene.AppendChild(scene);
                }
                xmlDoc.Save(tourPath);
                CommitTourXmlIfExists(tourPath);

                // 把暂存在 tag.xml 里的场景并入 tour.xml
                if (File.Exists(tagPath))
                {
                    XmlDocument tagDoc = new XmlDocument();
                    File.SetAttributes(tagPath, FileAttributes.Normal);
                    tagDoc.Load(tagPath);
                    XmlDocument tourDoc = new XmlDocument();
                    File.SetAttributes(tourPath, FileAttributes.Normal);
                    tourDoc.Load(tourPath);
                    // The group of the first staged scene decides where all staged scenes go. They
                    // are placed after the last scene of that group when one exists, otherwise
                    // under the last child of the root.
                    string panosType = tagDoc.SelectNodes("//tag/scene")[0].Attributes["panos_type"].Value;
                    XmlNodeList typeScenes = xmlDoc.SelectNodes("//scene[@panos_type='" + panosType + "']");
                    XmlNode insertAnchor = null;
                    if (typeScenes[typeScenes.Count - 1] != null)
                    {
                        foreach (XmlNode tagScene in tagDoc.SelectNodes("//tag/scene"))
                        {
                            insertAnchor = tourDoc.SelectNodes("//scene[@panos_type='" + panosType + "']")[typeScenes.Count - 1];
                            XmlNode imported = tourDoc.ImportNode(tagScene, true);
                            tourDoc.FirstChild.InsertAfter(imported, insertAnchor);
                        }
                    }
                    else
                    {
                        insertAnchor = tourDoc.FirstChild.LastChild;
                        foreach (XmlNode tagScene in tagDoc.SelectNodes("//tag/scene"))
                        {
                            XmlNode imported = tourDoc.ImportNode(tagScene, true);
                            insertAnchor.FirstChild.AppendChild(imported);
                        }
                    }
                    tourDoc.Save(tourPath);
                    CommitTourXmlIfExists(tourPath);
                    // tag.xml is deleted only after the merged tour.xml is saved and committed, so
                    // a failure before that keeps the staged scenes.
                    File.Delete(tagPath);
                }
            }
            else if (Directory.Exists(tourXmlPath))
            {
                // With no tour.xml but an existing vtour folder, the scene is staged. The first
                // staged scene creates tag.xml with a "tag" root, and later ones are added to it.
                if (!File.Exists(tagPath))
                {
                    XmlDocument tagDoc = new XmlDocument();
                    XmlDeclaration declaration = tagDoc.CreateXmlDeclaration("1.0", "utf-8", null);
                    tagDoc.AppendChild(declaration);
                    XmlElement tagRoot = tagDoc.CreateElement("tag");
                    tagRoot.InnerXml = "<scene panos_type=\"group" + group + "\" onstart=\"\" lat=\"\" lng=\"\" heading=\"\" name=\"scene_" + currName + "\" title=\"" + title + "\" thumburl=\"panos/" + currName + ".tiles/thumb.jpg\"><view hlookat=\"0.0\" vlookat=\"0.0\" fovtype=\"MFOV\" fov=\"120\" maxpixelzoom=\"2.0\" fovmin=\"70\" fovmax=\"140\" limitview=\"auto\" /> <preview url=\"panos/" + currName + ".tiles/preview.jpg\" /><image prealign=\"0|0.0|0\"><cube url=\"panos/" + currName + ".tiles/pano_%s.jpg\" /> </image></scene>";
                    tagDoc.AppendChild(tagRoot);
                    tagDoc.Save(tagPath);
                }
                else
                {
                    // Appends one more staged scene under the existing tag root, with the same
                    // attributes as a tour.xml scene.
                    XmlDocument tagDoc = new XmlDocument();
                    File.SetAttributes(tagPath, FileAttributes.Normal);
                    tagDoc.Load(tagPath);
                    XmlElement scene = tagDoc.CreateElement("scene");
                    scene.SetAttribute("panos_type", "group" + group);
                    scene.SetAttribute("onstart", "");
                    scene.SetAttribute("lat", "");
                    scene.SetAttribute("lng", "");
                    scene.SetAttribute("heading", "");
                    scene.SetAttribute("name", "scene_" + currName);
                    scene.SetAttribute("title", title);
                    scene.SetAttribute("thumburl", "panos/" + currName + ".tiles/thumb.jpg");
                    scene.InnerXml = "<view panos_type=\"group" + group + "\" hlookat=\"0.0\" vlookat=\"0.0\" fovtype=\"MFOV\" fov=\"120\" maxpixelzoom=\"2.0\" fovmin=\"70\" fovmax=\"140\" limitview=\"auto\" /> <preview url=\"panos/" + currName + ".tiles/preview.jpg\" /><image prealign=\"0|0.0|0\"><cube url=\"panos/" + currName + ".tiles/pano_%s.jpg\" /> </image>";
                    tagDoc.DocumentElement.AppendChild(scene);
                    tagDoc.Save(tagPath);
                }
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Runs the register command once per process, with a 30-second limit, ignoring the exit code.
    /// Output containing both "license" and "error" (case-insensitive) counts as refused and
    /// throws, so KrpanoRegistered stays false.
    /// </summary>
    private static void RegisterKr()
    {
        string output = RunKrpanoTool("register \"YOUR_KRPANO_LICENSE_KEY\"", 30000, false, true);
        if (!string.IsNullOrEmpty(output)
            && output.IndexOf("license", StringComparison.OrdinalIgnoreCase) >= 0
            && output.IndexOf("error", StringComparison.OrdinalIgnoreCase) >= 0)
            throw new Exception("krpano 注册失败: " + output);
    }

}
