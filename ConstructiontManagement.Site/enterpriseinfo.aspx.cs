/*
 * Shows and edits the signed-in staff member's company profile. On first load, one stored
 * procedure returns two result sets. The second set decides whether the user may edit (type 0 or
 * 1) or only view (type 2), and the first set fills the form fields and the logo. On submit the
 * page checks the login and that a company name is present, may replace the logo file, and then
 * writes every field through a second stored procedure. All user feedback goes through
 * SafeAlertAndRedirect, which cleans the message before alerting and navigating.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using SqlConnection = Stubs.SqlClient.SqlConnection;
using SqlCommand = Stubs.SqlClient.SqlCommand;
using System.IO;


public partial class EnterpriseInfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Fields are filled only on the first request, so a postback keeps the values the user
        // typed.
        if (!IsPostBack)
        {
            if (string.IsNullOrEmpty(Utility.UserInfo.StaffNo))
            {
                SafeAlertAndRedirect("请先登录", "LoginNew.aspx");
                return;
            }

            Bussiness.Public.AccessDB db = new Bussiness.Public.AccessDB();
            SqlParameter[] sqlPar = new SqlParameter[] { new SqlParameter("@staffNo", SqlDbType.Int) };
            sqlPar[0].Value = Utility.UserInfo.StaffNo;
            DataSet ds = db.GetDataSet("sysGetEnterpriseInfo", sqlPar);

            // The second table holds the user's type, and without it edit rights can't be decided,
            // so the page leaves instead of showing a half-built form.
            if (ds == null || ds.Tables.Count < 2 || ds.Tables[1].Rows.Count == 0)
            {
                SafeAlertAndRedirect("读取公司信息失败，请稍后重试", "Index.aspx");
                return;
            }

            string userType = Utility.Extensions.ToStr(ds.Tables[1].Rows[0]["userType"]);
            if (userType == "0" || userType == "1")
            {
                // 管理员/超管可编辑
            }
            else if (userType == "2")
            {
                // 普通员工只读
                companyName.Attributes.Add("ReadOnly", "true");
                linkNum.Attributes.Add("ReadOnly", "true");
                linkMan.Attributes.Add("ReadOnly", "true");
                companyAddress1.Attributes.Add("ReadOnly", "true");
                companyAddress2.Attributes.Add("ReadOnly", "true");
                companyWeb.Attributes.Add("ReadOnly", "true");
                companyProfile.Attributes.Add("ReadOnly", "true");
                FileUpload1.Visible = false;
                iconD.Visible = false;
                btn_sub.Visible = false;
            }
            else
            {
                // Any other user type stops here, so the form is never filled and nothing is made
                // read-only.
                return;
            }

            if (ds.Tables[0].Rows.Count > 0)
            {
                companyName.Value = ds.Tables[0].Rows[0]["companyName"].ToString();
                linkNum.Value = ds.Tables[0].Rows[0]["linkPhone"].ToString();
                linkMan.Value = ds.Tables[0].Rows[0]["linkman"].ToString();
                companyAddress1.Value = ds.Tables[0].Rows[0]["companyAddress1"].ToString();
                companyAddress2.Value = ds.Tables[0].Rows[0]["companyAddress2"].ToString();
                companyWeb.Value = ds.Tables[0].Rows[0]["CompanyWebsite"].ToString();
                if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0]["LogoPath"].ToString()))
                {
                    logoImg.Attributes.Add("src", LogoHelper.ResolveUrlWithVersion(ds.Tables[0].Rows[0]["LogoPath"].ToString()));
                    // The stored path is kept in imgFile so that a submit with no new upload
                    // reuses it, because TrySaveLogo starts from this value.
                    imgFile.Value = ds.Tables[0].Rows[0]["LogoPath"].ToString();
                }
                else
                {
                    logoImg.Visible = false;
                    iconD.Visible = false;
                }

                companyProfile.Value = ds.Tables[0].Rows[0]["companyProfile"].ToString();
                // The flag is reduced to "1" or "0", and on submit only "1" counts as true.
                isUseLinkUrl.Value = ReadIsUseLinkUrl(ds.Tables[0].Rows[0]) ? "1" : "0";
            }
            else
            {
                iconD.Visible = false;
                isUseLinkUrl.Value = "0";
            }
        }
    }

    protected void Unnamed_Click1(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(Utility.UserInfo.StaffNo))
        {
            SafeAlertAndRedirect("请先登录", "LoginNew.aspx");
            return;
        }

        int staffNoInt;
        // The staff number must parse as an int because the save procedure takes @staffNo as an
        // Int parameter.
        if (!int.TryParse(Utility.UserInfo.StaffNo, out staffNoInt))
        {
            SafeAlertAndRedirect("登录状态异常，请重新登录", "LoginNew.aspx");
            return;
        }

        if (string.IsNullOrEmpty(companyName.Value))
        {
            SafeAlertAndRedirect("公司名称不能为空！", "EnterpriseInfo.aspx");
            return;
        }

        string imgName;
        string uploadError;
        // The logo is written before the database update, so a later save failure still leaves the
        // new file on disk.
        if (!TrySaveLogo(staffNoInt, out imgName, out uploadError))
        {
            SafeAlertAndRedirect(uploadError, "EnterpriseInfo.aspx");
            return;
        }

        bool isUseLinkUrlBit = (isUseLinkUrl.Value == "1");
        string saveError;
        if (SaveEnterpriseInfo(
            staffNoInt,
            companyName.Value.Trim(),
            linkNum.Value.Trim(),
            linkMan.Value.Trim(),
            companyAddress1.Value.Trim(),
            companyAddress2.Value.Trim(),
            companyWeb.Value.Trim(),
            companyProfile.Value.Trim(),
            imgName,
            isUseLinkUrlBit,
            out saveError))
        {
            SafeAlertAndRedirect("提交成功", "EnterpriseInfo.aspx");
        }
        else
        {
            SafeAlertAndRedirect(BuildSaveErrorMessage(saveError), "EnterpriseInfo.aspx");
        }
    }

    private static string BuildSaveErrorMessage(string saveError)
    {
        if (string.IsNullOrWhiteSpace(saveError))
        {
            return "提交失败，请重试";
        }
        string safe = SanitizeJsAlertMessage(saveError);
        // A 200-character error, for example, is cut to its first 120 characters plus "...". It
        // was already cleaned on the line above and is cleaned again when shown.
        if (safe.Length > 120)
        {
            safe = safe.Substring(0, 120) + "...";
        }
        return "提交失败：" + safe;
    }

    private bool TrySaveLogo(int staffNo, out string imgName, out string errorMessage)
    {
        // The default result is the existing path, so returning early with no file keeps the old
        // logo.
        imgName = imgFile.Value;
        errorMessage = null;
        if (!FileUpload1.HasFile)
        {
            return true;
        }
        string uploadsDir = string.Concat("uploadFile/companyLogo/", staffNo, "/");
        string serverDir = Utility.OssHelper.MapPath(uploadsDir);
        if (!Directory.Exists(serverDir))
        {
            Directory.CreateDirectory(serverDir);
        }
        // Wrapping the type in pipes makes Contains match only whole list entries. For example,
        // "image/png" becomes "|image/png|" and matches, while a partial "image/p" does not. A
        // missing type becomes "||" and is rejected.
        string fileContentType = "|" + (FileUpload1.PostedFile.ContentType ?? string.Empty).ToLower() + "|";
        if (!"|image/bmp|image/x-png|image/pjpeg|image/gif|image/png|image/jpeg|image/jpg|".Contains(fileContentType))
        {
            errorMessage = "仅支持jpg/png/gif/bmp格式文件";
            return false;
        }
        // Integer division rounds down. A 5.9 MB file gives 5 and passes, while a 6 MB file gives
        // 6 and fails, so the real limit is just under 6 MB.
        int fileSizeInMB = FileUpload1.PostedFile.ContentLength / (1024 * 1024);
        if (fileSizeInMB > 5)
        {
            errorMessage = "图片内容超过5M";
            return false;
        }
        // Earlier logo files in the folder are cleared before the new one is written.
        LogoHelper.ClearLogoVariants(uploadsDir);
        string logoFile = "Logo.jpg";
        // This relative path is what gets stored in the database. For staff 42 it is
        // "uploadFile/companyLogo/42/Logo.jpg", whatever image format was uploaded.
        imgName = uploadsDir.TrimEnd('/') + "/" + logoFile;
        serverDir = Path.Combine(serverDir.TrimEnd('\\', '/'), logoFile);
        if (File.Exists(serverDir))
        {
            // The file attributes are reset first so that an existing read-only logo can be
            // overwritten.
            File.SetAttributes(serverDir, FileAttributes.Normal);
        }
        FileUpload1.SaveAs(serverDir);
        if (Utility.OssHelper.Enabled)
        {
            // When OSS is on, the local copy is also uploaded under the same relative key that is
            // saved as LogoPath.
            Utility.OssHelper.UploadFile(imgName, serverDir);
        }
        return true;
    }

    private static bool SaveEnterpriseInfo(
        int staffNo,
        string companyName,
        string linkPhone,
        string linkman,
        string companyAddress1,
        string companyAddress2,
        string companyWebsite,
        string companyProfile,
        string logoPath,
        bool isUseLinkUrl,
        out string errorMessage)
    {
        errorMessage = null;
        ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings["BusinessDb"];
        // A missing or empty "BusinessDb" connection string is reported as an error message
        // instead of throwing.
        if (cs == null || string.IsNullOrEmpty(cs.ConnectionString))
        {
            errorMessage = "数据库连接未配置";
            return false;
        }

        const string proc = "updateOrInsertEnterpriseInfo";
        try
        {
            using (SqlConnection conn = new SqlConnection(cs.ConnectionString))
            using (SqlCommand cmd = new SqlCommand(proc, conn))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@staffNo", SqlDbType.Int).Value = staffNo;
                // Each text value falls back to an empty string when null, so the procedure never
                // receives a null for these fields.
                cmd.Parameters.Add("@companyName", SqlDbType.VarChar, 50).Value = companyName ?? string.Empty;
                cmd.Parameters.Add("@linkPhone", SqlDbType.VarChar, 30).Value = linkPhone ?? string.Empty;
                cmd.Parameters.Add("@linkman", SqlDbType.VarChar, 10).Value = linkman ?? string.Empty;
                cmd.Parameters.Add("@companyAddress1", SqlDbType.VarChar, 150).Value = companyAddress1 ?? string.Empty;
                cmd.Parameters.Add("@CompanyWebsite", SqlDbType.VarChar, 50).Value = companyWebsite ?? string.Empty;
                cmd.Parameters.Add("@LogoPath", SqlDbType.VarChar, 100).Value = logoPath ?? string.Empty;
                cmd.Parameters.Add("@companyProfile", SqlDbType.VarChar, 150).Value = companyProfile ?? string.Empty;
                cmd.Parameters.Add("@companyAddress2", SqlDbType.VarChar, 150).Value = companyAddress2 ?? string.Empty;
                cmd.Parameters.Add("@isUseLinkUrl", SqlDbType.Bit).Value = isUseLinkUrl;
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            return true;
        }
        catch (Exception ex)
        {
            // Any exception's raw message becomes the error text, and BuildSaveErrorMessage cleans
            // and shortens it before display.
            errorMessage = ex.Message;
            return false;
        }
    }

    private static bool ReadIsUseLinkUrl(DataRow row)
    {
        // A null row or a missing column counts as false.
        if (row == null || !row.Table.Columns.Contains("isUseLinkUrl"))
        {
            return false;
        }
        string val = row["isUseLinkUrl"].ToString().Trim();
        // The flag accepts "1" or "true" in any letter case, after trimming. Any other value,
        // including "0" or an empty string, is false.
        return val == "1" || val.Equals("true", StringComparison.OrdinalIgnoreCase) || val.Equals("True", StringComparison.OrdinalIgnoreCase);
    }

    private static void SafeAlertAndRedirect(string message, string url)
    {
        // Every alert on this page passes through here, so all messages, including database
        // errors, are cleaned before they are shown.
        Utility.JScript.AlertAndRedirect(SanitizeJsAlertMessage(message), url);
    }

    private static string SanitizeJsAlertMessage(string message)
    {
        // A null or empty message is replaced with a generic failure text, so the alert is never
        // blank.
        if (string.IsNullOrEmpty(message))
        {
            return "操作失败，请重试";
        }
        // A backslash, single quote, double quote, carriage return or line feed each becomes a
        // space. For example, "It's" becomes "It s".
        return message
            .Replace("\\", " ")
            .Replace("'", " ")
            .Replace("\"", " ")
            .Replace("\r", " ")
            .Replace("\n", " ");
    }
}
