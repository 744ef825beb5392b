/*
 * Shows the logged-in user's enterprise profile in form fields and saves edits made to it. On
 * first load, a visitor with no session user is sent to index.aspx by script; otherwise entInfo
 * fills the fields. The submit handler validates the inputs, then btn_subMethod optionally turns
 * an uploaded logo into base64 through getImgBase64 and hands it to FileCrop to save under
 * imgCrop. It then copies the trimmed fields into the session UserInfo, persists it with
 * EnterpriseInfor.update, and reloads the page. All user feedback is written to the response as
 * inline script.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Bussiness;
using System.IO;

public partial class EnterpriseInfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Server.ScriptTimeout = 30000000;
        if (!Page.IsPostBack)
        {
            if (PublicMethod.LoginUser != null)
            {
                entInfo();
            }
            else
            {
                // The redirect happens client-side through script, not through a server redirect.
                Response.Write("<script> window.location.href='index.aspx'; </script>");
            }
        }
    }
    /// <summary>
    /// 内容初始化
    /// </summary>
    protected void entInfo()
    {
        UserInfo uin = PublicMethod.LoginUser;
        companyName.Value = uin.EnterIpGroupName;
        linkMan.Value = uin.EnterIpLinkMan;
        linkNum.Value = uin.EnterIpTelPhone;
        companyAddress1.Value = uin.EnterIpSite1;
        companyAddress2.Value = uin.EnterIpAddress;
        companyWeb.Value = "http://"+uin.EnterIpWebsite;
        companyProfile.Value = uin.EnterIpSummary;
        // Cleared first so that, without a usable logo value, no image is shown.
        logoImg.ImageUrl = "";                                //企业Logo初始化
        if (!string.IsNullOrEmpty(uin.EnterIpLogo))
        {
            if (!uin.EnterIpLogo.Equals("undefined"))
            {
                // The logo value plus "-logo.png" is appended to imgUrl. If the combined string
                // contains "http" anywhere, it is used as is; otherwise GetImgUrl resolves it.
                string urlStr = PublicMethod.imgUrl + uin.EnterIpLogo + "-logo.png";
                if (urlStr.IndexOf("http") >= 0)
                {
                    logoImg.ImageUrl = urlStr;
                }
                else
                {
                    logoImg.ImageUrl = PublicMethod.GetImgUrl(urlStr);
                }
            }
        }
    }

    protected void btn_sub_Click(object sender, EventArgs e)
    {
            // Checks run in order and stop at the first failure, so only one alert is shown.
            // Lengths are measured after trimming. Area and address must stay under 25 characters
            // (24 passes, 25 is rejected), and the profile must stay under 50. The website is only
            // checked for being non-empty.
            if(companyName.Value.Trim().Length==0)
            {
                AlertMthod("请输入公司名称"); return;
            }
            if (linkMan.Value.Trim().Length == 0)
            {
                AlertMthod("请输入联系人姓名"); return;
            }
            if (linkNum.Value.Trim().Length == 0)
            {
                AlertMthod("请输入联系人电话"); return;
            }
            if (companyAddress1.Value.Trim().Length == 0)
            {
                AlertMthod("请输入公司所属区域"); return;
            }
            else if (companyAddress1.Value.Trim().Length >= 25)
            {
                AlertMthod("所属区域输入过长！"); return;
            }
            if (companyAddress2.Value.Trim().Length == 0)
            {
                AlertMthod("请输入公司详细地址"); return;
            }
            else if (companyAddress2.Value.Trim().Length >= 25) {
                AlertMthod("公司详细地址过长！"); return;
            }
            if (companyWeb.Value.Trim().Length == 0)
            {
                AlertMthod("请输入公司官网网址"); return;
            }
            if (companyProfile.Value.Trim().Length == 0)
            {
                AlertMthod("请输入公司简介"); return;
            }
            else if (companyProfile.Value.Trim().Length >= 50)
            {
                AlertMthod("公司简介过长!"); return;
            }

          btn_subMethod();
    }

    /// <summary>
    /// 账户信息保存方法
    /// </summary>
    protected void btn_subMethod()
    {

        UserInfo uin = PublicMethod.LoginUser;
        if (uin == null)
        {
            Response.Write("<script> window.location.href='index.aspx'; </script>");
            return;
        }
        // The logo is optional. A size or type failure only writes an alert; the profile fields
        // are still saved and the previous logo value is kept.
        if (FileUpload1.HasFile)
        {
            var name = FileUpload1.FileName;
            var big=FileUpload1.PostedFile.ContentLength;

            FileCrop fcLogo = new FileCrop();
            int bign = 3000;
            // The limit is 3000 * 1024 = 3,072,000 bytes, and a file of exactly that size passes.
            if (big <= (bign * 1024))
            {
                // Tests whether the lowercased name contains any listed extension anywhere in it,
                // not only at its end.
                if (name.ToLower().IndexOf(".jpg") >= 0 || name.ToLower().IndexOf(".jpeg") >= 0 || name.ToLower().IndexOf(".gif") >= 0 || name.ToLower().IndexOf(".bmp") >= 0 || name.ToLower().IndexOf(".png") >= 0)
                {
                    // The base64 may come from the value cached in imgFile on an earlier postback
                    // rather than from this upload.
                    fcLogo.Base64Img = getImgBase64(FileUpload1.PostedFile, (int)100, 50, true);
                    fcLogo.Width = 100;
                    fcLogo.Height = 50;
                    fcLogo.ExistImgUrl = "";
                    fcLogo.CreateImgName = uin.UserName + "-logo";
                    fcLogo.Path = "imgCrop";
                    fcLogo.CropMethod = "2";
                    fcLogo.FilePath = Server.MapPath("imgCrop");
                    fcLogo.SaveBase64Img();

                    // ImgUrl is read only after SaveBase64Img, so the save must run first.
                    uin.EnterIpLogo = "imgCrop/" + fcLogo.ImgUrl;
                }
                else
                {
                    Response.Write("<script>alert('请上传图片格式的文件.');</script>");
                }
            }
            else
            {
                Response.Write("<script>alert('请上传小于" + bign + "K的图片!');</script>");
            }
        }
        uin.EnterIpGroupName = companyName.Value.Trim();
        uin.EnterIpLinkMan = linkMan.Value.Trim();
        uin.EnterIpTelPhone = linkNum.Value.Trim();
        uin.EnterIpSite1 = companyAddress1.Value.Trim();
        uin.EnterIpAddress = companyAddress2.Value.Trim();
        uin.EnterIpWebsite = companyWeb.Value.Trim().Replace("http://","");
        uin.EnterIpSummary = companyProfile.Value.Trim();


        // The session copy is replaced only on success. The reload carries GetTimeSpan in the
        // query string; on failure nothing is written.
        if (EnterpriseInfor.update(uin))
        {
            PublicMethod.LoginUser = uin;
             Response.Write( "<script> window.location.href='enterpriseinfo.aspx?" + PublicMethod.GetTimeSpan() + "'; </script>");
        }
        

    }

    
    /// <summary>
    /// Requires a file and allows up to 10000 * 1024 = 10,240,000 bytes. It does no extension
    /// check, saves under the fixed name "test", and does not touch the user or call update.
    /// </summary>
    protected void Unnamed_Click1(object sender, EventArgs e)
    {
        int big;
        if (FileUpload1.HasFile)
        {
            big = FileUpload1.PostedFile.ContentLength;

        }
        else
        {
            Response.Write("<script>alert('请上传公司logo!');</script>");
            return;
        }
        FileCrop fcLogo = new FileCrop();
        int bign = 10000;
        if (big <= (bign * 1024))
        {

            fcLogo.Base64Img = getImgBase64(FileUpload1.PostedFile, (int)100, 50, true);
            fcLogo.Width = 100;
            fcLogo.Height = 50;
            fcLogo.ExistImgUrl = "";
            fcLogo.CreateImgName = "test";
            fcLogo.Path = "imgCrop";
            fcLogo.CropMethod = "2";
            fcLogo.FilePath = Server.MapPath("imgCrop");
            fcLogo.SaveBase64Img();
        }
        else
        {
            Response.Write("<script>alert('请上传小于" + bign + "K的图片!');</script>");
        }
    }

    /// <summary>
    /// 服务器弹窗跳出js 方法
    /// </summary>
    /// <param name="message"></param>
    protected void AlertMthod(string message)
    {
        // The message is placed inside a single-quoted script string as given.
        Response.Write("<script>alert('" + message + "');</script>");
    }

    public string getImgBase64(HttpPostedFile files, int p, int p_2, bool v)
    {
        // imgFile acts as a cache. Only when it is empty is the posted stream read into a
        // ContentLength-sized buffer and stored as base64. Otherwise the stored value is returned
        // without reading the file.
        if (imgFile.Value.Length == 0)
        {
            //文件转化为Base64格式字符串
            byte[] fileByteArray = new byte[files.ContentLength];
            Stream s = files.InputStream;
            s.Read(fileByteArray, 0, files.ContentLength);
            // 将图片byte转成base64格式字符串
            string img64 = Convert.ToBase64String(fileByteArray);

            imgFile.Value = img64;
        }
        return imgFile.Value;
    }
}
