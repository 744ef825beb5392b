/*
 * Drives the construction-site pages end to end through SiteClient. Each test writes its rows, and
 * sometimes a tour folder under Db.SiteRoot, straight into the database, logs in accounts it has
 * just created, and then works the pages, the MyConstructionSiteSave.ashx handler and the page
 * methods. Afterwards it reads the database or the disk to check what changed. The helpers share
 * the Handler prefix and the MyConstructionSite table: Site, Form and SiteWithTour arrange data,
 * List and Titles read the handler's JSON lists, Column reads single cells, and Zip checks a
 * download.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>Construction sites (lists, create, edit, details, delete, transfer, download, admin projects).</summary>
    public class SiteTests
    {
        /// <summary>
        /// The procedure name goes both after this prefix in the URL and into the posted fields as
        /// procName, as Form and List both do.
        /// </summary>
        const string Handler = "MyConstructionSiteSave.ashx?procName=";

        /// <summary>
        /// Inserts a site row directly, without the form, and returns its ID from LAST_INSERT_ID.
        /// The tests treat SiteState 0 as in progress and 1 as completed. docNo defaults to an
        /// empty string, not null.
        /// </summary>
        static int Site(Account owner, string title, int state = 0, string docNo = "")
        {
            return Db.Insert("insert into MyConstructionSite (StaffNo, Title, DocNo, SiteState) values (@p0, @p1, @p2, @p3)", owner.StaffNo, title, docNo, state);
        }

        /// <summary>The fields the site form posts (MyConstructionSiteSave.aspx, ConstructionSiteDetailed.aspx).</summary>
        static Dictionary<string, string> Form(string procName, string key, string value, string title)
        {
            // key is "StaffNo" when adding and "strID" when updating, and value is also used to
            // build DocNo. For example, an update of site 42 posts DocNo "GD42", which the edit
            // test reads back.
            var form = new Dictionary<string, string> { { "procName", procName }, { key, value }, { "Title", title } };
            // Every optional text field is posted empty so the handler receives the full field
            // set; only DocNo gets a value.
            foreach (var f in new[] { "Region", "DetailedAddress", "ArchitectureAcreage", "RenovationTotalPrice", "BuildingInformation", "Contacts", "ContactNumber", "HouseDescription", "DocNo" })
                form[f] = f == "DocNo" ? "GD" + value : "";
            // Fixed values for the selects; the first test reads DecorationStyle back from the
            // list to show the saved row holds them.
            form["InformationType"] = "0"; form["SiteState"] = "0";
            form["RoomType1"] = "3"; form["RoomType2"] = "2"; form["RoomType3"] = "1";
            form["DecorationStyle"] = "中式"; form["DecorationMethod"] = "全包";
            return form;
        }

        /// <summary>
        /// search is a flat run of name/value pairs, so its length must be even, or search[i + 1]
        /// runs past the end. limit is 6, so a seventh row lands on page 2.
        /// </summary>
        static JObject List(SiteClient site, string procName, Account owner, int page, params string[] search)
        {
            var form = new Dictionary<string, string> { { "procName", procName }, { "strNo", owner.StaffNo.ToString() }, { "page", page.ToString() }, { "limit", "6" } };
            for (int i = 0; i < search.Length; i += 2) form[search[i]] = search[i + 1];
            return JObject.Parse(site.PostForm(Handler + procName, form));
        }

        /// <summary>
        /// Returns the Title of each row in the list's "data" array, in the order the handler sent
        /// them.
        /// </summary>
        static string[] Titles(JObject list) { return list["data"].Select(r => (string)r["Title"]).ToArray(); }

        /// <summary>
        /// ExecuteScalar gives null when no row has this ID, which the admin delete test relies on.
        /// </summary>
        static object Column(string column, int id) { return Db.Scalar("select " + column + " from MyConstructionSite where ID = @p0", id); }

        /// <summary>
        /// "insert ignore" keeps an existing 906 row, so the test can run again against the same
        /// database.
        /// </summary>
        [Fact]
        public void New_site_form_saves_a_site_that_the_list_shows_with_the_rights()
        {
            // An account type with the download and transfer rights.
            Db.Exec("insert ignore into basUserType (userType, typeName, ifDownload, ifTransfer) values (906, '全功能', 1, 1)");
            var user = Account.Create(906);
            using (var site = SiteClient.As(user))
            {
                // The form page embeds the logged-in account's StaffNo as a hidden field that the
                // add post sends back.
                Assert.Contains("id=\"StaffNo\" type=\"hidden\" value=\"" + user.StaffNo + "\"", site.Get("MyConstructionSiteSave.aspx"));
                Assert.Equal("{\"d\":\"1\"}", site.PostForm(Handler + "SiteSaveadd", Form("SiteSaveadd", "StaffNo", user.StaffNo.ToString(), "阳光花园 <3栋> & '西'")));
                // A title of a single space is refused just like an empty one.
                Assert.Equal("{\"d\":\"信息标题不能为空！\"}", site.PostForm(Handler + "SiteSaveadd", Form("SiteSaveadd", "StaffNo", user.StaffNo.ToString(), " ")));
                var list = List(site, "MyConstructionSite_Pagelogin", user, 1);
                Assert.Equal(new[] { "阳光花园 <3栋> & '西'" }, Titles(list));
                Assert.Equal("中式", (string)list["data"][0]["DecorationStyle"]);
                // The list carries, in "right", the download and transfer flags of the account's
                // type, here the 906 row inserted above.
                Assert.Equal("1", (string)list["right"][0]["ifDownload"]);
                Assert.Equal("1", (string)list["right"][0]["ifTransfer"]);
                Assert.Contains("MyConstructionSite_Pagelogin", site.Get("MyConstructionSite.aspx"));
                // the new site's six scene groups are there for its uploads and its editor
                Assert.Contains("默认项目组6", site.Get("uploadFile_GD.aspx?ID=" + (string)list["data"][0]["ID"] + "&Group=6"));
            }
            // A client with no login cookie, for checking that each entry point refuses.
            using (var anonymous = new SiteClient())
            {
                Assert.Contains("请先登录查看！", anonymous.Get("MyConstructionSite.aspx"));
                Assert.Contains("请先登录查看！", anonymous.Get("MyConstructionSiteSave.aspx"));
                // Without a session, the add handler answers with a login message even though
                // every other field is posted.
                Assert.Equal("{\"d\":\"请先登录！\"}", anonymous.PostForm(Handler + "SiteSaveadd", Form("SiteSaveadd", "StaffNo", "", "无账户")));
            }
        }

        [Fact]
        public void Lists_page_by_six_and_search_by_title_date_and_state()
        {
            var user = Account.Create();
            // Seven in-progress sites, one completed site and one site of another account. The
            // lists must show only this account's rows, split by state.
            for (int i = 1; i <= 7; i++) Site(user, "在装" + i, 0, "D" + i);
            Site(user, "完工A", 1, "DA");
            Site(Account.Create(), "别人的", 0);
            using (var site = SiteClient.As(user))
            {
                var first = List(site, "MyConstructionSite_Pagelogin", user, 1);
                // count is the number of pages: seven in-progress rows at six per page gives 2.
                Assert.Equal("2", (string)first["count"]);
                // The most recently inserted rows come first, so page 1 holds sites 7 down to 2
                // and page 2 holds site 1.
                Assert.Equal(new[] { "在装7", "在装6", "在装5", "在装4", "在装3", "在装2" }, Titles(first));
                Assert.Equal(new[] { "在装1" }, Titles(List(site, "MyConstructionSite_Pagelogin", user, 2)));
                // Account.Create's default type 0 comes back without the download right.
                Assert.Equal("0", (string)first["right"][0]["ifDownload"]);
                Assert.Equal(new[] { "完工A" }, Titles(List(site, "CompletedConstructionSite_Pagelogin", user, 1)));
                string today = DateTime.Today.ToString("yyyy-MM-dd");
                // The date range test1–test2 is today to today, which holds the rows just
                // inserted. "Title" is set to "D3", which matches only the DocNo of 在装3, so the
                // title search also reaches DocNo.
                var search = new[] { "SiteState", "0", "InformationType", "5", "test1", today, "test2", today, "Title", "D3" };
                Assert.Equal(new[] { "在装3" }, Titles(List(site, "MyConstructionSite_Page", user, 1, search)));
                // search[7] is test2's value. Moving the end of the range two days back leaves no
                // row inside it.
                search[7] = DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd");
                Assert.Empty(Titles(List(site, "MyConstructionSite_Page", user, 1, search)));
                // Empty dates and an empty title add no filter, so SiteState 1 alone picks the
                // completed site.
                Assert.Equal(new[] { "完工A" }, Titles(List(site, "MyConstructionSite_Page", user, 1, "SiteState", "1", "InformationType", "5", "test1", "", "test2", "", "Title", "")));
                Assert.Contains("CompletedConstructionSite_Pagelogin", site.Get("CompletedConstructionSite.aspx"));
            }
        }

        [Fact]
        public void Edit_page_loads_the_site_and_saves_the_changes()
        {
            var user = Account.Create();
            int id = Site(user, "旧标题", 0, "OLD1");
            // The select values are set in the database so the edit page must show them as
            // selected options.
            Db.Exec("update MyConstructionSite set RoomType1 = '4', DecorationMethod = '半包' where ID = @p0", id);
            using (var site = SiteClient.As(user))
            {
                string page = site.Get("ConstructionSiteDetailed.aspx?ID=" + id);
                Assert.Contains("value=\"旧标题\"", page);
                Assert.Contains("<option selected=\"selected\" value=\"4\">", page);
                Assert.Contains("<option selected=\"selected\" value=\"半包\">", page);
                // The page script keeps the site ID that the update post sends as strID.
                Assert.Contains("var strID = '" + id + "'", page);
                var form = Form("SiteSaveUpdate", "strID", id.ToString(), "新标题");
                form["SiteState"] = "1";
                Assert.Equal("{\"d\":\"1\"}", site.PostForm(Handler + "SiteSaveUpdate", form));
                Assert.Equal("{\"d\":\"信息标题不能为空！\"}", site.PostForm(Handler + "SiteSaveUpdate", Form("SiteSaveUpdate", "strID", id.ToString(), "")));
            }
            Assert.Equal("新标题", Column("Title", id));
            Assert.Equal(1, Convert.ToInt32(Column("SiteState", id)));
            // Form builds DocNo as "GD" plus the posted ID, so this shows the update saved DocNo
            // too.
            Assert.Equal("GD" + id, Column("DocNo", id));
        }

        [Fact]
        public void Read_only_details_show_the_accounts_own_site_only()
        {
            var user = Account.Create();
            int id = Site(user, "只读工地", 1);
            Db.Exec("update MyConstructionSite set Region = '浦东新区' where ID = @p0", id);
            using (var site = SiteClient.As(user))
            {
                string page = site.Get("ConstructionSiteDetailedReadOnly.aspx?ID=" + id);
                Assert.Contains("value=\"只读工地\"", page);
                Assert.Contains("value=\"浦东新区\"", page);
                // The pattern allows other attributes between the id and checked="checked" inside
                // the same tag.
                Assert.Matches("id=\"radio4\"[^>]*checked=\"checked\"", page);
            }
            // Another logged-in account and an anonymous client both get the page without this
            // site's title.
            using (var other = SiteClient.As(Account.Create()))
                Assert.DoesNotContain("只读工地", other.Get("ConstructionSiteDetailedReadOnly.aspx?ID=" + id));
            using (var anonymous = new SiteClient())
                Assert.DoesNotContain("只读工地", anonymous.Get("ConstructionSiteDetailedReadOnly.aspx?ID=" + id));
        }

        [Fact]
        public void Delete_one_or_several_sites_removes_rows_and_folders_of_the_account_only()
        {
            var user = Account.Create();
            int one = Site(user, "删一"), two = Site(user, "删二"), three = Site(user, "删三");
            // Site folders follow userSource_GD/{StaffNo}/{site ID}/ below the site root. The path
            // stored in ProjectPath is what the delete removes.
            string folder = "userSource_GD/" + user.StaffNo + "/" + one + "/";
            Db.Exec("update MyConstructionSite set ProjectPath = @p0 where ID = @p1", folder, one);
            Directory.CreateDirectory(Path.Combine(Db.SiteRoot, folder, "panos"));
            File.WriteAllText(Path.Combine(Db.SiteRoot, folder, "tour.xml"), "<krpano/>");
            Db.Exec("insert into imgInfoOfPanosProject (projectID, staffNo, projectGroup) values (@p0, @p1, 1)", one, user.StaffNo);
            int othersSite = Site(Account.Create(), "别人的工地");
            using (var site = SiteClient.As(user))
            {
                Assert.Equal("1", (string)site.PageMethod("MyConstructionSite.aspx", "MyConstructionSite_delID", new { id = one.ToString() }));
                // delIDs answers with the number of sites it deleted, so another account's ID
                // alone gives "0".
                Assert.Equal("0", (string)site.PageMethod("MyConstructionSite.aspx", "MyConstructionSite_delIDs", new { ids = othersSite.ToString() }));
                Assert.Equal("账户与素材编号不匹配!", (string)site.PageMethod("MyConstructionSite.aspx", "MyConstructionSite_delID", new { id = othersSite.ToString() }));
                // Of the three IDs, only two belong to the account: two and three are deleted,
                // othersSite is skipped, and the answer is "2".
                Assert.Equal("2", (string)site.PageMethod("MyConstructionSite.aspx", "MyConstructionSite_delIDs", new { ids = two + "," + three + "," + othersSite }));
            }
            Assert.False(Directory.Exists(Path.Combine(Db.SiteRoot, folder)));
            Assert.Equal(0L, Db.Scalar("select count(*) from MyConstructionSite where StaffNo = @p0", user.StaffNo));
            Assert.Equal(0L, Db.Scalar("select count(*) from imgInfoOfPanosProject where projectID = @p0", one));
            Assert.Equal("别人的工地", Column("Title", othersSite));
        }

        [Fact]
        public void Completed_site_goes_back_to_in_progress_for_its_account_only()
        {
            var user = Account.Create();
            int id = Site(user, "完工", 1);
            using (var other = SiteClient.As(Account.Create()))
                Assert.Equal("设置失败", (string)other.PageMethod("CompletedConstructionSite.aspx", "MyConstructionSite_transform", new { id = id.ToString() }));
            Assert.Equal(1, Convert.ToInt32(Column("SiteState", id)));
            using (var site = SiteClient.As(user))
                Assert.Equal("1", (string)site.PageMethod("CompletedConstructionSite.aspx", "MyConstructionSite_transform", new { id = id.ToString() }));
            Assert.Equal(0, Convert.ToInt32(Column("SiteState", id)));
        }

        [Fact]
        public void Transfer_lists_the_company_accounts_and_hands_the_site_over()
        {
            var user = Account.Create();
            // A type 2 account whose superior is user, the only kind the transfer list offers.
            var child = Account.Create(2, user.StaffNo, "子账户甲");
            var stranger = Account.Create();
            int id = Site(user, "转发工地");
            using (var site = SiteClient.As(user))
            {
                Assert.Contains("工地转发", site.Get("Transfer.aspx?ID=" + id));
                // The employee list lists only the child account; the unrelated stranger is left
                // out.
                var employees = JObject.Parse(site.Get("handler/WorkingHandler.ashx?Method=GetGDBranchTableEmployee&page=1&limit=10"));
                Assert.Equal(0, (int)employees["code"]);
                Assert.Equal(new[] { "子账户甲" }, employees["data"].Select(r => (string)r["RealName"]).ToArray());
                Assert.Equal(child.StaffNo, (int)employees["data"][0]["StaffNo"]);
                // Handing the site to an account outside the company is refused before anything
                // changes.
                Assert.Equal("转发对象有误!", (string)site.PageMethod("Transfer.aspx", "TransferGD", new { staffNo = stranger.StaffNo.ToString(), projectID = id.ToString() }));
                Assert.Equal("转发成功!", (string)site.PageMethod("Transfer.aspx", "TransferGD", new { staffNo = child.StaffNo.ToString(), projectID = id.ToString() }));
                // After the transfer the site belongs to the child, so a second transfer by the
                // former owner fails the ownership check.
                Assert.Equal("账户与工地编号不匹配!", (string)site.PageMethod("Transfer.aspx", "TransferGD", new { staffNo = child.StaffNo.ToString(), projectID = id.ToString() }));
            }
            Assert.Equal(child.StaffNo, Convert.ToInt32(Column("StaffNo", id)));
            using (var anonymous = new SiteClient())
            {
                Assert.Equal("请先登录!", (string)anonymous.PageMethod("Transfer.aspx", "TransferGD", new { staffNo = child.StaffNo.ToString(), projectID = id.ToString() }));
                Assert.Contains("请先登录!", anonymous.Get("Transfer.aspx?ID=" + id));
            }
        }

        /// <summary>A site with a small tour folder (tour.xml, panos/a.jpg).</summary>
        static int SiteWithTour(Account owner)
        {
            // The title 有全景 is what the refused-admin test checks is still there.
            int id = Site(owner, "有全景");
            string folder = "userSource_GD/" + owner.StaffNo + "/" + id + "/";
            Db.Exec("update MyConstructionSite set ProjectPath = @p0 where ID = @p1", folder, id);
            Directory.CreateDirectory(Path.Combine(Db.SiteRoot, folder, "panos"));
            File.WriteAllText(Path.Combine(Db.SiteRoot, folder, "tour.xml"), "<krpano/>");
            // The file holds plain text; only its name matters, since the tests compare entry
            // names.
            File.WriteAllText(Path.Combine(Db.SiteRoot, folder, "panos/a.jpg"), "jpg");
            return id;
        }

        /// <summary>Downloads and opens the zip; the response must end where the zip ends.</summary>
        static string[] Zip(SiteClient site, string path)
        {
            var response = site.Send(HttpMethod.Get, path);
            // The download is named by its Content-Disposition header, whatever the page URL.
            Assert.Equal("vtour.zip", response.Content.Headers.ContentDisposition.FileName);
            byte[] data = response.Content.ReadAsByteArrayAsync().Result;
            // A zip without a comment ends with a 22-byte end-of-central-directory record starting
            // with "PK\x05\x06". If anything followed the zip in the body, that signature would
            // not sit at Length - 22. For example, a 1000-byte body must have it at bytes 978–981.
            int end = data.Length - 22;
            Assert.True(end >= 0 && data[end] == 'P' && data[end + 1] == 'K' && data[end + 2] == 5 && data[end + 3] == 6, "bytes follow the zip");
            // Entry names are sorted so the expected array does not depend on the order the page
            // packed them in.
            using (var zip = new ZipArchive(new MemoryStream(data)))
                return zip.Entries.Select(e => e.FullName).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void Download_gives_the_tour_as_a_zip_and_nothing_after_it()
        {
            var user = Account.Create();
            int id = SiteWithTour(user);
            using (var site = SiteClient.As(user))
            {
                Assert.Equal(new[] { "panos/a.jpg", "tour.xml" }, Zip(site, "ImproPano.aspx?ID=" + id));
                // An ID with no site gives a message page instead of a zip.
                Assert.Contains("不存在的项目编号", site.Get("ImproPano.aspx?ID=999999"));
            }
            // Another account and an anonymous client get the same message, so neither can tell
            // whether the ID exists.
            using (var other = SiteClient.As(Account.Create()))
                Assert.Contains("传入项目编号有误", other.Get("ImproPano.aspx?ID=" + id));
            using (var anonymous = new SiteClient())
                Assert.Contains("传入项目编号有误", anonymous.Get("ImproPano.aspx?ID=" + id));
        }

        [Fact]
        public void Admin_lists_edits_downloads_and_deletes_projects()
        {
            var owner = Account.Create(0, null, "项目业主");
            int id = SiteWithTour(owner);
            // The title carries the site ID, so the keyword search finds exactly this row and
            // Single() holds.
            string title = "项目" + id;
            Db.Exec("update MyConstructionSite set Title = @p0 where ID = @p1", title, id);
            using (var admin = SiteClient.As(Account.Create(3)))
            {
                Assert.Contains("ProjectControl.aspx/GetProjects", admin.Get("Manager/ProjectControl.aspx"));
                // GetProjects returns its rows as a JSON string inside "d", so that string is
                // parsed a second time.
                var rows = JArray.Parse((string)admin.PageMethod("Manager/ProjectControl.aspx", "GetProjects", new { keyWord = title }));
                Assert.Equal("项目业主", (string)rows.Single()["StaffName"]);
                Assert.Contains("EditProject.aspx?ID=" + id, admin.Get("Manager/ProjectDetail.aspx?ID=" + id));
                string edit = admin.Get("Manager/EditProject.aspx?ID=" + id);
                Assert.Contains("value=\"" + title + "\"", edit);
                // The admin edit page posts to the same user handler, one folder up.
                Assert.Contains("../MyConstructionSiteSave.ashx?procName=SiteSaveUpdate", edit);
                Assert.Equal(new[] { "panos/a.jpg", "tour.xml" }, Zip(admin, "Manager/ImproPano.aspx?ID=" + id));
                Assert.Equal("1", (string)admin.PageMethod("Manager/ProjectDetail.aspx", "DelProject", new { id = id.ToString() }));
                // Deleting the same ID again shows the first delete removed the row.
                Assert.Equal("不存在的项目编号", (string)admin.PageMethod("Manager/ProjectDetail.aspx", "DelProject", new { id = id.ToString() }));
            }
            Assert.Null(Column("ID", id));
            // The tour folder built by SiteWithTour is gone along with the row.
            Assert.False(Directory.Exists(Path.Combine(Db.SiteRoot, "userSource_GD", owner.StaffNo.ToString(), id.ToString())));
        }

        [Fact]
        public void Admin_pages_refuse_a_user_account()
        {
            var user = Account.Create();
            int id = SiteWithTour(user);
            using (var site = SiteClient.As(user))
            {
                // For a user account GetProjects gives an empty array, not a refusal message.
                Assert.Equal("[]", (string)site.PageMethod("Manager/ProjectControl.aspx", "GetProjects", new { keyWord = "" }));
                Assert.Equal("无后台操作权限!", (string)site.PageMethod("Manager/ProjectDetail.aspx", "DelProject", new { id = id.ToString() }));
                Assert.Contains("无后台操作权限!", site.Get("Manager/ImproPano.aspx?ID=" + id));
                Assert.Contains("无后台操作权限!", site.Get("Manager/EditProject.aspx?ID=" + id));
                Assert.Contains("无后台操作权限!", site.Get("Manager/ProjectDetail.aspx?ID=" + id));
            }
            // The refused delete left the row in place.
            Assert.Equal("有全景", Column("Title", id));
        }
    }
}
