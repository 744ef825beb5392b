/*
 * Drives the tour viewer pages through SiteClient against rows written with Db and tour files
 * written into the site folder, and checks the rendered HTML by substring. Tour builds each
 * project in two steps: it inserts the row, then sets ProjectPath from the new ID and writes
 * tour.xml into that folder. Every test makes its own accounts and projects. Refusals are told
 * apart by the JavaScript alert text the pages emit, and the WeChat page is checked by its
 * redirects alone.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using Xunit;

namespace Tests
{
    /// <summary>The tour viewers (ShowPano, ShowPano_GD), the panorama picture page, the WeChat test page, ContactUs.</summary>
    public class ViewingTests
    {
        /// <summary>A project of the account with a finished tour (two scenes in groups 1 and 2) in its folder.</summary>
        static int Tour(Account owner, int share, string tourXml = null)
        {
            // The caption text, official web address and flags are fixed, and only the owner and
            // the share flag vary; the shared-tour test looks for this caption and address in the
            // page.
            int id = Db.Insert("insert into MyConstructionSite (StaffNo, Title, HouseDescription, IFshare, IFRollingCaptions, RollingCaptionsText, IFVRcomponents, OfficialWebAddress, IFHuxing) values (@p0, '幸福家园', '三室两厅 现代简约', @p1, 1, '欢迎参观', 1, 'http://www.example.com/', 1)", owner.StaffNo, share);
            // The path contains the new row's ID, so a second statement writes it once the insert
            // has returned that ID; the viewer tests expect this same path in the tour.xml URL.
            string path = "userSource_GD/" + owner.StaffNo + "/" + id + "/";
            Db.Exec("update MyConstructionSite set ProjectPath = @p0 where ID = @p1", path, id);
            Directory.CreateDirectory(Path.Combine(Db.SiteRoot, path, "vtour"));
            // A caller's tourXml replaces the two-scene default; the unfinished-tour test passes a
            // body holding only [PREVIEW].
            File.WriteAllText(Path.Combine(Db.SiteRoot, path, "vtour", "tour.xml"), tourXml ??
                "<krpano><scene panos_type=\"group1\" name=\"scene_a1\" title=\"客厅\" thumburl=\"panos/a1.tiles/thumb.jpg\"><image><cube url=\"panos/a1.tiles/pano_%s.jpg\" /></image></scene>" +
                "<scene panos_type=\"group2\" name=\"scene_a2\" title=\"卧室\" thumburl=\"panos/a2.tiles/thumb.jpg\"><image><cube url=\"panos/a2.tiles/pano_%s.jpg\" /></image></scene></krpano>");
            return id;
        }

        [Fact]
        public void Shared_tour_opens_by_its_link_with_toolbar_and_share_tags()
        {
            var owner = Account.Create(1);
            Db.Exec("insert into EnterpriseInfo (staffNo, companyName, LogoPath) values (@p0, '安居装饰', @p1)", owner.StaffNo, "uploadFile/companyLogo/" + owner.StaffNo + "/Logo.jpg");
            int id = Tour(owner, 1);
            using (var site = new SiteClient())
            {
                // The expected strings trace the parameters: x=7 reappears on the tour.xml URL as
                // ?x=7, fs=a2 becomes startscene scene_a2, and Group=2 becomes startType group2.
                string page = site.Get("ShowPano.aspx?ID=" + id + "&Group=2&fs=a2&x=7");
                Assert.Contains("xml: \"/userSource_GD/" + owner.StaffNo + "/" + id + "/vtour/tour.xml?x=7\"", page);
                Assert.Contains("startscene: \"scene_a2\",startType: \"group2\"", page);
                Assert.Contains(">欢迎参观</marquee>", page);
                // &#39; is an HTML-encoded apostrophe, so the address is expected with its quotes
                // encoded.
                Assert.Contains("window.open(&#39;http://www.example.com/&#39;)", page);
                Assert.Contains("id=\"type\"", page);
                Assert.Contains("id=\"panoID\" type=\"hidden\" value=\"" + id + "\"", page);
                Assert.Contains("property=\"og:title\" content=\"幸福家园\"", page);
                Assert.Contains("property=\"og:description\" content=\"三室两厅 现代简约\"", page);
                // The logo path stored at the top is relative; the og:image tag is expected to
                // carry it after SiteClient.BaseUrl.
                Assert.Contains("property=\"og:image\" content=\"" + SiteClient.BaseUrl + "uploadFile/companyLogo/" + owner.StaffNo + "/Logo.jpg\"", page);

                // ShowPano_GD gets no Group parameter, yet startType is expected as group1, which
                // is the panos_type of scene_a1 in the default tour.xml.
                string gd = site.Get("ShowPano_GD.aspx?ID=" + id + "&fs=a1&x=3");
                Assert.Contains("xml: \"/userSource_GD/" + owner.StaffNo + "/" + id + "/vtour/tour.xml?x=3\"", gd);
                Assert.Contains("startscene: \"scene_a1\",startType: \"group1\"", gd);
            }
        }

        [Fact]
        public void Parent_account_views_a_child_accounts_unshared_tour()
        {
            var parent = Account.Create(1);
            var child = Account.Create(2, parent.StaffNo);
            // The tour belongs to the child and is not shared (IFshare 0); the child account was
            // created with the parent's StaffNo.
            int id = Tour(child, 0);
            using (var site = SiteClient.As(parent))
            {
                string page = site.Get("ShowPano.aspx?ID=" + id + "&Group=1&fs=a1&x=1");
                Assert.Contains("/userSource_GD/" + child.StaffNo + "/" + id + "/vtour/tour.xml?x=1", page);
                // No alert at all means the page rendered the viewer rather than any of its
                // refusals.
                Assert.DoesNotContain("alert('", page);
            }
        }

        [Fact]
        public void Floor_plan_method_returns_the_plan_of_a_shared_tour_or_null()
        {
            var owner = Account.Create(1);
            // Both tours are shared, and only withPlan gets a plan row with ifHuxing 1 in
            // imgInfoOfPanosProject.
            int withPlan = Tour(owner, 1), without = Tour(owner, 1);
            Db.Exec("insert into imgInfoOfPanosProject (projectID, staffNo, FileName, imgPath, ifHuxing) values (@p0, @p1, 'hx.jpg', 'uploadFile/huxing/hx.jpg', 1)", withPlan, owner.StaffNo);
            using (var site = new SiteClient())
            {
                // ShowTypeImg is called on both viewer pages; for a tour with a plan it is
                // expected to return that row's imgPath.
                Assert.Equal("uploadFile/huxing/hx.jpg", (string)site.PageMethod("ShowPano_GD.aspx", "ShowTypeImg", new { panoid = withPlan.ToString() }));
                // With no plan the expected answer is the text "null", not a null value.
                Assert.Equal("null", (string)site.PageMethod("ShowPano.aspx", "ShowTypeImg", new { panoid = without.ToString() }));
            }
        }

        [Fact]
        public void Viewer_refuses_missing_or_wrong_ids_foreign_tours_and_unfinished_tours()
        {
            var owner = Account.Create(1);
            var other = Account.Create(1);
            int hidden = Tour(owner, 0);
            int unfinished = Tour(owner, 1, "<krpano>[PREVIEW]</krpano>");
            using (var anonymous = new SiteClient())
            using (var stranger = SiteClient.As(other))
            {
                // The cases run in this order: no ID, an ID that is not a number, an ID with no
                // row, an unshared tour opened anonymously on ShowPano_GD (asked to sign in and
                // sent to LoginNew.aspx), an unshared tour opened by another account (answered
                // like a malformed ID), and a tour whose XML is still the placeholder.
                Assert.Contains("alert('无项目参数')", anonymous.Get("ShowPano.aspx"));
                Assert.Contains("alert('项目编号参数有误')", anonymous.Get("ShowPano.aspx?ID=abc"));
                Assert.Contains("alert('项目不存在')", anonymous.Get("ShowPano.aspx?ID=987654321"));
                Assert.Contains("alert('请先登录');window.location.replace('LoginNew.aspx')", anonymous.Get("ShowPano_GD.aspx?ID=" + hidden));
                Assert.Contains("alert('项目编号参数有误')", stranger.Get("ShowPano.aspx?ID=" + hidden));
                Assert.Contains("alert('正在全力创建全景')", anonymous.Get("ShowPano.aspx?ID=" + unfinished));
            }
        }

        [Fact]
        public void Panorama_picture_page_shows_the_named_image_or_asks_for_one()
        {
            using (var site = new SiteClient())
            {
                // The image name is expected under ../uploadFile/ in the viewer's panorama
                // setting.
                Assert.Contains("panorama: '../uploadFile/pano1.jpg'", site.Get("panoramaInfo.aspx?imgUrl=pano1.jpg"));
                Assert.Contains("alert('未传入全景图地址')", site.Get("panoramaInfo.aspx"));
            }
        }

        [Fact]
        public void WeChat_test_page_redirects_to_sign_in_and_stops_at_the_token_exchange()
        {
            using (var site = new SiteClient())
            {
                var first = site.Send(HttpMethod.Get, "newTest.aspx");
                // The status is read as 302 Found, so Send returns the redirect itself rather than
                // following it.
                Assert.Equal(HttpStatusCode.Found, first.StatusCode);
                Assert.StartsWith("https://open.weixin.qq.com/connect/oauth2/authorize?", first.Headers.Location.ToString());
                // WeChat cannot be reached: its stand-in answers "system error", which has no access_token,
                // so the page starts the sign-in again.
                var refused = site.Send(HttpMethod.Get, "newTest.aspx?code=abc");
                Assert.Equal(HttpStatusCode.Found, refused.StatusCode);
                Assert.StartsWith("https://open.weixin.qq.com/connect/oauth2/authorize?", refused.Headers.Location.ToString());
                // No test.jpg in the site root shows the page went no further than the failed
                // token exchange.
                Assert.False(File.Exists(Path.Combine(Db.SiteRoot, "test.jpg")));
            }
        }

        [Fact]
        public void Contact_page_opens()
        {
            using (var site = new SiteClient())
            {
                // Only checks that the page renders its contact heading.
                Assert.Contains("联系我们", site.Get("ConsForm/ContactUs.aspx"));
            }
        }
    }
}
