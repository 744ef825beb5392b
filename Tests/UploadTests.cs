/*
 * Integration tests for the upload handler fileupload.ashx and the pages around it: the material
 * library, panorama uploads into a group of a company or site project, and replacing a scene's
 * image. Each test seeds accounts and projects straight into the database and posts multipart
 * forms the way webuploader does. It then checks the handler's text answer, the stored rows and
 * the files under the site root, where an empty answer means the upload was taken. Slicing of an
 * accepted panorama runs in the background and ends at the krpano licence check, so
 * AssertStoppedAtLicence polls a shared log file for a line naming the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>The upload handler fileupload.ashx, the material library, panoramas into groups, scene replacement.</summary>
    public class UploadTests
    {
        /// <summary>
        /// Relative to the site root; the material library page's script is expected to post to
        /// this same path.
        /// </summary>
        const string Handler = "js/webuploader/fileupload.ashx";
        // A 16x8 JPEG and a 1x1 PNG, as a browser's file picker hands them over.
        static readonly byte[] Jpeg = Convert.FromBase64String("/9j/4AAQSkZJRgABAQAAAQABAAD/2wBDAAgGBgcGBQgHBwcJCQgKDBQNDAsLDBkSEw8UHRofHh0aHBwgJC4nICIsIxwcKDcpLDAxNDQ0Hyc5PTgyPC4zNDL/2wBDAQkJCQwLDBgNDRgyIRwhMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjL/wAARCAAIABADASIAAhEBAxEB/8QAHwAAAQUBAQEBAQEAAAAAAAAAAAECAwQFBgcICQoL/8QAtRAAAgEDAwIEAwUFBAQAAAF9AQIDAAQRBRIhMUEGE1FhByJxFDKBkaEII0KxwRVS0fAkM2JyggkKFhcYGRolJicoKSo0NTY3ODk6Q0RFRkdISUpTVFVWV1hZWmNkZWZnaGlqc3R1dnd4eXqDhIWGh4iJipKTlJWWl5iZmqKjpKWmp6ipqrKztLW2t7i5usLDxMXGx8jJytLT1NXW19jZ2uHi4+Tl5ufo6erx8vP09fb3+Pn6/8QAHwEAAwEBAQEBAQEBAQAAAAAAAAECAwQFBgcICQoL/8QAtREAAgECBAQDBAcFBAQAAQJ3AAECAxEEBSExBhJBUQdhcRMiMoEIFEKRobHBCSMzUvAVYnLRChYkNOEl8RcYGRomJygpKjU2Nzg5OkNERUZHSElKU1RVVldYWVpjZGVmZ2hpanN0dXZ3eHl6goOEhYaHiImKkpOUlZaXmJmaoqOkpaanqKmqsrO0tba3uLm6wsPExcbHyMnK0tPU1dbX2Nna4uPk5ebn6Onq8vP09fb3+Pn6/9oADAMBAAIRAxEAPwCrRRRXvngn/9k=");
        static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8DwHwAFBQIAX8jx0gAAAABJRU5ErkJggg==");
        // One silent MPEG-1 Layer III frame (128 kbit/s, 44.1 kHz).
        static readonly byte[] Mp3 = new byte[] { 0xFF, 0xFB, 0x90, 0x64 }.Concat(new byte[413]).ToArray();

        static string Upload(SiteClient site, string name, byte[] data, string type, params string[] fields)
        {
            // The file name also goes in a "name" field beside the file part. Extra fields come in
            // name/value pairs, so an odd count throws on fields[i + 1], and a later pair replaces
            // an earlier one with the same name.
            var form = new Dictionary<string, string> { { "name", name } };
            for (int i = 0; i < fields.Length; i += 2) form[fields[i]] = fields[i + 1];
            return site.PostFile(Handler, form, "file", name, data, type);
        }

        /// <summary>A project of the account (projectType 1: company panorama) with its groups.</summary>
        static int Project(Account owner, int type, params string[] groups)
        {
            // type goes into projectType as given; the tests pass 1 for a company project and 0
            // for a site.
            int id = Db.Insert("insert into MyConstructionSite (StaffNo, projectType, Title) values (@p0, @p1, '测试项目')", owner.StaffNo, type);
            // The ProjectPath prefix follows the type: userSource/ for 1 and userSource_GD/ for
            // any other value, then the account, the project ID and "/".
            Db.Exec("update MyConstructionSite set ProjectPath = @p0 where ID = @p1", (type == 1 ? "userSource/" : "userSource_GD/") + owner.StaffNo + "/" + id + "/", id);
            // Group values start at 1 in the given order, so the third name becomes group 3.
            for (int i = 0; i < groups.Length; i++)
                Db.Exec("insert into ConstructionSiteGroupInfo (ConstructionSiteID, value, GroupName) values (@p0, @p1, @p2)", id, i + 1, groups[i]);
            return id;
        }

        /// <summary>
        /// Takes object so a path read with Db.Scalar can be passed as is.
        /// </summary>
        static string SitePath(object relative) { return Path.Combine(Db.SiteRoot, relative.ToString()); }

        /// <summary>The background slicing of this file stopped at the krpano licence check.</summary>
        static void AssertStoppedAtLicence(string fileName)
        {
            // Polls up to 60 times, 250 ms apart (about 15 s), rereading the whole log each round.
            // It looks for one line that holds the file name, the registration-failure text and
            // the licence-key placeholder; the file name keeps lines from other uploads from
            // matching.
            string log = SitePath("App_Data/upload-background.log");
            for (int i = 0; i < 60; i++)
            {
                if (File.Exists(log) && File.ReadAllLines(log).Any(l => l.Contains(fileName) && l.Contains("krpano 注册失败") && l.Contains("YOUR_KRPANO_LICENSE_KEY")))
                    return;
                Thread.Sleep(250);
            }
            Assert.Fail("no licence-check line for " + fileName + " in " + log);
        }

        [Fact]
        public void Material_library_takes_a_png_and_an_mp3_as_a_browser_sends_them()
        {
            var user = Account.Create();
            using (var site = SiteClient.As(user))
            {
                // The page's script must point at the handler.
                Assert.Contains("'../js/webuploader/fileupload.ashx'", site.Get("UploadFile.aspx"));
                Assert.Equal("", Upload(site, "logo.png", Png, "image/png", "methodType", "SourceUpload"));
                Assert.Equal("", Upload(site, "song.mp3", Mp3, "audio/mpeg", "methodType", "SourceUpload"));
            }
            // The PNG lands as sourceType 0 and the mp3 as 1. Both rows carry the account's mobile
            // number and a path under uploadFile/source/{staff}/, and the file must exist there.
            foreach (var expected in new[] { new { Name = "logo.png", Type = 0 }, new { Name = "song.mp3", Type = 1 } })
            {
                string path = (string)Db.Scalar("select sourcePath from sourceLibrary where staffNo = @p0 and sourceName = @p1 and sourceType = @p2 and MobileTel = @p3", user.StaffNo, expected.Name, expected.Type, user.Mobile);
                Assert.StartsWith("uploadFile/source/" + user.StaffNo + "/", path);
                Assert.True(File.Exists(SitePath(path)), path);
            }
        }

        [Fact]
        public void Picture_library_lists_and_deletes_the_accounts_own_materials()
        {
            var user = Account.Create();
            var other = Account.Create();
            // Another account's row, used to check that listing and deletion stay with the owning
            // account.
            int othersId = Db.Insert("insert into sourceLibrary (staffNo, sourceName, sourcePath) values (@p0, 'others.png', 'uploadFile/source/x.png')", other.StaffNo);
            using (var site = SiteClient.As(user))
            {
                Assert.Equal("", Upload(site, "wall.png", Png, "image/png", "methodType", "SourceUpload"));
                Assert.Equal("", Upload(site, "song.mp3", Mp3, "audio/mpeg", "methodType", "SourceUpload"));
                // The fresh account's only sourceType 0 row is the PNG just uploaded.
                int id = Convert.ToInt32(Db.Scalar("select sourceID from sourceLibrary where staffNo = @p0 and sourceType = 0", user.StaffNo));
                string path = (string)Db.Scalar("select sourcePath from sourceLibrary where sourceID = @p0", id);
                string page = site.Get("pictureLibrary.aspx");
                Assert.Contains("src=\"" + path + "\"", page);
                Assert.Contains("data-role=\"" + id + "\"", page);
                Assert.Contains("src=\"images/sounds.png\"", page);   // the mp3's icon
                // The icon the page points at must be served.
                Assert.Equal(System.Net.HttpStatusCode.OK, site.Send(System.Net.Http.HttpMethod.Get, "images/sounds.png").StatusCode);
                Assert.DoesNotContain("others.png", page);

                // Deleting another account's row is refused with 账户与素材编号不匹配!, and the count after
                // the block shows the row is still there.
                Assert.Equal("账户与素材编号不匹配!", (string)site.PageMethod("pictureLibrary.aspx", "Source_delID", new { id = othersId.ToString() }));
                // Deleting an own row answers "1" and removes both the row and the file.
                Assert.Equal("1", (string)site.PageMethod("pictureLibrary.aspx", "Source_delID", new { id = id.ToString() }));
                Assert.Equal(0L, Db.Scalar("select count(*) from sourceLibrary where sourceID = @p0", id));
                Assert.False(File.Exists(SitePath(path)));
            }
            Assert.Equal(1L, Db.Scalar("select count(*) from sourceLibrary where sourceID = @p0", othersId));
            // This page's prompt reads 请先登陆!, not the 请先登录 of the handler and other pages.
            using (var anonymous = new SiteClient())
                Assert.Contains("请先登陆!", anonymous.Get("pictureLibrary.aspx"));
        }

        [Fact]
        public void Company_panorama_goes_into_the_chosen_group_and_slicing_stops_at_the_licence_check()
        {
            var user = Account.Create(1);
            int project = Project(user, 1, "公司前台", "办公区", "样板间");
            string tour = "userSource/" + user.StaffNo + "/" + project + "/vtour/tour.xml";
            Directory.CreateDirectory(Path.GetDirectoryName(SitePath(tour)));
            // A tour already in place with one scene, so the last check can show an upload leaves
            // it as it was.
            File.WriteAllText(SitePath(tour), "<krpano><scene name=\"scene_hall\" title=\"前台\" thumburl=\"panos/hall.tiles/thumb.jpg\"><image/></scene></krpano>");
            using (var site = SiteClient.As(user))
            {
                // Group=2 in the URL reaches the script as var group, and the project reaches it
                // as the hidden panoID.
                string page = site.Get("uploadFile_company.aspx?Group=2");
                Assert.Contains("<option value=\"2\">办公区</option>", page);
                Assert.Contains("id=\"panoID\" type=\"hidden\" value=\"" + project + "\"", page);
                Assert.Contains("var group = \"2\";", page);
                // Company uploads send Group, while site uploads send GroupGD.
                Assert.Equal("", Upload(site, "hall.jpg", Jpeg, "image/jpeg", "projectID", project.ToString(), "Group", "2"));
            }
            // The row's SceneTitle is the group name followed by 1, here 办公区1; the server picks
            // its FileName, so it is read back.
            string file = (string)Db.Scalar("select FileName from imgInfoOfPanosProject where projectID = @p0 and projectGroup = 2 and SceneTitle = '办公区1'", project);
            Assert.True(File.Exists(SitePath("userSource/" + user.StaffNo + "/" + project + "/" + file)));
            AssertStoppedAtLicence(file);
            // scene_hall is still in the tour after slicing stops.
            Assert.Contains("scene_hall", File.ReadAllText(SitePath(tour)));
        }

        [Fact]
        public void Site_panorama_goes_into_a_site_group()
        {
            var user = Account.Create(1);
            var other = Account.Create(1);
            int project = Project(user, 0, "客厅", "卧室", "厨房");
            int othersProject = Project(other, 0, "客厅");
            using (var site = SiteClient.As(user))
            {
                string page = site.Get("uploadFile_GD.aspx?ID=" + project + "&Group=3");
                Assert.Contains("<option selected=\"selected\" value=\"3\">厨房</option>", page);
                // The script copies the chosen group from #SourceGroup into GroupGD.
                Assert.Contains("data.GroupGD = $(\"#SourceGroup\").val();", page);
                // Another account's project is refused on the page.
                Assert.Contains("项目编号有误", site.Get("uploadFile_GD.aspx?ID=" + othersProject));
                Assert.Equal("", Upload(site, "kitchen.png", Png, "image/png", "projectID", project.ToString(), "GroupGD", "3"));
            }
            // 厨房1 is group 3's name plus 1, and the row carries the uploader's staffNo.
            string file = (string)Db.Scalar("select FileName from imgInfoOfPanosProject where projectID = @p0 and projectGroup = 3 and SceneTitle = '厨房1' and staffNo = @p1", project, user.StaffNo);
            Assert.True(File.Exists(SitePath("userSource_GD/" + user.StaffNo + "/" + project + "/" + file)));
            AssertStoppedAtLicence(file);
        }

        [Fact]
        public void Replacing_a_scene_keeps_its_row_and_swaps_its_file()
        {
            var user = Account.Create(1);
            var other = Account.Create(1);
            int project = Project(user, 1, "公司前台");
            string dir = "userSource/" + user.StaffNo + "/" + project + "/";
            // The scene to replace: old.jpg in group 1 of the user's project, titled 前台.
            int img = Db.Insert("insert into imgInfoOfPanosProject (projectID, staffNo, projectGroup, FileName, imgPath, SceneTitle) values (@p0, @p1, 1, 'old.jpg', @p2, '前台')", project, user.StaffNo, dir + "old.jpg");
            // A row in another account's project, for the refusal checks.
            int othersImg = Db.Insert("insert into imgInfoOfPanosProject (projectID, staffNo, projectGroup, FileName, imgPath) values (@p0, @p1, 1, 'x.jpg', 'userSource/x/x.jpg')", Project(other, 1), other.StaffNo);
            Directory.CreateDirectory(SitePath(dir + "vtour"));
            File.WriteAllBytes(SitePath(dir + "old.jpg"), Jpeg);
            File.WriteAllText(SitePath(dir + "vtour/tour.xml"), "<krpano><scene name=\"scene_old\" title=\"前台\" thumburl=\"panos/old.tiles/thumb.jpg\"><image/></scene></krpano>");
            using (var site = SiteClient.As(user))
            {
                string page = site.Get("ReplaceImg.aspx?ImgID=" + img);
                // The page hands the script the project folder as savePath.
                Assert.Contains("id=\"savePath\" value=\"" + dir + "\"", page);
                Assert.Contains("替换全景图片编号有误!", site.Get("ReplaceImg.aspx?ImgID=" + othersImg));
                // Replacing another account's row fails with 数据上传失败.
                Assert.Contains("数据上传失败", Upload(site, "new.jpg", Jpeg, "image/jpeg", "TP", "ReplaceImg", "savePath", dir, "imgID", othersImg.ToString()));
                // A savePath of ../ is refused with 保存路径非法.
                Assert.Contains("保存路径非法", Upload(site, "new.jpg", Jpeg, "image/jpeg", "TP", "ReplaceImg", "savePath", "../", "imgID", img.ToString()));
                Assert.Equal("", Upload(site, "new.jpg", Jpeg, "image/jpeg", "TP", "ReplaceImg", "savePath", dir, "imgID", img.ToString()));
            }
            // The row keeps its ID and title, while FileName changes and imgPath becomes savePath
            // plus the new name, matched in SQL with concat.
            string file = (string)Db.Scalar("select FileName from imgInfoOfPanosProject where ID = @p0 and SceneTitle = '前台' and imgPath = concat(@p1, FileName)", img, dir);
            Assert.NotEqual("old.jpg", file);
            Assert.True(File.Exists(SitePath(dir + file)));
            // The background line names the old file and the new file's full path.
            AssertStoppedAtLicence("QueuePanoReplace old=old.jpg file=" + SitePath(dir + file));
            // The old file is checked only after the log wait.
            Assert.False(File.Exists(SitePath(dir + "old.jpg")));
            // The tour file is left as written.
            Assert.Contains("scene_old", File.ReadAllText(SitePath(dir + "vtour/tour.xml")));
        }

        [Fact]
        public void Upload_handler_refuses_no_login_wrong_type_too_large_and_other_accounts_projects()
        {
            var user = Account.Create(1);
            var other = Account.Create(1);
            int project = Project(user, 0, "客厅");
            int othersProject = Project(other, 0, "客厅");
            // Without a session the handler answers 请先登录.
            using (var anonymous = new SiteClient())
                Assert.Contains("请先登录", Upload(anonymous, "a.png", Png, "image/png", "methodType", "SourceUpload"));
            using (var site = SiteClient.As(user))
            {
                // A text file is not an image. An mp3, which the library takes, is refused for a
                // project group.
                Assert.Contains("非图片格式", Upload(site, "notes.txt", new byte[] { 65 }, "text/plain", "methodType", "SourceUpload"));
                Assert.Contains("非图片格式", Upload(site, "song.mp3", Mp3, "audio/mpeg", "projectID", project.ToString(), "GroupGD", "1"));
                // 11 × 1048576 = 11,534,336 zero bytes is over 10 MiB, and the size refusal comes
                // back for both a library and a group upload.
                Assert.Contains("图片大于10M", Upload(site, "big.jpg", new byte[11 * 1048576], "image/jpeg", "methodType", "SourceUpload"));
                Assert.Contains("图片大于10M", Upload(site, "big.jpg", new byte[11 * 1048576], "image/jpeg", "projectID", project.ToString(), "GroupGD", "1"));
                // Another account's project is refused with 项目参数有误; with no projectID the answer
                // is 未获取项目参数.
                Assert.Contains("项目参数有误", Upload(site, "a.png", Png, "image/png", "projectID", othersProject.ToString(), "Group", "1"));
                Assert.Contains("未获取项目参数", Upload(site, "a.png", Png, "image/png", "Group", "1"));
                // No group: the handler answers nothing and saves nothing.
                Assert.Equal("", Upload(site, "a.png", Png, "image/png", "projectID", project.ToString()));
            }
            // None of the refused uploads leaves a row, and the site project's folder is either
            // absent or holds no files.
            Assert.Equal(0L, Db.Scalar("select count(*) from sourceLibrary where staffNo = @p0", user.StaffNo));
            Assert.Equal(0L, Db.Scalar("select count(*) from imgInfoOfPanosProject where projectID in (@p0, @p1)", project, othersProject));
            Assert.False(Directory.Exists(SitePath("userSource_GD/" + user.StaffNo + "/" + project)) && Directory.GetFiles(SitePath("userSource_GD/" + user.StaffNo + "/" + project)).Length > 0);
        }
    }
}
