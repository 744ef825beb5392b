/*
 * Loads an enterprise profile for the staff number given in the "ID" request value and saves edits
 * to it. On the first request Page_Load reads the row from sysGetEnterpriseInfo into the form, and
 * the hidden imgFile and isUseLinkUrl fields carry the stored logo path and flag into the
 * postback. Unnamed_Click1 checks the ID and company name and may save an uploaded logo under a
 * per-staff folder, copying it to object storage when that is enabled. It then sends every field
 * to updateOrInsertEnterpriseInfo and reports the outcome through script alerts.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data;
using Utility;

public partial class Manager_UpdateEnterprise : System.Web.UI.Page
{
    public SqlConnection conn;
    /// <summary>
    /// Holds the request's staff number only for the current request; each handler reads it again
    /// from Request["ID"] because the field is not kept across postbacks.
    /// </summary>
    public string staffno;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Fields are filled only on the first GET, so on postback the values the user typed are
        // not replaced by the database values.
        if (!IsPostBack)
        {
            if (String.IsNullOrEmpty(Request["ID"].ToStr()))
            {
                JScript.Alert("未获取该用户账户");
                JScript.GoHistory(-1);
                return;
            }

            staffno = Request["ID"].ToStr();

            Bussiness.Public.AccessDB db = new Bussiness.Public.AccessDB();
            SqlParameter[] parameters1 = new SqlParameter[]
					{	
						new SqlParameter("@staffNo",SqlDbType.Int) 
					};
            parameters1[0].Value = Request["ID"].ToStr();
            DataSet ds = db.GetDataSet("sysGetEnterpriseInfo", parameters1);

            if (ds.Tables[0].Rows.Count > 0)
            {
                companyName.Value = ds.Tables[0].Rows[0]["companyName"].ToString();
                linkNum.Value = ds.Tables[0].Rows[0]["linkPhone"].ToString();
                linkMan.Value = ds.Tables[0].Rows[0]["linkman"].ToString();
                companyAddress1.Value = ds.Tables[0].Rows[0]["companyAddress1"].ToString();
                companyAddress2.Value = ds.Tables[0].Rows[0]["companyAddress2"].ToString();
                companyWeb.Value = ds.Tables[0].Rows[0]["CompanyWebsite"].ToString();
                // With no stored logo, the preview and iconD are hidden and imgFile stays empty,
                // so a save without an upload sends an empty LogoPath.
                if (!String.IsNullOrEmpty(ds.Tables[0].Rows[0]["LogoPath"].ToString()))
                {
                    logoImg.Attributes.Add("src", LogoHelper.ResolveUrlWithVersion(ds.Tables[0].Rows[0]["LogoPath"].ToString()));
                    imgFile.Value = ds.Tables[0].Rows[0]["LogoPath"].ToString();
                }
                else
                {
                    logoImg.Visible = false;
                    iconD.Visible = false;
                }
                companyProfile.Value = ds.Tables[0].Rows[0]["companyProfile"].ToString();
                // The column may be absent from the result; the hidden field then keeps its markup
                // value.
                if (ds.Tables[0].Columns.Contains("isUseLinkUrl"))
                {
                    // The flag is normalised to "1" or "0" whether the column arrives as a bool
                    // ("True") or a number ("1").
                    isUseLinkUrl.Value = (ds.Tables[0].Rows[0]["isUseLinkUrl"].ToString() == "True" || ds.Tables[0].Rows[0]["isUseLinkUrl"].ToString() == "1") ? "1" : "0";
                }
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

        staffno = Request["ID"].ToStr();

        int staffId;
        // Parsing also normalises the text, so " +42 " becomes "42" before it is used in the
        // folder path and redirect URLs.
        if (!int.TryParse(staffno, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out staffId))
        {
            JScript.Alert("未获取该用户账户");
            JScript.GoHistory(-1);
            return;
        }
        staffno = staffId.ToString(System.Globalization.CultureInfo.InvariantCulture);

        if (String.IsNullOrEmpty(companyName.Value))
        {
            JScript.AlertAndRedirect("公司名称不能为空！", "UpdateEnterprise.aspx?ID=" + staffno);
            return;
        }
        String filename = "";
        if (FileUpload1.HasFile)
        {
            int MaxFileSize = 5;
            string retVal = "uploadFile/companyLogo/" + staffno + "/";
            string path = OssHelper.MapPath(retVal);
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            // The list starts and ends with "|", so a real match is always at an index above 0; an
            // empty ContentType matches at 0 and is rejected.
            if ("|image/bmp|image/x-png|image/pjpeg|image/gif|image/png|image/jpeg|image/jpg|".ToLower().IndexOf(FileUpload1.PostedFile.ContentType) > 0)
            {
                // Integer division rounds down: a 5.9 MB file gives 5 and passes, while 6 MB gives
                // 6 and is rejected.
                if (FileUpload1.PostedFile.ContentLength / 1048576 <= MaxFileSize)
                {

                    LogoHelper.ClearLogoVariants(retVal);
                    // Every accepted image type is saved under this single name, so a new upload
                    // overwrites the previous logo.
                    string fileExt = "Logo.jpg";


                    filename = "uploadFile/companyLogo/" + staffno + "/" + fileExt;
                    // Trimming the trailing separator keeps Combine from producing a doubled
                    // separator before the file name.
                    path = System.IO.Path.Combine(path.TrimEnd('\\', '/'), fileExt);
                    if (System.IO.File.Exists(path))
                    {
                        // Clearing attributes first stops a read-only flag on the old file from
                        // making SaveAs fail.
                        System.IO.File.SetAttributes(path, System.IO.FileAttributes.Normal);
                    }
                    FileUpload1.SaveAs(path);
                    if (OssHelper.Enabled)
                    {
                        OssHelper.UploadFile(filename, path);
                    }
                }
                else
                {
                    JScript.AlertAndRedirect("图片内容超过5M", "UpdateEnterprise.aspx?ID=" + staffno);
                    return;
                }
            }
            else
            {
                JScript.AlertAndRedirect("仅支持jpg/png/gif/bmp格式文件", "UpdateEnterprise.aspx?ID=" + staffno);
                return;
            }
        }
        else
        {
            // Without an upload the path from the hidden field is saved again, keeping the current
            // logo.
            filename = imgFile.Value;
        }

        Bussiness.Public.AccessDB db = new Bussiness.Public.AccessDB();

        SqlParameter[] parameters = new SqlParameter[]
					{
						new SqlParameter("@staffNo",SqlDbType.Int),
						new SqlParameter("@companyName",SqlDbType.VarChar,50),
						new SqlParameter("@linkPhone",SqlDbType.VarChar,30),
						new SqlParameter("@linkman",SqlDbType.VarChar,10),
						new SqlParameter("@companyAddress1",SqlDbType.VarChar,150),
						new SqlParameter("@CompanyWebsite",SqlDbType.VarChar,50),
						new SqlParameter("@LogoPath",SqlDbType.VarChar,100),
                        new SqlParameter("@companyProfile",SqlDbType.VarChar,150),
                        new SqlParameter("@companyAddress2",SqlDbType.VarChar,150),
                         new SqlParameter("@isUseLinkUrl",SqlDbType.Bit)

					};
        parameters[0].Value = Request["ID"].ToStr();
        parameters[1].Value = companyName.Value.Trim();
        parameters[2].Value = linkNum.Value.Trim();
        parameters[3].Value = linkMan.Value.Trim();
        parameters[4].Value = companyAddress1.Value.Trim();
        parameters[5].Value = companyWeb.Value.Trim();
        parameters[6].Value = filename;
        parameters[8].Value = companyAddress2.Value.Trim();
        parameters[7].Value = companyProfile.Value.Trim();
        // Only the exact string "1" maps to true; any other value, including empty, stores false.
        parameters[9].Value = (isUseLinkUrl.Value == "1");
        if (db.ExecuteProcedure("updateOrInsertEnterpriseInfo", parameters))
        {
            JScript.Alert("提交成功");
            JScript.GoHistory(-1);
        }
        else
        {
            JScript.AlertAndRedirect("提交失败，请重试", "UpdateEnterprise.aspx");
            JScript.GoHistory(-1);
        }
    }
}
