/*
 * Runs the file-storage jobs with the site keeping files in an object store, a folder beside the
 * site root named by the Oss:Bucket setting. Tests arrange and inspect objects there as plain
 * files through Put, Store and Keys. Uploads go through the same handler the browser uses; the
 * tests then check the store, the work copy under App_Data/oss-work, the database rows and what
 * the pages serve back. WithSetting edits web.config for one test and waits for the site to
 * restart with it, relying on its finally block to put the file back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The jobs that store and serve files, with the site in OSS mode (OSS=1 bash
    /// scripts/test.sh) against the object store stand-in (stubs/OssStore). The tests arrange objects
    /// by writing them into the store's folder, as they arrange rows with Db.
    /// </summary>
    [Trait("mode", "oss")]
    public class OssTests
    {
        /// <summary>
        /// Fixed byte arrays used as upload and object contents; the tests only ever compare them
        /// byte for byte.
        /// </summary>
        static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8DwHwAFBQIAX8jx0gAAAABJRU5ErkJggg==");
        static readonly byte[] Jpeg = { 0xFF, 0xD8, 0xFF, 0xE0, 0, 0x10, 0x4A, 0x46, 0x49, 0x46, 0, 1, 0xFF, 0xD9 };
        /// <summary>
        /// Mp3 is 4 + 413 = 417 bytes: the four listed bytes followed by zeros.
        /// </summary>
        static readonly byte[] Mp3 = new byte[] { 0xFF, 0xFB, 0x90, 0x64 }.Concat(new byte[413]).ToArray();
        /// <summary>
        /// Every add element is read once, when the class initialises, so a value changed later by
        /// WithSetting is not seen through Setting.
        /// </summary>
        static readonly XElement[] Settings = XDocument.Load(Path.Combine(Db.SiteRoot, "web.config")).Descendants("add").ToArray();

        /// <summary>
        /// First throws if no element has the key; a missing value attribute comes back as null
        /// through the string cast.
        /// </summary>
        static string Setting(string key) { return (string)Settings.First(e => (string)e.Attribute("key") == key).Attribute("value"); }
        static string Cdn { get { return Setting("Oss:CdnBaseUrl"); } }
        /// <summary>
        /// The bucket folder sits inside an oss folder next to the site root, and each key segment
        /// becomes a path segment.
        /// </summary>
        static string Store(string key) { return Path.Combine(Db.SiteRoot, "..", "oss", Setting("Oss:Bucket"), key); }
        /// <summary>
        /// The site's local work copy of the same key, which jobs edit before sending it back to
        /// the store.
        /// </summary>
        static string Work(string key) { return Path.Combine(Db.SiteRoot, "App_Data", "oss-work", key); }
        static byte[] Bytes(string s) { return Encoding.UTF8.GetBytes(s); }
        /// <summary>
        /// Ten hex digits of a new Guid, so keys from earlier runs do not clash.
        /// </summary>
        static string Unique() { return Guid.NewGuid().ToString("N").Substring(0, 10); }

        static void Put(string key, byte[] data)
        {
            // Creates the key's parent folders first, because WriteAllBytes fails when the folder
            // is missing.
            Directory.CreateDirectory(Path.GetDirectoryName(Store(key)));
            File.WriteAllBytes(Store(key), data);
        }

        static string[] Keys(string prefix)
        {
            string dir = Store(prefix);
            // Returns keys relative to the prefix, sorted and with any leading '/' trimmed, so
            // they compare against plain lists; a prefix with no folder gives an empty array
            // instead of throwing.
            return Directory.Exists(dir) ? Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Select(f => f.Substring(dir.Length).TrimStart('/')).OrderBy(k => k).ToArray() : new string[0];
        }

        static byte[] Https(string url)
        {
            // Blocks on Result, so a failed request surfaces as an AggregateException and fails
            // the test.
            using (var http = new HttpClient()) return http.GetByteArrayAsync(url).Result;
        }

        static string TourXml(params string[] scenes)
        {
            // One scene per name, named scene_<name> with tiles under panos/<name>.tiles;
            // TourXml("a", "b") gives scene_a and scene_b, which the scene-delete test expects to
            // shrink to scene_b.
            return "<krpano><skin_settings />" + string.Concat(scenes.Select(s => "<scene name=\"scene_" + s + "\" title=\"" + s + "\" panos_type=\"group1\"><image><cube url=\"panos/" + s + ".tiles/pano_%s.jpg\" /></image></scene>")) + "</krpano>";
        }

        static int Project(Account owner, int type, out string folder)
        {
            // Type 1 goes under userSource/, any other type under userSource_GD/, then staff
            // number and new row ID: staff 7, type 0, ID 42 gives userSource_GD/7/42/. The path is
            // written after the insert because it needs the new ID, and a group row with value 1
            // is added, the group later uploads name.
            int id = Db.Insert("insert into MyConstructionSite (StaffNo, projectType, Title, IFshare, IFHuxing) values (@p0, @p1, 'OSS项目', 1, 1)", owner.StaffNo, type);
            folder = (type == 1 ? "userSource/" : "userSource_GD/") + owner.StaffNo + "/" + id + "/";
            Db.Exec("update MyConstructionSite set ProjectPath = @p0 where ID = @p1", folder, id);
            Db.Exec("insert into ConstructionSiteGroupInfo (ConstructionSiteID, value, GroupName) values (@p0, 1, '前台')", id);
            return id;
        }

        static string Upload(SiteClient site, string name, byte[] data, string type, params string[] fields)
        {
            var form = new Dictionary<string, string> { { "name", name } };
            // Extra fields come as name/value pairs, fields[0] named with fields[1] and so on; an
            // odd count throws on the last index.
            for (int i = 0; i < fields.Length; i += 2) form[fields[i]] = fields[i + 1];
            return site.PostFile("js/webuploader/fileupload.ashx", form, "file", name, data, type);
        }

        /// <summary>
        /// Runs a job with one setting of the laid-out web.config changed (the site restarts for it,
        /// seen when a probe object answers probeStatus), then puts the file back.
        /// </summary>
        static void WithSetting(string key, string value, HttpStatusCode probeStatus, Action job)
        {
            // The probe key is new for each call, and the untouched config text is kept so the
            // finally block can restore it exactly.
            string probe = "uploadFile/probe/" + Unique() + ".png", config = Path.Combine(Db.SiteRoot, "web.config"), original = File.ReadAllText(config);
            Put(probe, Png);
            // Replaces the value in place; the pattern needs the key attribute written just before
            // value in the add element.
            File.WriteAllText(config, Regex.Replace(original, "key=\"" + key + "\" value=\"[^\"]*\"", "key=\"" + key + "\" value=\"" + value + "\""));
            // The probe answers probeStatus only once the site runs with the new setting, Found
            // with the CDN redirect on or NotFound when the store is unusable; the finally
            // restores the file and waits for OK so later tests meet the usual site.
            try { WaitFor(probe, probeStatus); job(); }
            finally { File.WriteAllText(config, original); WaitFor(probe, HttpStatusCode.OK); }
        }

        static void WaitFor(string path, HttpStatusCode status)
        {
            // A request that reaches the site while it restarts can hang: each try waits 5 s at most.
            using (var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { Timeout = TimeSpan.FromSeconds(5) })
                for (int i = 0; ; i++)
                {
                    // Redirects are not followed, so a 302 is seen as Found rather than as the
                    // target's status.
                    try { if (http.GetAsync(SiteClient.BaseUrl + path).Result.StatusCode == status) return; }
                    catch (AggregateException) { }
                    // Gives up after 121 tries, about 30 s of sleeps plus up to 5 s for each
                    // hanging request.
                    Assert.True(i < 120, path + " never answered " + status);
                    Thread.Sleep(250);
                }
        }

        [Fact]
        public void Material_and_panorama_land_in_the_store_and_a_tour_edit_syncs_the_work_copy_back()
        {
            var user = Account.Create(1);
            string folder, track = Unique() + ".mp3";
            int project = Project(user, 1, out folder);
            // The tour, a skin with only a VR button and the track exist only in the store, so the
            // music save must fetch them from there.
            Put(folder + "vtour/tour.xml", Bytes(TourXml("a")));
            Put(folder + "vtour/skin/vtourskin.xml", Bytes("<krpano><layer name=\"skin_control_bar_buttons\"><layer name=\"skin_btn_vr\" /></layer></krpano>"));
            Put("panoBGM/" + track, Mp3);
            // The panoBGM row names the track by file name; SaveBGM is given both its ID and that
            // name.
            int bgm = Db.Insert("insert into panoBGM (BgmName) values (@p0)", track);
            using (var site = SiteClient.As(user))
            {
                // methodType SourceUpload sends the file to the material library; an empty answer
                // means it was accepted.
                Assert.Equal("", Upload(site, "wall.png", Png, "image/png", "methodType", "SourceUpload"));
                // Music: tour, skin and track come from the store into the work copy, which CommitProject
                // (SyncDirectoryToOss) sends back.
                Assert.Equal("1", (string)site.PageMethod("PanoBGM.aspx", "SaveBGM", new { panoID = project.ToString(), BgmID = bgm.ToString(), state = "1", bgm = track }));
                // Passing projectID and Group posts a panorama into that project and group
                // instead.
                Assert.Equal("", Upload(site, "hall.jpg", Jpeg, "image/jpeg", "projectID", project.ToString(), "Group", "1"));
            }
            // The material row's sourcePath is the object key: the object holds the posted bytes
            // and a work copy stays on disk.
            string material = (string)Db.Scalar("select sourcePath from sourceLibrary where staffNo = @p0", user.StaffNo);
            Assert.Equal(Png, File.ReadAllBytes(Store(material)));
            Assert.True(File.Exists(Work(material)));
            // The track lands as vtour/bgm.mp3 in the project, and the tour and skin come back
            // with sound markup added.
            Assert.Equal(Mp3, File.ReadAllBytes(Store(folder + "vtour/bgm.mp3")));
            Assert.Contains("bgsnd_action", File.ReadAllText(Store(folder + "vtour/tour.xml")));
            Assert.Contains("skin_btn_sound", File.ReadAllText(Store(folder + "vtour/skin/vtourskin.xml")));

            string pano = (string)Db.Scalar("select imgPath from imgInfoOfPanosProject where projectID = @p0", project);
            Assert.StartsWith(folder, pano);
            Assert.Equal(Jpeg, File.ReadAllBytes(Store(pano)));
            // The slicing in the background starts from the work copy and stops at the krpano licence
            // check, before its own SyncDirectoryToOss.
            string log = Path.Combine(Db.SiteRoot, "App_Data", "upload-background.log");
            // Polls the background log up to 61 times, about 15 s, for one line naming the
            // panorama's work path together with the licence failure text.
            for (int i = 0; !(File.Exists(log) && File.ReadAllLines(log).Any(l => l.Contains(Work(pano)) && l.Contains("krpano 注册失败"))); i++)
            {
                Assert.True(i < 60, "no licence-check line for " + pano);
                Thread.Sleep(250);
            }
            // The work copy is still there after the stopped slicing.
            Assert.True(File.Exists(Work(pano)));
        }

        [Fact]
        public void Logo_floor_plan_and_tour_are_shown_from_the_store()
        {
            var user = Account.Create(1);
            string folder, logo = "uploadFile/companyLogo/" + user.StaffNo + "/Logo.jpg", plan = "uploadFile/huxing/" + user.StaffNo + "/plan.png";
            int id = Project(user, 0, out folder);
            Db.Exec("insert into EnterpriseInfo (staffNo, companyName, LogoPath) values (@p0, '安居装饰', @p1)", user.StaffNo, logo);
            Db.Exec("insert into imgInfoOfPanosProject (projectID, staffNo, FileName, imgPath, ifHuxing) values (@p0, @p1, 'plan.png', @p2, 1)", id, user.StaffNo, plan);
            Put(logo, Png);
            Put(plan, Png);
            Put(folder + "vtour/tour.xml", Bytes(TourXml("a")));
            Put(folder + "vtour/panos/a.tiles/pano_f.jpg", Jpeg);
            using (var site = SiteClient.As(user))
            {
                // ResolveUrl gives the CDN address (Oss:CdnBaseUrl, the bucket itself here), with the
                // version of the copy LogoHelper brings into the work folder.
                string src = Regex.Match(site.Get("Index.aspx"), "url\\(&#39;(" + Regex.Escape(Cdn + "/" + logo) + "\\?v=\\d+)&#39;\\)").Groups[1].Value;
                Assert.Equal(Png, Https(src));
                // The floor-plan method returns the plain CDN address of the plan, with no version
                // query.
                Assert.Equal(Cdn + "/" + plan, (string)site.PageMethod("ShowPano_GD.aspx", "ShowTypeImg", new { panoid = id.ToString() }));

                // The viewer finds the tour in the store and loads it from the site's own path, which
                // OssHttpModule answers from the store.
                Assert.Contains("xml: \"/" + folder + "vtour/tour.xml?x=3\"", site.Get("ShowPano_GD.aspx?ID=" + id + "&fs=a&x=3"));
                Assert.Equal(TourXml("a"), site.Get(folder + "vtour/tour.xml?x=3"));
                // Tile bytes also come back unchanged through the site's own path.
                Assert.Equal(Jpeg, site.Send(HttpMethod.Get, folder + "vtour/panos/a.tiles/pano_f.jpg").Content.ReadAsByteArrayAsync().Result);
            }
        }

        [Fact]
        public void Scene_delete_and_site_delete_remove_their_objects()
        {
            var user = Account.Create(1);
            string gdFolder;
            int gd = Project(user, 0, out gdFolder);
            // Seven tile objects in the type-0 project, removed wholesale by the site delete
            // below.
            for (int i = 0; i < 7; i++) Put(gdFolder + "vtour/panos/a.tiles/" + i + ".jpg", Jpeg);
            using (var site = SiteClient.As(user))
            {
                // The test creates no type-1 project itself; the query below finds the one the
                // account has after this page loads.
                Assert.Contains("默认项目组1", site.Get("CompanyPano.aspx"));
                int company = Convert.ToInt32(Db.Scalar("select ID from MyConstructionSite where StaffNo = @p0 and projectType = 1", user.StaffNo));
                string folder = "userSource/" + user.StaffNo + "/" + company + "/";
                Put(folder + "vtour/tour.xml", Bytes(TourXml("a", "b")));
                foreach (var n in new[] { "a", "b" })
                {
                    Put(folder + n + ".jpg", Jpeg);
                    for (int i = 0; i < 6; i++) Put(folder + "vtour/panos/" + n + ".tiles/" + i + ".jpg", Jpeg);
                    Db.Exec("insert into imgInfoOfPanosProject (projectID, staffNo, projectGroup, FileName, imgPath) values (@p0, @p1, 1, @p2, @p3)", company, user.StaffNo, n + ".jpg", folder + n + ".jpg");
                }
                // Removing scene a deletes a.jpg, its six tiles and its scene in tour.xml, leaving
                // b.jpg, b's six tiles and tour.xml: eight keys, counted again after the site
                // delete.
                Assert.Equal("1", (string)site.PageMethod("CompanyPano.aspx", "RemoveKr", new { fileName = "a.jpg", group = "1", panoID = company.ToString(), imgPath = folder + "a.jpg" }));
                Assert.Equal(new[] { "b.jpg" }.Concat(Enumerable.Range(0, 6).Select(i => "vtour/panos/b.tiles/" + i + ".jpg")).Concat(new[] { "vtour/tour.xml" }).OrderBy(k => k), Keys(folder));
                Assert.Equal(new[] { "scene_b" }, XDocument.Load(Store(folder + "vtour/tour.xml")).Root.Elements("scene").Select(s => (string)s.Attribute("name")));

                // Deleting the type-0 site empties its folder and leaves the other project's eight
                // keys alone.
                Assert.Equal("1", (string)site.PageMethod("MyConstructionSite.aspx", "MyConstructionSite_delID", new { id = gd.ToString() }));
                Assert.Empty(Keys(gdFolder));
                Assert.Equal(8, Keys(folder).Length);
            }
        }

        [Fact]
        public void Site_download_brings_the_objects_back_into_the_zip()
        {
            var user = Account.Create();
            string folder;
            int id = Project(user, 0, out folder);
            // Seven objects, each holding its own name as text, so both the zip's entry names and
            // an entry's content can be checked against the names.
            var names = new[] { "tour.xml" }.Concat(Enumerable.Range(0, 6).Select(i => "panos/a.tiles/" + i + ".jpg")).OrderBy(n => n).ToArray();
            foreach (var n in names) Put(folder + n, Bytes(n));
            using (var site = SiteClient.As(user))
            {
                var response = site.Send(HttpMethod.Get, "ImproPano.aspx?ID=" + id);
                // The download answers with a zip whose entry names are relative to the project
                // folder.
                using (var zip = new ZipArchive(new MemoryStream(response.Content.ReadAsByteArrayAsync().Result)))
                {
                    Assert.Equal(names, zip.Entries.Select(e => e.FullName).OrderBy(n => n));
                    Assert.Equal("tour.xml", new StreamReader(zip.GetEntry("tour.xml").Open()).ReadToEnd());
                }
            }
        }

        [Fact]
        public void Cdn_redirect_sends_a_managed_path_to_the_bucket()
        {
            string key = "userSource_GD/" + Unique() + "/vtour/tour.xml";
            Put(key, Bytes(TourXml("a")));
            // With the redirect on, the probe object answers Found, which tells that the restart
            // has finished.
            WithSetting("Oss:UseCdnRedirect", "true", HttpStatusCode.Found, () =>
            {
                using (var site = new SiteClient())
                {
                    var response = site.Send(HttpMethod.Get, key + "?x=5");
                    Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                    // The redirect keeps the query string and points at the CDN address of the
                    // same key.
                    Assert.Equal(Cdn + "/" + key + "?x=5", response.Headers.Location.ToString());
                    // The viewer reads the xml from the bucket, another origin than the page: the bucket's CORS rule lets it.
                    using (var http = new HttpClient())
                    {
                        var read = http.GetAsync(response.Headers.Location).Result;
                        Assert.Equal("*", read.Headers.GetValues("Access-Control-Allow-Origin").Single());
                        Assert.Equal(Bytes(TourXml("a")), read.Content.ReadAsByteArrayAsync().Result);
                    }
                }
            });
        }

        [Fact]
        public void Missing_object_and_missing_settings_stop_the_job()
        {
            var user = Account.Create(1);
            string folder;
            int id = Project(user, 0, out folder);
            using (var site = SiteClient.As(user))
            {
                // With no tour object the site path answers 404 and the viewer page answers with
                // its alert instead of the tour.
                Assert.Equal(HttpStatusCode.NotFound, site.Send(HttpMethod.Get, folder + "vtour/tour.xml").StatusCode);
                Assert.Contains("alert('正在全力创建全景')", site.Get("ShowPano_GD.aspx?ID=" + id));
            }
            // An empty secret leaves the store unusable, seen as 404 on the probe; the upload then
            // answers with the configuration error.
            WithSetting("Oss:AccessKeySecret", "", HttpStatusCode.NotFound, () =>
            {
                using (var site = SiteClient.As(user))
                    Assert.Contains("OSS 配置不完整，请检查 Web.config 中 Oss:* 项。", Upload(site, "wall.png", Png, "image/png", "methodType", "SourceUpload"));
            });
            // count(*) comes back as a long, hence 0L; the refused upload left neither a material
            // row nor an object under the account's source folder.
            Assert.Equal(0L, Db.Scalar("select count(*) from sourceLibrary where staffNo = @p0", user.StaffNo));
            Assert.Empty(Keys("uploadFile/source/" + user.StaffNo));
        }
    }
}
