/*
 * Lets a logged-in staff member view and replace a project's floor-plan image. On first load,
 * Page_Load reads projectID from the request, copies it into the panoID field and calls LoginBang,
 * which asks the BusinessDb database for the current image and shows it. On postback,
 * btn_save_Click checks the upload's content type, leading bytes and size. It then asks a stored
 * procedure where to save, writes the file there, optionally sends it to object storage, and
 * redirects back to this page with the same project ID.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Utility;
using System.Data.SqlClient;
using System.IO;

public partial class HuxingAdd : System.Web.UI.Page
{
    public SqlConnection conn = null;
    /// <summary>
    /// Set only on the first request; each postback gets a new page instance, so postback code
    /// reads the ID from panoID instead.
    /// </summary>
    public string projectID;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip this setup, keeping the image source and panoID from the earlier render.
        if (this.IsPostBack == true)
        {
            return;
        }
        projectID = Request["projectID"].ToStr();
        LoginBang();
        panoID.Value = projectID;
    }

    private void LoginBang()
    {
        Database db = DatabaseFactory.CreateDatabase("BusinessDb");
        System.Data.Common.DbCommand cm = db.GetStoredProcCommand("selectTypeof_imgInfoOfPanosProjectNew");
        db.AddInParameter(cm, "staffNo", System.Data.DbType.Int32, UserInfo.StaffNo);
        db.AddInParameter(cm, "projectID", System.Data.DbType.Int32, projectID);
        db.AddInParameter(cm, "ifHuxing", System.Data.DbType.Int32, 1);
        // Here chrReturn is a status: "0" means success, and any other value is shown to the user
        // as an error message.
        db.AddOutParameter(cm, "chrReturn", System.Data.DbType.String, 100);
        //添加随机数
        Random ran = new Random();
        // A value from 0 to 99 goes on the image URL, so repeated loads usually fetch a fresh copy
        // after a replacement.
        int x = ran.Next(100);
        try
        {
            DataSet ds = db.ExecuteDataSet(cm);
            if (db.GetParameterValue(cm, "chrReturn").ToString() == "0")
            {
                // The image is shown only when exactly one row comes back; zero or several rows
                // leave the img source unset.
                if (ds.Tables[0].Rows.Count == 1)
                {
                    logoImg.Attributes.Add("src", OssHelper.ResolveUrl(ds.Tables[0].Rows[0]["imgPath"].ToString()) + "?x=" + x);
                }
                else
                {
                    return;
                }
            }
            else
            {
                JScript.Alert(db.GetParameterValue(cm, "chrReturn").ToString());
                JScript.GoHistory(-1);
            }
        }
        catch (Exception ex)
        {
            JScript.Alert(ex.Message);
            JScript.GoHistory(-1);
        }
    }
    protected void btn_save_Click(object sender, EventArgs e)
    {
        if (FileUpload1.HasFile)
        {
            // The limit is in megabytes and is checked as 5 * 1048576 = 5,242,880 bytes against
            // ContentLength.
            int aimFileSize = 5;
            string group = "";
            if (!string.IsNullOrEmpty(Request["Group"].ToStr()))
            {
                group = Request["Group"].ToStr();
            }
            string contentType = (FileUpload1.PostedFile.ContentType ?? "").Trim().ToLower();
            // Each allowed type is wrapped in pipes so only whole entries match: "|image/png|" is
            // found but "|image/pn|" is not. The byte check also runs because the browser-supplied
            // type alone can be anything.
            if (contentType.Length > 0
                && "|image/bmp|image/x-png|image/pjpeg|image/gif|image/png|image/jpeg|".ToLower().IndexOf("|" + contentType + "|") >= 0
                && HasImageSignature(FileUpload1.PostedFile.InputStream))
            {
                //文件格式合法

                if (FileUpload1.PostedFile.ContentLength <= aimFileSize * 1048576)
                {
                    //文件大小合法,有效
                    //获取上传文件名
                    string strFileName = "huxing.jpg";
                    // Every upload is named huxing.jpg whatever its real format; the procedure's
                    // returned path decides where it goes.
                    Database db = DatabaseFactory.CreateDatabase("BusinessDb");
                    System.Data.Common.DbCommand cm =
                        db.GetStoredProcCommand("saveimgInfoOfPanosProject_Huxing");
                    db.AddInParameter(cm, "staffNo", System.Data.DbType.Int32, UserInfo.StaffNo);
                    db.AddInParameter(cm, "projectID", System.Data.DbType.Int32, panoID.Value);
                    db.AddInParameter(cm, "fileName", System.Data.DbType.String, strFileName);
                    db.AddOutParameter(cm, "chrReturn", System.Data.DbType.String, 100);
                    try
                    {
                        DataSet ds = db.ExecuteDataSet(cm);
                        // Here chrReturn is the relative storage path on success, and "0" means
                        // the procedure refused the save.
                        if (db.GetParameterValue(cm, "chrReturn").ToString() != "0")
                        {
                            string path = db.GetParameterValue(cm, "chrReturn").ToString();
                            string physicPath = OssHelper.MapPath(path);
                            string physicDir = System.IO.Path.GetDirectoryName(physicPath);
                            // Missing parent folders are created first because SaveAs cannot write
                            // into a directory that does not exist.
                            if (!string.IsNullOrEmpty(physicDir) && !Directory.Exists(physicDir))
                                Directory.CreateDirectory(physicDir);
                            FileUpload1.SaveAs(physicPath);

                            // The local copy is always written; it goes to object storage, under
                            // the normalized key, only when that is enabled.
                            if (OssHelper.Enabled)
                                OssHelper.UploadFile(OssHelper.NormalizeKey(path), physicPath);
                            JScript.AlertAndRedirect("上传成功", "HuxingAdd.aspx?projectID=" + this.panoID.Value);
                            return;
                        }
                        else
                        {
                            JScript.AlertAndRedirect("上传失败", "HuxingAdd.aspx?projectID=" + this.panoID.Value);
                            return;
                        }

                    }
                    catch (Exception ex)
                    {
                        // Database or file errors are alerted, but unlike LoginBang the page stays
                        // where it is.
                        JScript.Alert(ex.Message);
                    }
                }
                else
                {
                    JScript.Alert("图片内容超过5M");
                    return;
                }
            }
            else
            {
                JScript.Alert("仅支持jpg/png/gif/bmp格式文件");
                return;
            }
        }
        else
        {
            JScript.Alert("请选择上传文件");
        }
    }

    /// <summary>
    /// Reads up to four leading bytes and compares them with four fixed patterns needing 3, 4, 4
    /// and 2 bytes, so a shorter stream can only match the shorter patterns.
    /// </summary>
    private static bool HasImageSignature(Stream stream)
    {
        if (stream == null || !stream.CanRead)
            return false;
        byte[] head = new byte[4];
        long start = stream.CanSeek ? stream.Position : 0;
        int read = 0;
        int n;
        // Read may return fewer bytes than asked, so this loops until four bytes are read or the
        // stream ends.
        while (read < head.Length && (n = stream.Read(head, read, head.Length - read)) > 0)
            read += n;
        // Rewinds so the later SaveAs writes the file from its first byte; a non-seekable stream
        // stays advanced.
        if (stream.CanSeek)
            stream.Position = start;
        if (read >= 3 && head[0] == 0xFF && head[1] == 0xD8 && head[2] == 0xFF)
            return true;
        if (read >= 4 && head[0] == 0x89 && head[1] == 0x50 && head[2] == 0x4E && head[3] == 0x47)
            return true;
        if (read >= 4 && head[0] == 0x47 && head[1] == 0x49 && head[2] == 0x46 && head[3] == 0x38)
            return true;
        if (read >= 2 && head[0] == 0x42 && head[1] == 0x4D)
            return true;
        return false;
    }
    
}
