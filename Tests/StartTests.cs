/*
 * Checks logging in and out for users and admins through SiteClient, the home page or manager menu
 * each reaches, and the public navigation page. Each test creates its own accounts in the database
 * and uses a fresh client, whose cookie jar carries the session between requests.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Tests
{
    /// <summary>Logins, the two home pages, the navigation page.</summary>
    public class StartTests
    {
        [Fact]
        public void User_logs_in_and_lands_on_home_with_company_and_account_type()
        {
            var user = Account.Create(1);
            // The company name shown on the home page comes from this row, keyed by the account's
            // StaffNo.
            Db.Exec("insert into EnterpriseInfo (staffNo, companyName) values (@p0, '安居装饰')", user.StaffNo);
            using (var site = new SiteClient())
            {
                Assert.Contains("请先登录", site.Get("Index.aspx"));
                Assert.Equal("1", site.LoginUser(user));
                string home = site.Get("Index.aspx");
                Assert.Contains("安居装饰", home);
                Assert.Contains("【VIP用户】", home);
                Assert.Contains("MyConstructionSite.aspx", home);
                // The expiry date is the VIPEndTime that Account.Create sets, one year from today,
                // written as yyyy/M/d and followed by a space and a tag.
                Assert.Contains("到期时间:" + DateTime.Today.AddYears(1).ToString("yyyy/M/d") + " <", home);
                byte[] icon = site.Send(System.Net.Http.HttpMethod.Get, "images/u46.png").Content.ReadAsByteArrayAsync().Result;
                // In a PNG header, width and height are four-byte big-endian numbers at offsets 16
                // and 20, so bytes 19 and 23 are their low bytes.
                Assert.True(icon[19] >= 48 && icon[23] >= 48, "the icon links are large enough to click");   // PNG width, height
                site.Get("LoginNew.aspx");   // 退出登录
                // The client and its cookie jar are the same as before, so this refusal comes from
                // the session having ended.
                Assert.Contains("请先登录", site.Get("Index.aspx"));
            }
        }

        [Fact]
        public void User_login_refuses_wrong_password_and_empty_fields()
        {
            var user = Account.Create();
            using (var site = new SiteClient())
            {
                Assert.Equal("账号或密码不正确！", site.PageMethod("LoginNew.aspx", "checkPwd", new { telephone = user.Mobile, pwd = "wrong" }).ToString());
                // With an empty phone number, the fields check answers before any password
                // comparison.
                Assert.Equal("请填写手机号和密码", site.PageMethod("LoginNew.aspx", "checkPwd", new { telephone = "", pwd = "x" }).ToString());
                Assert.Contains("请先登录", site.Get("Index.aspx"));
            }
        }

        [Fact]
        public void Admin_logs_in_and_sees_the_manager_menu()
        {
            var admin = Account.Create(3);
            using (var site = new SiteClient())
            {
                Assert.Equal("1", site.LoginAdmin(admin));
                string menu = site.Get("Manager/index.aspx");
                Assert.Contains("Account.aspx", menu);
                Assert.Contains("UserTypeControl.aspx", menu);
                Assert.DoesNotContain("UploadLogo.aspx", menu);   // opened per account from Account.aspx
            }
        }

        [Fact]
        public void Admin_login_refuses_a_user_account_and_a_wrong_password()
        {
            var user = Account.Create(0);
            var admin = Account.Create(3);
            using (var site = new SiteClient())
            {
                // The admin login answers "0" for a non-admin account with a correct password, the
                // same answer as for a wrong password.
                Assert.Equal("0", site.LoginAdmin(user));
                Assert.Equal("0", site.PageMethod("Manager/LoginAdmin.aspx", "checkPwd", new { telephone = admin.Mobile, pwd = "wrong" }).ToString());
                // After both refusals, the client has no admin session.
                Assert.Contains("无权限!", site.Get("Manager/index.aspx"));
            }
        }

        [Fact]
        public void Navigation_page_shows_its_three_links()
        {
            using (var site = new SiteClient())
            {
                string page = site.Get("ConsForm/Navigate.aspx");
                // The page sits in ConsForm, so "../LoginNew.aspx" points at the site root while
                // Login.aspx and ContactUs.aspx stay in ConsForm.
                Assert.Contains("\"../LoginNew.aspx", page);
                Assert.Contains("\"Login.aspx", page);
                Assert.Contains("ContactUs.aspx", page);
                // SiteClient does not follow redirects, so each target must answer 200 itself.
                foreach (string target in new[] { "LoginNew.aspx", "ConsForm/Login.aspx", "ConsForm/ContactUs.aspx" })
                    Assert.Equal(System.Net.HttpStatusCode.OK, site.Send(System.Net.Http.HttpMethod.Get, target).StatusCode);
            }
        }
    }
}
