/*
 * End-to-end tests for work-order pages: they seed accounts, orders, piping photos and panorama
 * sites through Db and the site folder, drive the pages with SiteClient, and assert on the
 * returned HTML, script and page-method strings. The static helpers build the same rows and files
 * the site itself writes, so later page calls find them. Each test then checks the database and
 * disk again to prove what was changed or left alone. Account.Create(1) supplies ordinary users
 * and Account.Create(3) the account that the admin pages accept.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>Pipe-diagram work orders (ConsForm): look-up by order number, viewers,
    /// carousels, piping photos, work orders, admin work orders.</summary>
    public class WorkOrderTests
    {
        /// <summary>
        /// Image bytes written for every seeded photo and sent in every upload, so files on disk
        /// and uploads carry the same content.
        /// </summary>
        static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8DwHwAFBQIAX8jx0gAAAABJRU5ErkJggg==");
        /// <summary>
        /// Shared by all tests in the class and only changed through Interlocked, so parallel calls
        /// to DocNo each get their own suffix.
        /// </summary>
        static int counter;

        /// <summary>
        /// Builds an order number from the last eight digits of the clock ticks plus a running
        /// counter. If the ticks end in 12345678 and the counter becomes 7, the result is
        /// "T123456787". The counter keeps two calls made within the same tick apart.
        /// </summary>
        static string DocNo() { return "T" + (DateTime.Now.Ticks % 100000000) + Interlocked.Increment(ref counter); }

        /// <summary>A work order of the account, as SGBD.aspx leaves it (photo folder userSource_GLT/{StaffNo}/{CID}/).</summary>
        static int Order(Account owner, string docNo)
        {
            // Db.Insert returns the new CID, which the project path on the next line needs, so the
            // row has to be inserted before the path can be written.
            int cid = Db.Insert("insert into zfbConsM (StaffNo, DocNo, Title, StaffName, YZName, YZTel, YZAddress, YZAddressD, SGName, SGTel, Memo) values (@p0, @p1, '王宅水路', '某经销商', '王五', '13800001111', '朝阳区', '幸福里1-101', '赵六', '13800002222', '厨房改管')", owner.StaffNo, docNo);
            // The folder is userSource_GLT/{StaffNo}/{CID}/ with a trailing slash. The work-order
            // test checks the page sets this exact shape, and Photo builds its file paths on it.
            Db.Exec("update zfbConsM set ProjectPath = @p0 where CID = @p1", "userSource_GLT/" + owner.StaffNo + "/" + cid + "/", cid);
            return cid;
        }

        /// <summary>A piping photo of the order in room group (GroupIndex 1..23), file and row.</summary>
        static string Photo(Account owner, int cid, int group)
        {
            // A new GUID in "N" form (32 hex digits, no dashes) gives each photo its own file
            // name, so several photos in one group never overwrite each other.
            string path = "userSource_GLT/" + owner.StaffNo + "/" + cid + "/" + Guid.NewGuid().ToString("N") + ".png";
            // The order folder may not exist yet, because Order only records the path in the row,
            // so it is created before the write.
            Directory.CreateDirectory(Path.GetDirectoryName(SitePath(path)));
            File.WriteAllBytes(SitePath(path), Png);
            // The row keeps the relative path and the bare file name. projectGroup is the room
            // number the pages turn into a label; a carousel link for group g carries Group=g-1,
            // so group 2 links with Group=1.
            Db.Exec("insert into imgInfoOfPiping (CID, staffno, imgpath, projectGroup, FileName) values (@p0, @p1, @p2, @p3, @p4)", cid, owner.StaffNo, path, group, Path.GetFileName(path));
            return path;
        }

        /// <summary>A panorama site with that order number and a tour.</summary>
        static string Panorama(Account owner, string docNo)
        {
            // The rolling-caption flag and text are set here so the viewer test can find the
            // caption markup in the page.
            int id = Db.Insert("insert into MyConstructionSite (StaffNo, Title, DocNo, IFRollingCaptions, RollingCaptionsText, HouseDescription) values (@p0, '李宅全景', @p1, 1, '欢迎参观李宅', '三室两厅')", owner.StaffNo, docNo);
            // The site's folder holds its ID, so the path is written by a second statement once
            // the insert has returned that ID.
            string path = "userSource/" + owner.StaffNo + "/" + id + "/";
            Db.Exec("update MyConstructionSite set ProjectPath = @p0 where ID = @p1", path, id);
            Directory.CreateDirectory(SitePath(path + "vtour"));
            // A minimal krpano tour with one scene. The viewer is expected to point at this file's
            // site-relative URL.
            File.WriteAllText(SitePath(path + "vtour/tour.xml"), "<krpano><scene name=\"scene_a\" title=\"客厅\"/></krpano>");
            return path;
        }

        /// <summary>
        /// Stored paths start without a slash. A rooted second argument would make Path.Combine
        /// drop Db.SiteRoot, so that form matters for every file check here.
        /// </summary>
        static string SitePath(string relative) { return Path.Combine(Db.SiteRoot, relative); }

        /// <summary>The look-up as ConsForm/Login.aspx's script makes it (the browser is on that page first).</summary>
        static string Lookup(SiteClient site, string docNo)
        {
            // Loads the login page first, as a browser would, and checks that its script calls the
            // page method, so the call below matches what the page itself sends.
            Assert.Contains("login.aspx/getShowSource", site.Get("ConsForm/Login.aspx"));
            // Returns "1" for a panorama-site number and "2" for a piping order. Unknown numbers
            // return the error text the refusal test expects.
            return (string)site.PageMethod("ConsForm/login.aspx", "getShowSource", new { DocNo = docNo });
        }

        /// <summary>
        /// Field values for a postback of the order entry and edit pages. Including the button's
        /// name and value makes WebForms raise that button's click handler.
        /// </summary>
        static Dictionary<string, string> Form(string docNo, string title)
        {
            return new Dictionary<string, string> {
                { "Title", title }, { "txtDocNo", docNo }, { "txtName", "王五" }, { "txtTel", "13800001111" }, { "txtAddress", "朝阳区" },
                { "txtAddressDetail", "幸福里1-101" }, { "txtJXS", "某经销商" }, { "txtSGName", "赵六" }, { "txtSGTel", "13800002222" },
                { "txtMemo", "厨房 & <卫生间>" }, { "btnSaveAdd", "保存信息" } };
        }

        [Fact]
        public void Order_numbers_open_the_panorama_and_the_piping_viewers_each_with_its_own_data()
        {
            var owner = Account.Create(1);
            string pano = DocNo(), piping = DocNo();
            string path = Panorama(owner, pano);
            int cid = Order(owner, piping);
            // Group 2 is chosen so the test can check both its room label and the zero-based
            // Group=1 carousel link.
            string photo = Photo(owner, cid, 2);
            using (var site = new SiteClient())
            {
                Assert.Equal("1", Lookup(site, pano));
                Assert.Equal("2", Lookup(site, piping));
                string viewer = site.Get("ConsForm/ShowSource.aspx?DocNo=" + pano);
                // The viewer page embeds the tour URL with a leading slash before the site folder,
                // followed by vtour/tour.xml.
                Assert.Contains("xml: \"/" + path + "vtour/tour.xml\"", viewer);
                Assert.Contains("欢迎参观李宅</marquee>", viewer);
                Assert.Contains("og:title\" content=\"李宅全景\"", viewer);
                // both viewers reopened from the session show their own order
                Assert.Contains("/" + path + "vtour/tour.xml", site.Get("ConsForm/ShowSource.aspx"));
                string photos = site.Get("ConsForm/ShowSourceP.aspx");
                Assert.Contains(">主卫</span><img src='../" + photo + "'", photos);
                // Index=0 selects the first photo in that group.
                Assert.Contains("carousel.aspx?Group=1&Index=0", photos);
                Assert.Contains("<div id=\"PicList\" carousel-item=\"\"><div><img src='../" + photo + "' />", site.Get("ConsForm/carousel.aspx?Group=1&Index=0"));
            }
        }

        [Fact]
        public void Order_look_up_refuses_unknown_numbers_and_a_viewer_without_an_order()
        {
            var owner = Account.Create(1);
            string noTour = DocNo(), piping = DocNo();
            // The row gets a project path whose folder has no tour.xml, so the viewer reports that
            // the panorama has not been uploaded.
            Db.Exec("insert into MyConstructionSite (StaffNo, Title, DocNo, ProjectPath) values (@p0, '未上传', @p1, 'userSource/0/0/')", owner.StaffNo, noTour);
            Order(owner, piping);
            using (var site = new SiteClient())
            {
                // The NOSUCH prefix keeps the number from ever matching one made by DocNo, which
                // always starts with "T".
                Assert.Equal("工单号无效", Lookup(site, "NOSUCH" + DocNo()));
                Assert.Contains("alert('工单号无效')", site.Get("ConsForm/ShowSource.aspx?DocNo=NOSUCH"));
                Assert.Contains("alert('工单号无效')", site.Get("ConsForm/ShowSourceP.aspx?DocNo=NOSUCH"));
                Assert.Contains("alert('请先输入工单号')", site.Get("ConsForm/ShowSource.aspx"));
                Assert.Contains("alert('请先输入工单号')", site.Get("ConsForm/ShowSourceP.aspx"));
                Assert.Contains("alert('该工单尚未上传全景')", site.Get("ConsForm/ShowSource.aspx?DocNo=" + noTour));
                // A piping number given to the panorama viewer is sent on to the piping viewer,
                // and the test checks the redirect target rather than the page it leads to.
                Assert.Equal("/ConsForm/ShowSourceP.aspx?DocNo=" + piping, site.Send(System.Net.Http.HttpMethod.Get, "ConsForm/ShowSource.aspx?DocNo=" + piping).Headers.Location.ToString());
            }
        }

        [Fact]
        public void Owner_sees_the_photos_of_an_order_by_room_and_opens_the_carousel_at_the_photo()
        {
            var owner = Account.Create(1);
            int cid = Order(owner, DocNo());
            string first = Photo(owner, cid, 1), second = Photo(owner, cid, 1), last = Photo(owner, cid, 23);
            using (var site = SiteClient.As(owner))
            {
                string page = site.Get("ConsForm/ShowP.aspx?ID=" + cid + "&fs=1&x=1");
                Assert.Contains(">厨房</span><img src='../" + first + "'", page);
                // The second photo of group 1 opens the carousel with Group=0 and Index=1, the
                // zero-based group and position in upload order.
                Assert.Contains("CarouselSelf.aspx?CID=" + cid + "&Group=0&Index=1", page);
                Assert.Contains(">四楼客厅</span><img src='../" + last + "'", page);
                string carousel = site.Get("ConsForm/CarouselSelf.aspx?CID=" + cid + "&Group=0&Index=1");
                Assert.Contains("<img src='../" + first + "' /></div><div><img src='../" + second + "' />", carousel);
                // The carousel script starts at the index from the query string.
                Assert.Contains(",index: 1", carousel);
                // An index that does not parse as a number gets an alert instead of a carousel.
                Assert.Contains("alert('未获取该图片信息！')", site.Get("ConsForm/CarouselSelf.aspx?CID=" + cid + "&Group=0&Index=x"));
            }
            using (var other = SiteClient.As(Account.Create(1)))
                Assert.Contains("<div id=\"ShowSource\">0</div>", other.Get("ConsForm/ShowP.aspx?ID=" + cid));
            using (var site = new SiteClient())
                Assert.Contains("alert('请先登录查看!')", site.Get("ConsForm/ShowP.aspx?ID=" + cid));
        }

        [Fact]
        public void Piping_diagram_lists_the_rooms_uploads_a_photo_and_deletes_it()
        {
            var owner = Account.Create(1);
            int cid = Order(owner, DocNo());
            using (var site = SiteClient.As(owner))
            {
                // Group 23 from the query string comes back preselected in the room dropdown.
                Assert.Contains("<option selected=\"selected\" value=\"23\">四楼客厅</option>", site.Get("ConsForm/uploadFile_Piping.aspx?ID=" + cid + "&Group=23"));
                // TP "pp" with projectID and groupGD are the fields the upload handler reads for a
                // piping photo; groupGD becomes projectGroup.
                var fields = new Dictionary<string, string> { { "TP", "pp" }, { "projectID", cid.ToString() }, { "groupGD", "23" } };
                // A successful upload returns an empty body.
                Assert.Equal("", site.PostFile("js/webuploader/fileupload.ashx", fields, "file", "a.png", Png, "image/png"));
                string path = (string)Db.Scalar("select imgpath from imgInfoOfPiping where CID = @p0 and projectGroup = 23", cid);
                Assert.StartsWith("userSource_GLT/" + owner.StaffNo + "/" + cid + "/", path);
                Assert.True(File.Exists(SitePath(path)));

                Assert.Contains("<option selected=\"selected\" value=\"23\">四楼客厅</option>", site.Get("ConsForm/PipingDiagram.aspx?ID=" + cid + "&Group=23"));
                // The page method returns HTML for all rooms, with links for empty groups such as
                // group 1, not only filled ones.
                string groups = (string)site.PageMethod("ConsForm/PipingDiagram.aspx", "ShowGroupSource", new { CID = cid.ToString() });
                Assert.Contains("id='Group23'", groups);
                Assert.Contains("src='../" + path + "'", groups);
                Assert.Contains("uploadFile_Piping.aspx?ID=" + cid + "&Group=1", groups);
                string id = Db.Scalar("select id from imgInfoOfPiping where CID = @p0", cid).ToString();
                Assert.Contains("removeP('" + id + "')", groups);
                // RemoveP returns "1" after deleting, and both the file and the row must be gone.
                Assert.Equal("1", (string)site.PageMethod("ConsForm/PipingDiagram.aspx", "RemoveP", new { id }));
                Assert.False(File.Exists(SitePath(path)));
                Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from imgInfoOfPiping where CID = @p0", cid)));
            }
        }

        [Fact]
        public void Piping_pages_refuse_another_accounts_order_and_no_session()
        {
            var owner = Account.Create(1);
            int cid = Order(owner, DocNo());
            string photo = Photo(owner, cid, 1);
            string id = Db.Scalar("select id from imgInfoOfPiping where CID = @p0", cid).ToString();
            using (var other = SiteClient.As(Account.Create(1)))
            {
                Assert.Contains("alert('施工报单编号有误！')", other.Get("ConsForm/PipingDiagram.aspx?ID=" + cid));
                Assert.Contains("alert('施工报单编号有误！')", other.Get("ConsForm/uploadFile_Piping.aspx?ID=" + cid));
                // ShowGroupSource returns "0" instead of HTML for an order the caller does not
                // own.
                Assert.Equal("0", (string)other.PageMethod("ConsForm/PipingDiagram.aspx", "ShowGroupSource", new { CID = cid.ToString() }));
                Assert.Equal("不具备删除此素材权限!", (string)other.PageMethod("ConsForm/PipingDiagram.aspx", "RemoveP", new { id }));
                var upload = new Dictionary<string, string> { { "TP", "pp" }, { "projectID", cid.ToString() }, { "groupGD", "1" } };
                // The handler refuses the project ID of another account's order, so no file is
                // written into that order's folder.
                Assert.Contains("项目参数有误", other.PostFile("js/webuploader/fileupload.ashx", upload, "file", "a.png", Png, "image/png"));
            }
            using (var site = new SiteClient())
            {
                Assert.Contains("alert('请先登录查看!')", site.Get("ConsForm/PipingDiagram.aspx?ID=" + cid));
                Assert.Contains("alert('请先登录')", site.Get("ConsForm/uploadFile_Piping.aspx?ID=" + cid));
                var fields = new Dictionary<string, string> { { "TP", "pp" }, { "projectID", cid.ToString() }, { "groupGD", "1" } };
                Assert.Contains("请先登录", site.PostFile("js/webuploader/fileupload.ashx", fields, "file", "a.png", Png, "image/png"));
            }
            // Proves neither the foreign RemoveP call nor the refused uploads touched the existing
            // photo.
            Assert.True(File.Exists(SitePath(photo)));
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from imgInfoOfPiping where CID = @p0", cid)));
        }

        [Fact]
        public void User_creates_edits_lists_searches_and_reads_a_work_order()
        {
            var owner = Account.Create(1);
            string docNo = DocNo();
            using (var site = SiteClient.As(owner))
            {
                // Saving a new order alerts and replaces the location with the list page.
                Assert.Contains("alert('保存成功');window.location.replace('SGBDList.aspx')", site.PostBack("ConsForm/SGBD.aspx", Form(docNo, "王宅水路")));
                int cid = Convert.ToInt32(Db.Scalar("select CID from zfbConsM where DocNo = @p0", docNo));
                Assert.Equal("userSource_GLT/" + owner.StaffNo + "/" + cid + "/", Db.Scalar("select ProjectPath from zfbConsM where CID = @p0", cid));
                Assert.Equal("厨房 & <卫生间>", Db.Scalar("select Memo from zfbConsM where CID = @p0", cid));
                var edit = Form(docNo, "王宅水路");
                edit["txtMemo"] = "厨房";
                // Posting with CID in the query edits the existing row instead of inserting a
                // second one with the same number.
                Assert.Contains("alert('保存成功')", site.PostBack("ConsForm/SGBD.aspx?CID=" + cid, edit));
                Assert.Equal("厨房", Db.Scalar("select Memo from zfbConsM where CID = @p0", cid));

                Assert.Contains("value=\"王宅水路\"", site.Get("ConsForm/SGBDDetails.aspx?ID=" + cid));
                Assert.Contains("alert('修改成功')", site.PostBack("ConsForm/SGBDDetails.aspx?ID=" + cid, Form(docNo, "王宅水路改")));
                Assert.Equal("王宅水路改", Db.Scalar("select Title from zfbConsM where CID = @p0", cid));

                Assert.Contains("value=\"" + owner.StaffNo + "\"", site.Get("ConsForm/SGBDList.aspx"));
                // The list handler is chosen by procName; SGBDList_Pagelogin returns the caller's
                // orders with layui-style count and data fields, and its keys start with lowercase
                // "cid".
                string list = site.PostForm("MyConstructionSiteSave.ashx?procName=SGBDList_Pagelogin", new Dictionary<string, string> {
                    { "procName", "SGBDList_Pagelogin" }, { "strNo", owner.StaffNo.ToString() }, { "page", "1" }, { "limit", "6" } });
                Assert.Contains("\"count\":\"1\"", list);
                Assert.Contains("\"cid\":" + cid + ",\"Title\":\"王宅水路改\",\"DocNo\":\"" + docNo + "\"", list);
                var search = new Dictionary<string, string> { { "procName", "SGBDList_Page" }, { "strNo", owner.StaffNo.ToString() }, { "page", "1" }, { "limit", "6" },
                    { "test1", DateTime.Today.ToString("yyyy-MM-dd") }, { "test2", DateTime.Today.ToString("yyyy-MM-dd") }, { "Title", docNo } };
                Assert.Contains("\"CID\":" + cid, site.PostForm("MyConstructionSiteSave.ashx?procName=SGBDList_Page", search));
                search["Title"] = "没有这个";
                // A search text that matches nothing gives count "0" and an empty data array.
                Assert.Contains("\"count\":\"0\",\"data\":[]", site.PostForm("MyConstructionSiteSave.ashx?procName=SGBDList_Page", search));

                // The photo is added after creation so the read page and the later delete both
                // have a file to show and remove.
                string photo = Photo(owner, cid, 1);
                string read = site.Get("ConsForm/SGBDRead.aspx?CID=" + cid);
                Assert.Contains("<span id=\"lblName\" data-key=\"true\" class=\"\">王五</span>", read);
                Assert.Contains("<span id=\"lblDocNo\" data-key=\"true\" class=\"\">" + docNo + "</span>", read);
                Assert.Contains("<span id=\"lblSGTel\" class=\"\">13800002222</span>", read);
                Assert.Contains("<img src=\"../" + photo + "\"", read);
                Assert.Contains("\"/ConsForm/SGBDList.aspx\"", site.PostBack("ConsForm/SGBDRead.aspx?CID=" + cid, new Dictionary<string, string> { { "btnExit", "退出" } }));
                Assert.Contains("\"/ConsForm/SGBDDetails.aspx?ID=" + cid + "\"", site.PostBack("ConsForm/SGBDRead.aspx?CID=" + cid, new Dictionary<string, string> { { "btnEdit", "编辑" } }));
                // Delete returns to the list, removing the row and the photo file it owned.
                Assert.Contains("\"/ConsForm/SGBDList.aspx\"", site.PostBack("ConsForm/SGBDRead.aspx?CID=" + cid, new Dictionary<string, string> { { "btnDel", "删除" } }));
                Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from zfbConsM where CID = @p0", cid)));
                Assert.False(File.Exists(SitePath(photo)));
            }
        }

        [Fact]
        public void Work_order_entry_refuses_a_taken_number_another_accounts_order_and_no_session()
        {
            var owner = Account.Create(1);
            string docNo = DocNo();
            int cid = Order(owner, docNo);
            using (var site = SiteClient.As(owner))
                Assert.Contains("alert('工单号已存在！')", site.PostBack("ConsForm/SGBD.aspx", Form(docNo, "重复")));
            using (var other = SiteClient.As(Account.Create(1)))
            {
                Assert.Contains("alert('工单号不匹配！')", other.Get("ConsForm/SGBDDetails.aspx?ID=" + cid));
                // The refusal page must not leak the order's fields, such as the staff name seeded
                // by Order.
                Assert.DoesNotContain("某经销商", other.Get("ConsForm/SGBDDetails.aspx?ID=" + cid));
            }
            using (var site = new SiteClient())
            {
                Assert.Contains("alert('请先登录')", site.PostBack("ConsForm/SGBD.aspx", Form(DocNo(), "无登录")));
                Assert.Contains("alert('请先登录查看！')", site.Get("ConsForm/SGBDList.aspx"));
                Assert.DoesNotContain("某经销商", site.Get("ConsForm/SGBDDetails.aspx?ID=" + cid));
            }
            // Exactly one row per order number after the duplicate attempt.
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from zfbConsM where DocNo = @p0", docNo)));
        }

        [Fact]
        public void User_deletes_one_and_several_orders_with_their_photos_but_not_another_accounts()
        {
            var owner = Account.Create(1);
            int one = Order(owner, DocNo()), two = Order(owner, DocNo()), three = Order(owner, DocNo());
            string photo = Photo(owner, one, 1), photo3 = Photo(owner, three, 5);
            using (var other = SiteClient.As(Account.Create(1)))
            {
                // A stranger's batch delete returns "0", the count of orders removed, while the
                // single delete returns a mismatch message.
                Assert.Equal("0", (string)other.PageMethod("ConsForm/SGBDList.aspx", "SGBD_delIDs", new { ids = one + "," + two }));
                Assert.Equal("账户与素材编号不匹配!", (string)other.PageMethod("ConsForm/SGBDList.aspx", "SGBD_delID", new { id = one.ToString() }));
            }
            Assert.True(File.Exists(SitePath(photo)));
            using (var site = SiteClient.As(owner))
            {
                Assert.Equal("1", (string)site.PageMethod("ConsForm/SGBDList.aspx", "SGBD_delID", new { id = one.ToString() }));
                Assert.False(File.Exists(SitePath(photo)));
                // The batch delete takes a comma-separated CID list and returns how many orders it
                // removed.
                Assert.Equal("2", (string)site.PageMethod("ConsForm/SGBDList.aspx", "SGBD_delIDs", new { ids = two + "," + three }));
                Assert.False(File.Exists(SitePath(photo3)));
            }
            // No order and no photo row remain for the account, so the photo rows of orders one
            // and three went with them.
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from zfbConsM where StaffNo = @p0", owner.StaffNo)));
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from imgInfoOfPiping where staffno = @p0", owner.StaffNo)));
        }

        [Fact]
        public void Admin_lists_the_work_orders_and_deletes_one_with_its_folder()
        {
            var owner = Account.Create(1);
            string docNo = DocNo();
            int cid = Order(owner, docNo);
            string photo = Photo(owner, cid, 3);
            using (var admin = SiteClient.As(Account.Create(3)))
            {
                Assert.Contains("ProjectControlP.aspx/SGBDList", admin.Get("Manager/ProjectControlP.aspx"));
                // SGBDList takes no arguments, so null is sent as the page method's parameters.
                string list = (string)admin.PageMethod("Manager/ProjectControlP.aspx", "SGBDList", null);
                Assert.Contains("{\"CID\":" + cid + ",\"DocNo\":\"" + docNo + "\"", list);
                Assert.Contains("\"MobileTel\":\"" + owner.Mobile + "\"", list);
                Assert.Contains("ProjectPDetail.aspx/DelProject", admin.Get("Manager/ProjectPDetail.aspx?ID=" + cid));
                Assert.Equal("1", (string)admin.PageMethod("Manager/ProjectPDetail.aspx", "DelProject", new { id = cid.ToString() }));
                // A second delete of the same CID reports that the order no longer exists instead
                // of returning "1".
                Assert.Equal("工单不存在!", (string)admin.PageMethod("Manager/ProjectPDetail.aspx", "DelProject", new { id = cid.ToString() }));
            }
            // The whole order folder, not just the photo file, is removed with the order.
            Assert.False(Directory.Exists(Path.GetDirectoryName(SitePath(photo))));
            Assert.Null(Db.Scalar("select CID from zfbConsM where CID = @p0", cid));
        }

        [Fact]
        public void Admin_work_orders_refuse_a_user_and_no_session()
        {
            var owner = Account.Create(1);
            int cid = Order(owner, DocNo());
            using (var user = SiteClient.As(owner))
            {
                // A user gets an empty JSON array rather than an error.
                Assert.Equal("[]", (string)user.PageMethod("Manager/ProjectControlP.aspx", "SGBDList", null));
                Assert.Equal("无后台操作权限!", (string)user.PageMethod("Manager/ProjectPDetail.aspx", "DelProject", new { id = cid.ToString() }));
            }
            using (var site = new SiteClient())
            {
                Assert.Contains("alert('无后台操作权限!')", site.Get("Manager/ProjectControlP.aspx"));
                Assert.Contains("alert('无后台操作权限!')", site.Get("Manager/ProjectPDetail.aspx?ID=" + cid));
                Assert.Equal("无后台操作权限!", (string)site.PageMethod("Manager/ProjectPDetail.aspx", "DelProject", new { id = cid.ToString() }));
            }
            Assert.NotNull(Db.Scalar("select CID from zfbConsM where CID = @p0", cid));
        }
    }
}
