/*
 * Runs end-to-end tests over HTTP as a visitor, an admin or a logged-in user, and then checks the
 * database directly. SiteClient makes page requests and page-method calls, and SiteClient.As opens
 * one logged in as a given account. Account.Create takes a user type: here 3 acts as an admin, 1
 * as a VIP, 2 as a child account that takes a parent StaffNo, and 0 as a plain user. Each test
 * makes its own accounts with random mobiles and finds its rows by StaffNo, so data left by other
 * tests does not affect it. The registration tests read the captcha image by comparing it with
 * RegisterCaptcha.Draw.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>Accounts and account types (admin pages, account settings, child accounts, registration).</summary>
    public class AccountTests
    {
        /// <summary>
        /// Builds an 11-digit mobile that starts with 13. The GUID hash is cast to uint, reduced
        /// modulo 10^9 and padded to nine digits, so a hash of 1234567 gives 13001234567.
        /// </summary>
        static string NewMobile() { return "13" + ((uint)Guid.NewGuid().GetHashCode() % 1000000000).ToString("D9"); }

        /// <summary>
        /// Stored passwords are compared with the site's own PassWordMd5 helper, not with a fixed
        /// digest, so the tests follow whatever form that helper produces.
        /// </summary>
        static string Md5(string password) { return Bussiness.Public.Cookies.PassWordMd5(password); }

        /// <summary>
        /// The column name is pasted into the SQL text, so callers pass only fixed column names.
        /// The result is null once the row is gone, and the deletion checks rely on that.
        /// </summary>
        static object Field(string column, int staffNo) { return Db.Scalar("select " + column + " from basStaff where StaffNo=@p0", staffNo); }

        /// <summary>
        /// Maps a mobile to the StaffNo the site assigned, because the page methods that add
        /// accounts return only a status string.
        /// </summary>
        static int StaffNoOf(string mobile) { return Convert.ToInt32(Db.Scalar("select StaffNo from basStaff where MobileTel=@p0", mobile)); }

        /// <summary>
        /// Calls the admin AddAccount page method with a fixed name and the password abc123. Dates
        /// and parent default to empty strings. It returns the raw token: "1" on success, otherwise
        /// a message.
        /// </summary>
        static JToken AddAccount(SiteClient admin, string userType, string mobile, string begin = "", string end = "", string parent = "")
        {
            return admin.PageMethod("Manager/AddAccount.aspx", "AddAccount", new { staffName = "李四", strPassword = "abc123", userType, telephone = mobile, beginDate = begin, endDate = end, SuperiorAccount = parent });
        }

        // ---- admin: accounts ----

        [Fact]
        public void Admin_pages_send_a_visitor_to_the_admin_login()
        {
            // A fresh client has no session, so every admin page must refuse it. Account.aspx and
            // PwdAdmin.aspx are checked for their refusal messages, and the other pages for the
            // LoginAdmin.aspx link.
            using (var site = new SiteClient())
            {
                Assert.Contains("无后台操作权限!", site.Get("Manager/Account.aspx"));
                Assert.Contains("LoginAdmin.aspx", site.Get("Manager/AddAccount.aspx"));
                Assert.Contains("LoginAdmin.aspx", site.Get("Manager/UpdateAccount.aspx?ID=1"));
                Assert.Contains("LoginAdmin.aspx", site.Get("Manager/EditUserType.aspx?ID=1"));
                Assert.Contains("请重新登陆", site.Get("Manager/PwdAdmin.aspx?ID=1"));
            }
        }

        [Fact]
        public void Admin_sees_the_accounts_and_deletes_one_with_its_folders()
        {
            // Gives the VIP an upload folder with a file and an EnterpriseInfo row, so the delete
            // below can be shown to remove all three along with the account.
            var user = Account.Create(1, name: "待删用户");
            string folder = Path.Combine(Db.SiteRoot, "userSource", user.StaffNo.ToString());
            Directory.CreateDirectory(Path.Combine(folder, "1"));
            File.WriteAllText(Path.Combine(folder, "1", "a.jpg"), "x");
            Db.Exec("insert into EnterpriseInfo (staffNo, companyName) values (@p0, '待删公司')", user.StaffNo);
            using (var admin = SiteClient.As(Account.Create(3)))
            {
                string page = admin.Get("Manager/Account.aspx");
                Assert.Contains("AddAccount.aspx", page);
                Assert.Contains("UpdateAccount.aspx?ID=", page);
                Assert.Contains("PwdAdmin.aspx?ID=", page);
                // AccountList returns a JSON array as a string. The row is picked by StaffNo
                // because accounts from other tests share the table.
                var row = JArray.Parse((string)admin.PageMethod("Manager/Account.aspx", "AccountList", null)).First(r => (int)r["StaffNo"] == user.StaffNo);
                Assert.Equal(user.Mobile, (string)row["MobileTel"]);
                Assert.Equal("VIP用户", (string)row["typeName"]);

                Assert.Equal("1", (string)admin.PageMethod("Manager/Account.aspx", "DelAccount", new { unsubscribe = user.StaffNo.ToString() }));
                Assert.Null(Field("StaffNo", user.StaffNo));
                // count(*) comes back as a long, hence 0L and not 0.
                Assert.Equal(0L, Db.Scalar("select count(*) from EnterpriseInfo where staffNo=@p0", user.StaffNo));
                Assert.False(Directory.Exists(folder));
                // the account no longer exists
                Assert.Equal("删除失败", (string)admin.PageMethod("Manager/Account.aspx", "DelAccount", new { unsubscribe = user.StaffNo.ToString() }));
            }
        }

        [Fact]
        public void Admin_adds_a_vip_and_a_child_account()
        {
            var parent = Account.Create(1);
            using (var admin = SiteClient.As(Account.Create(3)))
            {
                string page = admin.Get("Manager/AddAccount.aspx");
                // The option values are the userType numbers that AddAccount takes: 1 for VIP and
                // 2 for a child account.
                Assert.Contains("<option value=\"1\">VIP用户</option>", page);
                Assert.Contains("<option value=\"2\">子用户</option>", page);

                string vip = NewMobile(), child = NewMobile();
                // A VIP is added with a validity range. The end date is read back as a DateTime at
                // midnight, 2027-01-01.
                Assert.Equal("1", (string)AddAccount(admin, "1", vip, "2026-01-01", "2027-01-01"));
                int vipNo = StaffNoOf(vip);
                Assert.Equal(1, Field("userType", vipNo));
                Assert.Equal(Md5("abc123"), Field("Password", vipNo));
                Assert.Equal(new DateTime(2027, 1, 1), Field("VIPEndTime", vipNo));

                // The child is linked to the parent through SuperiorAccount. Logging in through
                // checkPwd then shows the password was stored in the form that login checks.
                Assert.Equal("1", (string)AddAccount(admin, "2", child, parent: parent.StaffNo.ToString()));
                Assert.Equal(parent.StaffNo, Field("SuperiorAccount", StaffNoOf(child)));
                using (var site = new SiteClient()) Assert.Equal("1", site.PageMethod("LoginNew.aspx", "checkPwd", new { telephone = child, pwd = "abc123" }).ToString());
            }
        }

        [Fact]
        public void Adding_an_account_refuses_a_taken_mobile_an_unknown_parent_and_an_unknown_type()
        {
            // Each refusal returns a message instead of "1". 99999999 and 999 are used as a
            // StaffNo and a type that no seeded row has.
            var taken = Account.Create(0);
            using (var admin = SiteClient.As(Account.Create(3)))
            {
                Assert.Equal("该手机号已注册", (string)AddAccount(admin, "0", taken.Mobile));
                Assert.Equal("所属父账户不存在", (string)AddAccount(admin, "2", NewMobile(), parent: "99999999"));
                Assert.Equal("账户类型不存在", (string)AddAccount(admin, "999", NewMobile()));
                Assert.Equal("手机号不能为空", (string)AddAccount(admin, "0", ""));
            }
        }

        [Fact]
        public void Admin_edits_an_account()
        {
            var user = Account.Create(1);
            // The VIP dates are set in the database directly, so the edit page can be checked to
            // show them back as yyyy-MM-dd values.
            Db.Exec("update basStaff set VIPStartTime='2026-03-01', VIPEndTime='2026-09-30' where StaffNo=@p0", user.StaffNo);
            using (var admin = SiteClient.As(Account.Create(3)))
            {
                string page = admin.Get("Manager/UpdateAccount.aspx?ID=" + user.StaffNo);
                Assert.Contains("value=\"" + user.Mobile + "\"", page);
                Assert.Contains("value=\"2026-03-01\"", page);
                Assert.Contains("<option selected=\"selected\" value=\"1\">VIP用户</option>", page);

                string mobile = NewMobile();
                // Changing the type to 0 with empty dates leaves VIPEndTime as DBNull, as the
                // checks below show.
                Assert.Equal("1", (string)admin.PageMethod("Manager/UpdateAccount.aspx", "EditAccount",
                    new { staffNo = user.StaffNo.ToString(), staffName = "王五", userType = "0", telephone = mobile, beginDate = "", endDate = "", SuperiorAccount = "" }));
                Assert.Equal("王五", Field("StaffName", user.StaffNo));
                Assert.Equal(mobile, Field("MobileTel", user.StaffNo));
                Assert.Equal(0, Field("userType", user.StaffNo));
                Assert.Equal(DBNull.Value, Field("VIPEndTime", user.StaffNo));
                // A client with no session calls EditAccount directly and gets an empty string,
                // and the name stays unchanged. So the page method checks admin rights itself, not
                // only the page load.
                using (var visitor = new SiteClient())
                    Assert.Equal("", (string)visitor.PageMethod("Manager/UpdateAccount.aspx", "EditAccount",
                        new { staffNo = user.StaffNo.ToString(), staffName = "x", userType = "3", telephone = NewMobile(), beginDate = "", endDate = "", SuperiorAccount = "" }));
                Assert.Equal("王五", Field("StaffName", user.StaffNo));

                // an account that does not exist
                Assert.Contains("无编辑权限!", admin.Get("Manager/UpdateAccount.aspx?ID=99999999"));
                // With no ID in the query string, the page reports the missing ID instead of
                // redirecting.
                Assert.Contains("未能获取子账号ID", admin.Get("Manager/UpdateAccount.aspx"));
                Assert.Equal("账户不存在", (string)admin.PageMethod("Manager/UpdateAccount.aspx", "EditAccount",
                    new { staffNo = "99999999", staffName = "x", userType = "0", telephone = NewMobile(), beginDate = "", endDate = "", SuperiorAccount = "" }));
            }
        }

        [Fact]
        public void Admin_resets_a_password()
        {
            var user = Account.Create(0);
            using (var admin = SiteClient.As(Account.Create(3)))
            {
                string page = admin.Get("Manager/PwdAdmin.aspx?ID=" + user.StaffNo);
                Assert.Contains("id=\"btnPwd\"", page);
                // The hidden staffNo field carries the ID from the query string into the
                // UpdateAccountPwd call.
                Assert.Contains("id=\"staffNo\" type=\"hidden\" value=\"" + user.StaffNo + "\"", page);
                Assert.Equal("1", (string)admin.PageMethod("Manager/PwdAdmin.aspx", "UpdateAccountPwd", new { pwd = "reset888", staffno = user.StaffNo.ToString() }));
                // Logging in with the reset password in a separate client shows the new value is
                // stored in the form checkPwd expects.
                using (var site = new SiteClient()) Assert.Equal("1", site.PageMethod("LoginNew.aspx", "checkPwd", new { telephone = user.Mobile, pwd = "reset888" }).ToString());
                Assert.Equal("账户不存在", (string)admin.PageMethod("Manager/PwdAdmin.aspx", "UpdateAccountPwd", new { pwd = "reset888", staffno = "99999999" }));
            }
        }

        // ---- admin: account types ----

        [Fact]
        public void Admin_adds_lists_edits_and_deletes_an_account_type()
        {
            // A random six-character suffix keeps the name unique, because the list lookup below
            // uses Single on typeName and would throw on a duplicate.
            string name = "类型" + Guid.NewGuid().ToString("N").Substring(0, 6);
            using (var admin = SiteClient.As(Account.Create(3)))
            {
                Assert.Contains("id=\"typeName\"", admin.Get("Manager/AddUserType.aspx"));
                Assert.Equal("1", (string)admin.PageMethod("Manager/AddUserType.aspx", "AddUserType",
                    new { typeName = name, projectlimit = "50", childlimit = "5", ifDownload = "1", ifTransfer = "0", ifChildAccount = "1" }));
                Assert.Contains("EditUserType.aspx?ID=", admin.Get("Manager/UserTypeControl.aspx"));
                var row = JArray.Parse((string)admin.PageMethod("Manager/UserTypeControl.aspx", "UserTypeList", null)).Single(r => (string)r["typeName"] == name);
                Assert.Equal(50, (int)row["projectlimit"]);
                // The userType from the list is the ID that the edit, check and delete calls below
                // all use.
                string id = (string)row["userType"];

                string page = admin.Get("Manager/EditUserType.aspx?ID=" + id);
                Assert.Contains("value=\"" + name + "\"", page);
                // ifDownload = 1 from the add call shows as the checked "on" radio of the
                // IfDownload group.
                Assert.Contains("id=\"radio2\" type=\"radio\" name=\"IfDownload\" title=\"开启\" checked=\"checked\"", page);
                Assert.Equal("1", (string)admin.PageMethod("Manager/EditUserType.aspx", "EditUserType",
                    new { userType = id, typeName = name + "改", projectlimit = "20", childlimit = "2", ifDownload = "0", ifTransfer = "1", ifChildAccount = "0" }));
                Assert.Equal(name + "改", Db.Scalar("select typeName from basUserType where userType=@p0", id));
                // The edit changes only the sent fields. ifTransfer goes from 0 to 1 and is read
                // back as an int.
                Assert.Equal(1, Db.Scalar("select ifTransfer from basUserType where userType=@p0", id));

                Assert.Equal("1", (string)admin.PageMethod("Manager/UserTypeControl.aspx", "DelUserType", new { unsubscribe = id }));
                Assert.Equal(0L, Db.Scalar("select count(*) from basUserType where userType=@p0", id));
            }
        }

        [Fact]
        public void Account_type_jobs_refuse_an_empty_name_an_unknown_type_and_a_type_in_use()
        {
            using (var admin = SiteClient.As(Account.Create(3)))
            {
                Assert.Equal("类型名称不能为空", (string)admin.PageMethod("Manager/AddUserType.aspx", "AddUserType",
                    new { typeName = "", projectlimit = "1", childlimit = "1", ifDownload = "0", ifTransfer = "0", ifChildAccount = "0" }));
                Assert.Contains("无编辑权限!", admin.Get("Manager/EditUserType.aspx?ID=99999"));
                Assert.Equal("账户类型不存在", (string)admin.PageMethod("Manager/EditUserType.aspx", "EditUserType",
                    new { userType = "99999", typeName = "x", projectlimit = "1", childlimit = "1", ifDownload = "0", ifTransfer = "0", ifChildAccount = "0" }));
                Assert.Equal("删除失败", (string)admin.PageMethod("Manager/UserTypeControl.aspx", "DelUserType", new { unsubscribe = "99999" }));
                // Type 1 is held by VIP accounts, so deleting it is refused with the same message
                // as an unknown type.
                Assert.Equal("删除失败", (string)admin.PageMethod("Manager/UserTypeControl.aspx", "DelUserType", new { unsubscribe = "1" }));
            }
        }

        // ---- user: account settings and child accounts ----

        [Fact]
        public void User_sees_the_account_panel_with_child_accounts()
        {
            var vip = Account.Create(1);
            var child = Account.Create(2, vip.StaffNo, "小王");
            // Inserts two sites with InformationType 0 and 1. The panel below counts both in its
            // total of 2 and one of them as offline.
            Db.Exec("insert into MyConstructionSite (StaffNo, Title, InformationType) values (@p0, '工地1', 0), (@p0, '工地2', 1)", vip.StaffNo);
            using (var site = new SiteClient()) Assert.Contains("请先登录", site.Get("AccountSettingV.aspx"));
            using (var site = SiteClient.As(vip))
            {
                string page = site.Get("AccountSettingV.aspx");
                // The page writes staffNo into its script only for a logged-in user, and a
                // visitor's copy of the page must not contain it.
                Assert.Contains("var staffNo = '" + vip.StaffNo + "'", page);
                using (var visitor = new SiteClient()) Assert.DoesNotContain("var staffNo = '" + vip.StaffNo + "'", visitor.Get("AccountSettingV.aspx"));
                Assert.Contains("id=\"newPhone\"", page);
                // LoginBand returns a JSON object with the child-account count and the panel HTML.
                var panel = JObject.Parse((string)site.PageMethod("AccountSettingV.aspx", "LoginBand", null));
                Assert.Equal(1, (int)panel["childAccount"]);
                string html = (string)panel["html"];
                Assert.Contains("VIP用户", html);
                // A VIP made by Account.Create(1) is expected to expire one year from today, shown
                // as yyyy-MM-dd.
                Assert.Contains(DateTime.Today.AddYears(1).ToString("yyyy-MM-dd"), html);
                Assert.Contains("总计2", html);
                Assert.Contains("线下1", html);
                var children = JArray.Parse((string)site.PageMethod("AccountSettingV.aspx", "ChildAccountList", null));
                Assert.Equal("小王", (string)children.Single()["StaffName"]);
            }
            // A child account's panel shows its parent's type with a child marker.
            using (var site = SiteClient.As(child))
                Assert.Contains("VIP用户(子用户)", (string)JObject.Parse((string)site.PageMethod("AccountSettingV.aspx", "LoginBand", null))["html"]);
        }

        [Fact]
        public void User_changes_mobile_password_and_name()
        {
            var user = Account.Create(0);
            using (var site = SiteClient.As(user))
            {
                string mobile = NewMobile();
                // UpdateAccountPhone needs the current mobile as oldPhone. The later calls act on
                // the session's own account, so they take no StaffNo.
                Assert.Equal("1", (string)site.PageMethod("AccountSettingV.aspx", "UpdateAccountPhone", new { oldPhone = user.Mobile, newPhone = mobile }));
                Assert.Equal(mobile, Field("MobileTel", user.StaffNo));
                Assert.Equal("1", (string)site.PageMethod("AccountSettingV.aspx", "UpdateAccountPwd", new { pwd = "newpw123" }));
                Assert.Equal(Md5("newpw123"), Field("Password", user.StaffNo));
                Assert.Equal("1", (string)site.PageMethod("AccountSettingV.aspx", "UpdateAccountName", new { name = "赵六" }));
                Assert.Equal("赵六", Field("StaffName", user.StaffNo));
            }
        }

        [Fact]
        public void Account_settings_refuse_a_wrong_old_mobile_a_taken_mobile_and_an_empty_name()
        {
            var user = Account.Create(0);
            var other = Account.Create(0);
            using (var site = SiteClient.As(user))
            {
                // Giving another account's mobile as oldPhone is refused before any uniqueness
                // check.
                Assert.Equal("原手机号不正确", (string)site.PageMethod("AccountSettingV.aspx", "UpdateAccountPhone", new { oldPhone = other.Mobile, newPhone = NewMobile() }));
                Assert.Equal("该手机号已注册", (string)site.PageMethod("AccountSettingV.aspx", "UpdateAccountPhone", new { oldPhone = user.Mobile, newPhone = other.Mobile }));
                Assert.Equal("姓名不能为空", (string)site.PageMethod("AccountSettingV.aspx", "UpdateAccountName", new { name = "" }));
                // After the refused calls, the stored mobile is unchanged.
                Assert.Equal(user.Mobile, Field("MobileTel", user.StaffNo));
            }
        }

        [Fact]
        public void User_deletes_the_own_account_but_not_another()
        {
            var user = Account.Create(0);
            var other = Account.Create(0);
            using (var site = SiteClient.As(user))
            {
                // DelAccount with another account's StaffNo is refused, and that row stays.
                Assert.Equal("删除失败", (string)site.PageMethod("AccountSettingV.aspx", "DelAccount", new { unsubscribe = other.StaffNo.ToString() }));
                Assert.Equal(other.StaffNo, Field("StaffNo", other.StaffNo));
                Assert.Equal("1", (string)site.PageMethod("AccountSettingV.aspx", "DelAccount", new { unsubscribe = user.StaffNo.ToString() }));
                // Deleting the own account works from the same session and removes the basStaff
                // row.
                Assert.Null(Field("StaffNo", user.StaffNo));
            }
        }

        [Fact]
        public void User_adds_edits_and_deletes_a_child_account()
        {
            var vip = Account.Create(1);
            using (var site = SiteClient.As(vip))
            {
                Assert.Contains("staffNo: '" + vip.StaffNo + "'", site.Get("AddChildAccount.aspx"));
                string mobile = NewMobile();
                // The child gets type 2, the caller as its parent and the default password 123456,
                // as the checks below assert.
                Assert.Equal("1", (string)site.PageMethod("AddChildAccount.aspx", "AddAccount", new { strUserName = "小李", strPhone = mobile, staffNo = vip.StaffNo.ToString() }));
                int child = StaffNoOf(mobile);
                Assert.Equal(vip.StaffNo, Field("SuperiorAccount", child));
                Assert.Equal(2, Field("userType", child));
                Assert.Equal(Md5("123456"), Field("Password", child));

                string page = site.Get("UpdateChildAccount.aspx?ID=" + child);
                Assert.Contains("value=\"小李\"", page);
                Assert.Contains("value=\"" + mobile + "\"", page);
                string mobile2 = NewMobile();
                // UpdateAcoount is the page method's name as it stands on the page. It changes
                // both the name and the mobile.
                Assert.Equal("1", (string)site.PageMethod("UpdateChildAccount.aspx", "UpdateAcoount", new { strUserName = "小李子", strPhone = mobile2, staffNo = child.ToString() }));
                Assert.Equal("小李子", Field("StaffName", child));
                Assert.Equal(mobile2, Field("MobileTel", child));

                // The parent deletes its child through the same DelAccount method used for its own
                // account.
                Assert.Equal("1", (string)site.PageMethod("AccountSettingV.aspx", "DelAccount", new { unsubscribe = child.ToString() }));
                Assert.Null(Field("StaffNo", child));
            }
        }

        [Fact]
        public void Child_account_pages_refuse_another_accounts_child_and_a_taken_mobile()
        {
            var vip = Account.Create(1);
            // stranger is a child of a different VIP, so vip may neither open nor change it.
            var stranger = Account.Create(2, Account.Create(1).StaffNo);
            using (var site = SiteClient.As(vip))
            {
                Assert.Contains("未获取子账号信息", site.Get("UpdateChildAccount.aspx?ID=" + stranger.StaffNo));
                Assert.Contains("未能获取子账号ID", site.Get("UpdateChildAccount.aspx"));
                Assert.Equal("该手机号已注册", (string)site.PageMethod("AddChildAccount.aspx", "AddAccount", new { strUserName = "x", strPhone = stranger.Mobile, staffNo = vip.StaffNo.ToString() }));
                // The refused update leaves the stranger's mobile unchanged, as checked next.
                Assert.Equal("未获取子账号信息", (string)site.PageMethod("UpdateChildAccount.aspx", "UpdateAcoount", new { strUserName = "x", strPhone = NewMobile(), staffNo = stranger.StaffNo.ToString() }));
                Assert.Equal(stranger.Mobile, Field("MobileTel", stranger.StaffNo));
            }
        }

        // ---- registration ----

        /// <summary>Reads the captcha image as a person would: each digit cell against the site's own drawing of 0-9.</summary>
        static string ReadCaptcha(SiteClient site)
        {
            // Fetching the image also replaces the session code, so the value read here is the one
            // the next Register1 call in this client is checked against.
            byte[] png = site.Send(HttpMethod.Get, "RegisterCaptcha.ashx").Content.ReadAsByteArrayAsync().Result;
            using (var image = new Bitmap(new MemoryStream(png)))
            {
                // Reference images: digit d drawn four times by the same Draw, so each cell lines
                // up with the served image.
                var digits = Enumerable.Range(0, 10).Select(d => RegisterCaptcha.Draw(new string((char)('0' + d), 4))).ToArray();
                // Pixels with R+G+B below 300 count as ink. DarkBlue sums to 139 and passes, while
                // LightGray at 633 and White at 765 do not, so the noise lines are ignored.
                Func<Color, bool> dark = c => c.R + c.G + c.B < 300;
                // Counts, over a 20 px wide strip starting at left and the full image height, the
                // pixels whose ink state differs between the served image and a reference.
                Func<Bitmap, int, int> differences = (b, left) => Enumerable.Range(left, 20)
                    .Sum(x => Enumerable.Range(0, image.Height).Count(y => dark(image.GetPixel(x, y)) != dark(b.GetPixel(x, y))));
                // Cell i starts at x = 5 + 20i, one pixel left of where Draw places the digit, and
                // the last strip ends at 84, inside the 90 px width. For each cell, the digit with
                // the fewest differing pixels wins, and on a tie OrderBy keeps the lower digit.
                return string.Concat(Enumerable.Range(0, 4).Select(i => Enumerable.Range(0, 10).OrderBy(d => differences(digits[d], 5 + i * 20)).First()));
            }
        }

        [Fact]
        public void Visitor_registers_with_the_captcha_and_logs_in()
        {
            string mobile = NewMobile();
            using (var site = new SiteClient())
            {
                string page = site.Get("register_zfb.aspx");
                Assert.Contains("js/login/register.js", page);
                Assert.Contains("function yzmGet()", site.Get("js/login/register.js"));
                // The captcha is read in the same client just before Register1, so the session
                // holds the code that was read.
                Assert.Equal("1", (string)site.PageMethod("register_zfb.aspx", "Register1", new { strUserName = mobile, strPassword = "reg12345", captcha = ReadCaptcha(site) }));
                int staffNo = StaffNoOf(mobile);
                Assert.Equal(0, Field("userType", staffNo));
                // A new registration is type 0 and can log in with the chosen password straight
                // away.
                Assert.Equal("1", site.LoginUser(new Account { Mobile = mobile, Password = "reg12345" }));
            }
        }

        [Fact]
        public void Registration_refuses_a_wrong_or_missing_captcha_and_a_taken_mobile()
        {
            var taken = Account.Create(0);
            using (var site = new SiteClient())
            {
                // No image has been fetched yet, so the session has no code and Register1 reports
                // it as expired whatever captcha is sent.
                Assert.Equal("验证码已失效，请刷新后重试", (string)site.PageMethod("register_zfb.aspx", "Register1", new { strUserName = NewMobile(), strPassword = "reg12345", captcha = "1234" }));
                string code = ReadCaptcha(site);
                // Adding 1 modulo 10000 always gives a different four-digit code. For example,
                // 9999 wraps to 0000.
                string wrong = ((int.Parse(code) + 1) % 10000).ToString("D4");
                Assert.Equal("验证码错误", (string)site.PageMethod("register_zfb.aspx", "Register1", new { strUserName = NewMobile(), strPassword = "reg12345", captcha = wrong }));
                Assert.Equal("验证码错误", (string)site.PageMethod("register_zfb.aspx", "Register1", new { strUserName = NewMobile(), strPassword = "reg12345", captcha = "" }));
                // The code read above is sent again after two wrong tries, and the expected answer
                // is the taken-mobile message.
                Assert.Equal("该手机号已注册", (string)site.PageMethod("register_zfb.aspx", "Register1", new { strUserName = taken.Mobile, strPassword = "reg12345", captcha = code }));
            }
        }
    }
}
