/*
 * Exercises the company-information page, the per-account company editor and the per-account logo
 * and bottom-image uploads end to end over HTTP. Results are then checked in the database and in
 * the site's files. Most tests create fresh accounts and sign a SiteClient in as one of them.
 * Forms go through Submit, which loads the page first so the form's hidden state fields travel
 * with the post. Assertions match the Chinese messages and markup the pages return, so changing
 * that wording breaks these tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    /// <summary>Company information, tour logos and bottom images.</summary>
    public class CompanyTests
    {
        /// <summary>
        /// Fixed bytes used as the uploaded image; tests compare the stored file against them byte
        /// for byte, so a successful upload must store them unchanged.
        /// </summary>
        static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8DwHwAFBQIAX8jx0gAAAABJRU5ErkJggg==");

        /// <summary>Fills the page's form as a browser does and submits it with a file in FileUpload1.</summary>
        static string Submit(SiteClient site, string path, string companyName, byte[] file, string contentType, string fileName = "logo.png")
        {
            // The GET comes first because the post must carry the hidden fields this page just
            // rendered, as the browser's own form would.
            string page = site.Get(path);
            var fields = new Dictionary<string, string>();
            // Collects only hidden inputs whose name is two underscores followed by capitals,
            // written in the exact attribute order type, name, id, value; an input laid out
            // another way is missed. Values are HTML-decoded because the page encodes them inside
            // the attribute.
            foreach (Match m in Regex.Matches(page, "<input type=\"hidden\" name=\"(__[A-Z]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                fields[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            // imgFile carries whatever logo the page already shows; the value group is optional,
            // so a page with no logo yields an empty string.
            fields["imgFile"] = Regex.Match(page, "name=\"imgFile\" id=\"imgFile\" type=\"hidden\"(?: value=\"([^\"]*)\")?").Groups[1].Value;
            fields["companyName"] = companyName;
            // Fixed filler for the remaining required fields; only companyName and the file vary
            // between calls.
            fields["linkMan"] = "张三";
            fields["linkNum"] = "13800000000";
            fields["companyAddress1"] = "杭州";
            fields["companyAddress2"] = "西湖区";
            fields["companyWeb"] = "www.example.com";
            fields["companyProfile"] = "简介";
            fields["isUseLinkUrl"] = "0";
            fields["btn_sub"] = "提交";
            // The same path is the post target, and the bytes go in the FileUpload1 part with the
            // caller's name and content type, so callers can send a wrong type or an oversized
            // file.
            return site.PostFile(path, fields, "FileUpload1", fileName, file, contentType);
        }

        /// <summary>
        /// Convert.ToString turns a null or DBNull value into an empty string, which the
        /// remove-logo test compares against.
        /// </summary>
        static string LogoPath(int staffNo) { return Convert.ToString(Db.Scalar("select LogoPath from EnterpriseInfo where staffNo=@p0", staffNo)); }
        static string SiteFile(string rel) { return Path.Combine(Db.SiteRoot, rel); }

        [Fact]
        public void User_saves_company_information_with_a_logo_and_sees_it()
        {
            var user = Account.Create(1);
            using (var site = SiteClient.As(user))
            {
                Assert.Contains("提交成功", Submit(site, "EnterpriseInfo.aspx", "安居装饰", Png, "image/png"));
                // The saved logo is always Logo.jpg under the account's staff number, even though
                // a PNG named logo.png was posted.
                string logo = "uploadFile/companyLogo/" + user.StaffNo + "/Logo.jpg";
                Assert.Equal(logo, LogoPath(user.StaffNo));
                Assert.Equal(Png, File.ReadAllBytes(SiteFile(logo)));
                Assert.Equal("张三", Db.Scalar("select linkman from EnterpriseInfo where staffNo=@p0", user.StaffNo));
                string page = site.Get("EnterpriseInfo.aspx");
                Assert.Contains("value=\"安居装饰\"", page);
                // Only the prefix up to ?v= is matched, because the version value after it is not
                // predictable.
                Assert.Contains(logo + "?v=", page);
            }
        }

        [Fact]
        public void User_removes_the_logo()
        {
            var user = Account.Create(0);
            // Seeds a row that already has a logo path, so the post below can be seen to clear it.
            Db.Exec("insert into EnterpriseInfo (staffNo, companyName, LogoPath) values (@p0, '旧公司', 'uploadFile/companyLogo/1/Logo.jpg')", user.StaffNo);
            using (var site = SiteClient.As(user))
            {
                // clearImg() empties imgFile; the save then stores no logo.
                Assert.Contains("提交成功", site.PostBack("EnterpriseInfo.aspx", new Dictionary<string, string> { { "companyName", "旧公司" }, { "imgFile", "" }, { "btn_sub", "提交" } }));
                Assert.Equal("", LogoPath(user.StaffNo));
            }
        }

        [Fact]
        public void Child_account_sees_the_parent_company_read_only()
        {
            var parent = Account.Create(1);
            // The second argument ties the child to the parent's staff number; the company row
            // exists only for the parent, so the child's page showing it proves the lookup goes
            // through the parent.
            var child = Account.Create(2, parent.StaffNo);
            Db.Exec("insert into EnterpriseInfo (staffNo, companyName) values (@p0, '母公司装饰')", parent.StaffNo);
            using (var site = SiteClient.As(child))
            {
                string page = site.Get("EnterpriseInfo.aspx");
                Assert.Contains("value=\"母公司装饰\"", page);
                // The child gets read-only inputs and neither the submit button nor the file
                // field, leaving no way to post changes from this page.
                Assert.Contains("ReadOnly=\"true\"", page);
                Assert.DoesNotContain("btn_sub", page);
                Assert.DoesNotContain("FileUpload1", page);
            }
        }

        [Fact]
        public void Company_information_refuses_empty_name_bad_file_and_no_login()
        {
            var user = Account.Create(0);
            using (var site = SiteClient.As(user))
            {
                // A good save first, so the refusals below have a logo they must leave in place.
                Assert.Contains("提交成功", Submit(site, "EnterpriseInfo.aspx", "安居装饰", Png, "image/png"));
                string logo = "uploadFile/companyLogo/" + user.StaffNo + "/Logo.jpg";
                Assert.Contains("公司名称不能为空！", Submit(site, "EnterpriseInfo.aspx", "", Png, "image/png"));
                Assert.Contains("仅支持jpg/png/gif/bmp格式文件", Submit(site, "EnterpriseInfo.aspx", "安居装饰", new byte[] { 1, 2 }, "text/plain", "a.txt"));
                // 6 * 1024 * 1024 = 6,291,456 bytes of zeros is above 5 * 1024 * 1024 = 5,242,880;
                // with a .jpg name and image/jpeg the expected answer is the size message.
                Assert.Contains("图片内容超过5M", Submit(site, "EnterpriseInfo.aspx", "安居装饰", new byte[6 * 1024 * 1024], "image/jpeg", "big.jpg"));
                // A refused file leaves the current logo in place.
                Assert.Equal(logo, LogoPath(user.StaffNo));
                Assert.True(File.Exists(SiteFile(logo)));
            }
            // A SiteClient built without an account requests anonymously, and the page answers
            // with the login prompt instead of the form.
            using (var anonymous = new SiteClient())
                Assert.Contains("请先登录", anonymous.Get("EnterpriseInfo.aspx"));
        }

        [Fact]
        public void Admin_edits_an_account_company_information_and_logo()
        {
            var admin = Account.Create(3);
            var user = Account.Create(1);
            Db.Exec("insert into EnterpriseInfo (staffNo, companyName) values (@p0, '原名称')", user.StaffNo);
            using (var site = SiteClient.As(admin))
            {
                // The editor takes the target account from the ID query string; the same path
                // serves the GET and the Submit post.
                string path = "Manager/UpdateEnterprise.aspx?ID=" + user.StaffNo;
                // The account list renders its links from a template, so the test looks for the
                // literal {{d.StaffNo}} placeholder rather than a real ID.
                Assert.Contains("href=\"UpdateEnterprise.aspx?ID={{d.StaffNo}}\"", site.Get("Manager/Account.aspx"));   // the account row's 企业信息
                Assert.Contains("value=\"原名称\"", site.Get(path));
                Assert.Contains("提交成功", Submit(site, path, "新名称", Png, "image/png"));
                string logo = "uploadFile/companyLogo/" + user.StaffNo + "/Logo.jpg";
                Assert.Equal("新名称", Db.Scalar("select companyName from EnterpriseInfo where staffNo=@p0", user.StaffNo));
                Assert.Equal(logo, LogoPath(user.StaffNo));
                Assert.True(File.Exists(SiteFile(logo)));
            }
        }

        [Fact]
        public void Admin_company_edit_refuses_empty_name_bad_file_and_missing_account()
        {
            var admin = Account.Create(3);
            var user = Account.Create(0);
            using (var site = SiteClient.As(admin))
            {
                string path = "Manager/UpdateEnterprise.aspx?ID=" + user.StaffNo;
                Assert.Contains("提交成功", Submit(site, path, "装饰公司", Png, "image/png"));
                string logo = "uploadFile/companyLogo/" + user.StaffNo + "/Logo.jpg";
                // After a refusal the editor answers with a script that sends the browser back to
                // the same account's editor.
                string back = "window.location.replace('UpdateEnterprise.aspx?ID=" + user.StaffNo + "')";
                string answer = Submit(site, path, "", Png, "image/png");
                Assert.Contains("公司名称不能为空！", answer);
                Assert.Contains(back, answer);
                Assert.Contains("仅支持jpg/png/gif/bmp格式文件", Submit(site, path, "改名", new byte[] { 1, 2 }, "text/plain", "a.txt"));
                Assert.Contains("图片内容超过5M", Submit(site, path, "改名", new byte[6 * 1024 * 1024], "image/jpeg", "big.jpg"));
                // None of the three refusals changed the name or the logo saved by the first post.
                Assert.Equal("装饰公司", Db.Scalar("select companyName from EnterpriseInfo where staffNo=@p0", user.StaffNo));
                Assert.Equal(logo, LogoPath(user.StaffNo));
                Assert.True(File.Exists(SiteFile(logo)));
                // Without an ID in the query the editor reports that no account was obtained.
                Assert.Contains("未获取该用户账户", site.Get("Manager/UpdateEnterprise.aspx"));
            }
        }

        [Fact]
        public void Enterprise_admin_page_opens_for_an_admin_only()
        {
            var admin = Account.Create(3);
            using (var site = SiteClient.As(admin))
            {
                string page = site.Get("Manager/EnterpriseInfoAdmin.aspx");
                // The page carries the signed-in account's own staff number in hidStaff, matched
                // with its exact attribute order.
                Assert.Contains("value=\"" + admin.StaffNo + "\" id=\"hidStaff\"", page);
                Assert.DoesNotContain("无后台操作权限", page);
            }
            using (var user = SiteClient.As(Account.Create(0)))
                Assert.Contains("alert('无后台操作权限!');window.location.replace('LoginAdmin.aspx')", user.Get("Manager/EnterpriseInfoAdmin.aspx"));
        }

        /// <summary>
        /// Runs once per image kind: the upload page, the TP value posted to the handler, the
        /// basStaff column it fills and the stored path, where {0} takes the staff number. The
        /// stored name is fixed per kind, so a.png ends up as companyLogo.png or bottom.jpg.
        /// </summary>
        [Theory]
        [InlineData("UploadLogo.aspx", "LogoAdmin", "logoImg", "uploadFile/logo/{0}/companyLogo.png")]
        [InlineData("UploadBottom.aspx", "bottomAdmin", "bottomImg", "uploadFile/bottom/{0}/bottom.jpg")]
        public void Admin_uploads_an_account_image(string page, string tp, string column, string file)
        {
            var admin = Account.Create(3);
            var user = Account.Create(1);
            string rel = string.Format(file, user.StaffNo);
            using (var site = SiteClient.As(admin))
            {
                Assert.Contains("href=\"" + page + "?ID={{d.StaffNo}}\"", site.Get("Manager/Account.aspx"));   // the account row's Logo / 底图
                // The upload page puts the target account in a hidden staffNo field; the handler
                // post below repeats it by hand.
                Assert.Contains("name=\"staffNo\" id=\"staffNo\" type=\"hidden\" value=\"" + user.StaffNo + "\"", site.Get("Manager/" + page + "?ID=" + user.StaffNo));
                // What WebUploader posts: its file fields, the page's TP and staffNo, the file.
                var fields = new Dictionary<string, string> { { "id", "WU_FILE_0" }, { "name", "a.png" }, { "TP", tp }, { "staffNo", user.StaffNo.ToString() } };
                // An empty body means the handler accepted the file; refusals come back as text,
                // as the next test shows.
                Assert.Equal("", site.PostFile("js/webuploader/fileupload.ashx", fields, "file", "a.png", Png, "image/png"));
                // The column name is joined into the SQL text; only the two fixed theory values
                // reach it.
                Assert.Equal(rel, Db.Scalar("select " + column + " from basStaff where StaffNo=@p0", user.StaffNo));
                Assert.Equal(Png, File.ReadAllBytes(SiteFile(rel)));
            }
        }

        [Fact]
        public void Account_image_upload_refuses_bad_files_and_non_admins()
        {
            var user = Account.Create(1);
            // Builds a fresh form per call holding only TP and staffNo, without the id and name
            // fields the uploader adds.
            Func<string, Dictionary<string, string>> fields = tp => new Dictionary<string, string> { { "TP", tp }, { "staffNo", user.StaffNo.ToString() } };
            const string handler = "js/webuploader/fileupload.ashx";
            using (var site = SiteClient.As(Account.Create(3)))
            {
                Assert.Contains("非图片格式", site.PostFile(handler, fields("LogoAdmin"), "file", "a.txt", new byte[] { 1 }, "text/plain"));
                // 11 * 1024 * 1024 = 11,534,336 bytes is over the 10M limit this handler keeps, a
                // different limit from the 5M company-logo check.
                Assert.Contains("图片大于10M", site.PostFile(handler, fields("bottomAdmin"), "file", "big.jpg", new byte[11 * 1024 * 1024], "image/jpeg"));
                // coalesce gives null only when both columns are null, and as string turns a
                // DBNull into null, so the check passes only if neither refused post stored a
                // path.
                Assert.Null(Db.Scalar("select coalesce(logoImg, bottomImg) from basStaff where StaffNo=@p0", user.StaffNo) as string);
            }
            using (var anonymous = new SiteClient())
            {
                Assert.Contains("请先登录", anonymous.PostFile(handler, fields("LogoAdmin"), "file", "a.png", Png, "image/png"));
                // The upload pages answer an anonymous visitor with different wording from the
                // handler's login message, so each is matched separately.
                Assert.Contains("请重新登陆", anonymous.Get("Manager/UploadLogo.aspx?ID=" + user.StaffNo));
                Assert.Contains("请重新登陆", anonymous.Get("Manager/UploadBottom.aspx?ID=" + user.StaffNo));
            }
            using (var site = SiteClient.As(user))
                Assert.Contains("无后台操作权限", site.PostFile(handler, fields("bottomAdmin"), "file", "a.png", Png, "image/png"));
        }
    }
}
