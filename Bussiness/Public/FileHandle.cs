/*
 * Stores uploaded files under the web application's folders and produces resized image copies
 * beside them. Each UploadFile overload filters the extension through IsAllowedExtension, maps a
 * virtual folder with Server.MapPath, creates it when missing, renames on a name clash, then
 * saves. The FileUpload and HtmlInputFile overloads then pass the saved virtual path to
 * SaveThumbnail, which goes through MakeThumbnail to MakePhoto. A resized copy is named by
 * inserting "more" before the extension, so later calls find it and skip redrawing it. Methods
 * that map paths read HttpContext.Current and so need a running request; copyDirectory and
 * CopyFile work on plain physical paths.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Bussiness.Public
{
    public class FileHandle
    {
        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="objFileLoad">上传文件控件</param>
        /// <param name="strItemNo">子项目编号</param>
        /// <returns></returns>
        public static String UploadFile(FileUpload objFileLoad, string strItemNo)
        {
            // Any exception, including a failed save, is swallowed and becomes an empty string.
            // That is the same result as no file or a rejected extension, so callers cannot tell
            // these cases apart.
            try
            {
                if (objFileLoad.HasFile)
                {
                    DateTime today = System.DateTime.Now;
                    //需要上传文件的地址
                    //文件存储路径
                    string strFileName = objFileLoad.PostedFile.FileName;
                    // Despite its name, fileExt holds the client file name with any directory part
                    // removed. It becomes the stored name unless a file of that name already
                    // exists.
                    string fileExt = Path.GetFileName(objFileLoad.FileName);
                    // The extension is compared without its dot and in lower case, so "Report.PDF"
                    // passes as "pdf"; a name with no extension yields an empty string and is
                    // rejected.
                    if (!IsAllowedExtension(Path.GetExtension(fileExt).TrimStart('.').ToLower()))
                    {
                        return "";
                    }
                    // Files are grouped per item number and then per six-digit year-month folder
                    // under ..\UpFile, relative to the current page.
                    string savePath = "..\\UpFile\\" + strItemNo + "\\" + today.ToString("yyyyMM") + "";
                    //物理路径
                    string physicalPath = HttpContext.Current.Server.MapPath(savePath);
                    string p = fileExt;
                    strFileName = savePath + "\\" + p;
                    //判断文件夹是否存在
                    if (!Directory.Exists(physicalPath))
                    {
                        Directory.CreateDirectory(physicalPath);
                    }
                    string physicalFile = physicalPath + "\\" + p;
                    // On a name clash the file is renamed to the current time plus one second in
                    // yyyyMMddHHmmssfff form with the original extension. The loop repeats until a
                    // free name is found, and strFileName is kept in step so the returned path
                    // matches the saved file.
                    while (File.Exists(physicalFile))
                    {
                        p = GetFileName(fileExt, 1);
                        physicalFile = physicalPath + "\\" + p;
                        strFileName = savePath + "\\" + p;
                    }
                    objFileLoad.PostedFile.SaveAs(physicalFile);//保存到服务器路径
                    //生成文件缩略图
                    SaveThumbnail(strFileName);
                    return strFileName;
                }
                return "";
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// 压缩图片
        /// </summary>
        /// <param name="sourcePath"></param>
        public static void SaveThumbnail(string sourcePath)
        {
            // Uses a fixed height of 260 pixels in the default "H" mode, so the width follows the
            // aspect ratio: 1000×500 becomes 1000*260/500 = 520 wide by 260 high. The width
            // argument 0 is not used in that mode, and the returned path is discarded.
            MakeThumbnail(sourcePath, 0, 260, false);
        }

        /// <summary>
        /// Whitelist of lowercase extensions without the dot; callers must lower-case the extension
        /// and strip the dot before asking.
        /// </summary>
        private static bool IsAllowedExtension(string fileextension)
        {
            return fileextension == "pptx" || fileextension == "ppt" || fileextension == "docx" || fileextension == "jpg" || fileextension == "swf" || fileextension == "gif" || fileextension == "bmp" || fileextension == "png" || fileextension == "xls" || fileextension == "doc" || fileextension == "pdf" || fileextension == "rar" || fileextension == "zip" || fileextension == "txt" || fileextension == "chm";
        }

        /// <summary>
        /// Saves into the caller-given virtual folder rather than the UpFile layout, prefixing the
        /// client name with a yyyyMMddHHmmss timestamp. It has no try/catch, so mapping or save
        /// errors reach the caller. The result joins the virtual folder, the stored name and the
        /// physical folder with "|" so the caller can split it.
        /// </summary>
        public static string UploadFile(HttpPostedFile file, string filePath, int width, int height, bool isMakeThumbnail = false)
        {
            //需要上传文件的地址
            //文件存储路径
            DateTime today = System.DateTime.Now;
            string fileName = Path.GetFileName(file.FileName);
            if (!IsAllowedExtension(Path.GetExtension(fileName).TrimStart('.').ToLower()))
            {
                return "";
            }
            string savePath = filePath;
            //物理路径
            string physicalPath = HttpContext.Current.Server.MapPath(savePath);
            string fn = today.ToString("yyyyMMddHHmmss") + fileName;
            //判断文件夹是否存在
            if (!Directory.Exists(physicalPath))
            {
                Directory.CreateDirectory(physicalPath);
            }
            string physicalFile = physicalPath + "\\" + fn;
            // On a clash the timestamped client name is replaced by a bare
            // timestamp-plus-one-second name that keeps only the extension.
            while (File.Exists(physicalFile))
            {
                fn = GetFileName(fileName, 1);
                physicalFile = physicalPath + "\\" + fn;
            }
            file.SaveAs(physicalFile);//保存到服务器路径
            return savePath + "|" + fn + "|" + physicalPath;
        }
        /// <summary>  
        /// 附件上传
        /// </summary>  
        /// <param name="inputAffixFile">HTML控件</param>  
        /// <param name="strItemNo">子项目编号</param>   
        /// <returns>附件id</returns>  
        public static object UploadFile(HtmlInputFile inputAffixFile, string strItemNo)
        {
            // Returns an anonymous object. On success it carries success "0" and id, a
            // page-relative URL built with forward slashes; on rejection it carries state "1" and
            // msg; an empty selection returns null. Callers must check for null and for which
            // shape they received.
            string path = inputAffixFile.Value.Trim();//接收文件
            if (path != "")
            {
                long len = Convert.ToInt32(inputAffixFile.PostedFile.ContentLength.ToString()) / 1024; //获得文件长度，单位K 
                // The extension is everything after the last dot, lower-cased. Without a dot,
                // LastIndexOf gives -1, so the whole path is taken as the extension and checked
                // against the whitelist as is.
                string fileextension = path.Substring(path.LastIndexOf(".", StringComparison.Ordinal) + 1).ToLower(); //获得文件扩展名
                // Strips any client directory prefix up to the last backslash. A value ending in a
                // backslash leaves an empty name and is answered with the no-file message.
                int i = path.LastIndexOf('\\');
                path = path.Substring(i + 1);
                if (path != "")
                {
                    if (IsAllowedExtension(fileextension))
                    {
                        //准备好要上传的路径和文件名
                        string newFileName = Guid.NewGuid().ToString() + "." + fileextension; //获得新的文件名称           
                        string savePath = HttpContext.Current.Server.MapPath("..//UpFile//" + strItemNo);//指定的文件夹路径
                        // addPath is the virtual path handed to SaveThumbnail, and filePath is the
                        // physical save target.
                        string addPath = "..//UpFile//" + strItemNo + "//" + newFileName;//指定文件名 
                        string filePath = HttpContext.Current.Server.MapPath("..//UpFile//" + strItemNo + "//") + newFileName;//上传路径 
                        if (!Directory.Exists(savePath))//如指定的文件夹不存在
                        {
                            Directory.CreateDirectory(savePath);//创建文件夹
                        }

                        if (File.Exists(filePath))//判断文件是否存在
                        {
                            newFileName = Guid.NewGuid().ToString();
                        }
                        inputAffixFile.PostedFile.SaveAs(filePath);//保存到服务器
                        //生成文件缩略图
                        SaveThumbnail(addPath);
                        return new { success = "0", id = "../UpFile/" + strItemNo + "/" + newFileName };
                    }
                    else
                    {
                        return new { state = "1", msg = "该文件不允许上传！" };
                    }
                }
                else
                {
                    return new { state = "1", msg = "请选择上传文件！" };
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 生成验收文件名
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public static string GetFileName(string strFileName)
        {
            // Builds the name from the current time down to milliseconds plus the extension of
            // strFileName. For example, "a.pdf" gives a 17-digit timestamp followed by ".pdf".
            return DateTime.Now.ToString("yyyyMMddHHmmssfff") + Path.GetExtension(strFileName);
        }

        /// <summary>
        /// 生成验收文件名
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public static string GetFileName(string strFileName, double dbSecond)
        {
            DateTime today = System.DateTime.Now;
            // Shifting by dbSecond yields a name ahead of now; the upload methods pass 1 when the
            // first choice is already taken.
            today = today.AddSeconds(dbSecond);
            return today.ToString("yyyyMMddHHmmssfff") + Path.GetExtension(strFileName);
        }

        public static void DeleteFile(string strFileName)
        {
            // strFileName is a virtual path resolved against the current request. File.Delete does
            // nothing when the file itself is absent.
            File.Delete(HttpContext.Current.Server.MapPath(strFileName));
        }

        /// <summary>
        /// 重新生成图片文件
        /// </summary>
        /// <param name="sourcePath"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static string MakeThumbnail(string sourcePath, int width, int height, bool IfWX = false)
        {
            try
            {
                // If the "more" copy already exists, its virtual path is returned without
                // redrawing; otherwise MakePhoto builds it with the given width and height.
                string source = HttpContext.Current.Server.MapPath(sourcePath);
                string extension = Path.GetExtension(source);
                if (!File.Exists(source.Replace(extension, "more" + extension)))
                {
                    return MakePhoto(sourcePath, width, height);
                }
                return sourcePath.Replace(extension, "more" + extension);
            }
            catch
            {
                // Any failure here falls back to the placeholder images/bg_pic.png, relative to
                // the page, which is itself resized through MakePhoto.
                return MakePhoto("images/bg_pic.png", width, height);
            }
        }
        /// <summary>
        /// 重新生成新文件
        /// </summary>
        /// <param name="sourcePath">原文件</param>
        /// <param name="width">长度</param>
        /// <param name="height">高度</param>
        /// <param name="model">生成方式，H高度，W宽，cut裁，HW强制生成原图高和宽</param>
        /// <returns></returns>
        public static string MakePhoto(string sourcePath, int width, int height, string model = "H")
        {
            // Writes a resized copy next to the source with "more" before the extension, so a.png
            // becomes amore.png, and returns its virtual path. An existing copy is not redrawn. A
            // load or save failure returns the original sourcePath, so callers get a usable path
            // either way.
            string source = HttpContext.Current.Server.MapPath(sourcePath);
            string extension = Path.GetExtension(source);
            string newPath = source.Replace(extension, "more" + extension);
            if (!File.Exists(newPath))
            {
                try
                {
                    System.Drawing.Image sourceImage = System.Drawing.Image.FromFile(source);
                    ImageFormat thisFormat = sourceImage.RawFormat;
                    int newWidth = width;
                    int newheight = height;
                    int X = 0;
                    int Y = 0;
                    int Width = sourceImage.Width;
                    int Height = sourceImage.Height;
                    switch (model)
                    {
                        case "W"://按长生成
                            // W keeps the width and derives the height: an 800×600 source at width
                            // 400 gives 600*400/800 = 300, so 400×300.
                            newheight = Height * width / Width;
                            break;
                        case "H"://按高生成 
                            // H keeps the height and derives the width with integer division:
                            // 800×600 at height 300 gives 800*300/600 = 400 wide.
                            newWidth = Width * height / Height;
                            break;
                        // Cut crops the source to the target aspect ratio around its centre before
                        // scaling. For example, 1000×500 into 200×200: the ratio 2 exceeds 1, so a
                        // 500×500 region starting at X=250 is drawn.
                        case "Cut":
                            if ((double)sourceImage.Width / (double)sourceImage.Height >
                                 (double)newWidth / (double)newheight)
                            {
                                Height = sourceImage.Height;
                                Width = sourceImage.Height * newWidth / newheight;
                                Y = 0;
                                X = (sourceImage.Width - Width) / 2;
                            }
                            else
                            {
                                Width = sourceImage.Width;
                                Height = sourceImage.Width * height / newWidth;
                                X = 0;
                                Y = (sourceImage.Height - Height) / 2;
                            }
                            break;
                        // HW, and any model not matched above, draws the whole source stretched to
                        // exactly width×height.
                        case "HW"://指定高宽缩放（可能变形）                
                            break;
                    }

                    // The canvas is cleared to white first, so transparent areas of the source
                    // come out white in the copy.
                    System.Drawing.Image bitmap = new Bitmap(newWidth, newheight);
                    Graphics g = Graphics.FromImage(bitmap);
                    //设置高质量插值法
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    //设置高质量,低速度呈现平滑程度
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    //清空画布并以白色背景填充
                    g.Clear(Color.White);
                    g.DrawImage(sourceImage, new Rectangle(0, 0, newWidth, newheight),
                                new Rectangle(X, Y, Width, Height),
                                GraphicsUnit.Pixel);
                    // The JPEG encoder is found by its FormatDescription. When it is found, the
                    // copy is written as JPEG at quality 100 whatever its extension; otherwise it
                    // is written in the source's own format.
                    try
                    {
                        //以jpg格式保存缩略图
                        EncoderParameters encoderParams = new EncoderParameters();
                        long[] quality = new long[1];
                        quality[0] = 100;
                        EncoderParameter encoderParam = new EncoderParameter(Encoder.Quality, quality);
                        encoderParams.Param[0] = encoderParam;
                        ImageCodecInfo[] arrayICI = ImageCodecInfo.GetImageEncoders();
                        ImageCodecInfo jpegICI = null;
                        for (int x = 0; x < arrayICI.Length; x++)
                        {
                            if (arrayICI[x].FormatDescription.Equals("JPEG"))
                            {
                                jpegICI = arrayICI[x];
                                break;
                            }
                        }
                        if (jpegICI != null)
                        {
                            bitmap.Save(newPath, jpegICI, encoderParams);
                        }
                        else
                        {
                            bitmap.Save(newPath, thisFormat);
                        }

                        return sourcePath.Replace(extension, "more" + extension);
                    }
                    catch (System.Exception)
                    {
                        return sourcePath;
                    }
                    finally
                    {
                        // Disposing the source image releases the lock Image.FromFile holds on the
                        // file, along with the GDI+ handles, even when saving fails.
                        sourceImage.Dispose();
                        bitmap.Dispose();
                        g.Dispose();
                    }
                }
                catch (System.Exception)
                {
                    return sourcePath;
                }
            }
            // Reached only when the "more" copy already existed.
            return sourcePath.Replace(extension, "more" + extension);
        }
        /// <summary>
        /// 文件夹复制
        /// </summary>
        /// <param name="sPath"></param>
        /// <param name="dPath"></param>
        public void copyDirectory(string sPath, string dPath)
        {
            // Copies sPath into dPath recursively and overwrites existing files. Destination paths
            // come from replacing the sPath text inside each full name, so sPath must be written
            // the same way DirectoryInfo reports it for the replacement to match. Unlike the
            // static helpers, this needs an instance but no request.
            string[] directories = Directory.GetDirectories(sPath);
            //目标目录不存在则创建
            if (!Directory.Exists(dPath))
            {
                Directory.CreateDirectory(dPath);
            }
            DirectoryInfo fileInfo = new DirectoryInfo(sPath);
            DirectoryInfo[] directoryInfos = fileInfo.GetDirectories();
            CopyFile(fileInfo, dPath);
            if (directoryInfos.Length != 0)
            {
                foreach (DirectoryInfo directoryInfo in directoryInfos)
                {
                    string sdPath = directoryInfo.FullName;
                    string path = sdPath.Replace(sPath, dPath);
                    //如果不存在就创建file文件夹　　
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    CopyFile(directoryInfo, path);
                    copyDirectory(sdPath, path);
                }
            }
        }

        private void CopyFile(DirectoryInfo path, string desPath)
        {
            string startPath = path.FullName;
            // Only files directly inside path are copied here; subfolders are walked by
            // copyDirectory.
            FileInfo[] Fileinfos = path.GetFiles();
            //遍历文件列表
            foreach (FileInfo FileIn in Fileinfos)
            {
                //文件路径替换为目标文件路径
                string dPath2 = FileIn.FullName.Replace(startPath, desPath);
                //直接覆盖已存在的文件
                FileIn.CopyTo(dPath2, true);
            }
        }
    }
}
