/*
 * Integration tests that drive the panorama editor pages and their page methods through a
 * SiteClient signed in as a fresh Account. After each call they read back what the server changed:
 * the tour and skin XML under Db.SiteRoot, the scene files and tile folders, and rows in
 * MyConstructionSite, ConstructionSiteGroupInfo and imgInfoOfPanosProject. The helpers build the
 * state a tour has after slicing. Company first opens CompanyPano.aspx so the server creates the
 * company project, while Site inserts a construction site and its six groups itself. Both then
 * pass the same scene names to WriteTour and AddScenes, so files, tour and rows agree. Random
 * names from Name() keep tests apart in the shared site folder and database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The company and site panorama editors, groups, background music, floor plan, scene
    /// titles and the tour editor. Slicing stops at the krpano licence check, so every test writes
    /// the tour (vtour/tour.xml, vtour/skin/vtourskin.xml) its project starts from.
    /// </summary>
    public class TourTests
    {
        /// <summary>
        /// The same bytes serve as each scene's source image and its one tile, and the floor-plan
        /// test compares the stored file with them byte for byte.
        /// </summary>
        static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8DwHwAFBQIAX8jx0gAAAABJRU5ErkJggg==");

        /// <summary>
        /// Builds "p" plus the first 10 hex digits of a new GUID, 11 characters in all, so scene
        /// names, file names and tour scene IDs from different tests or calls do not clash in the
        /// shared site folder.
        /// </summary>
        static string Name() { return "p" + Guid.NewGuid().ToString("N").Substring(0, 10); }
        /// <summary>
        /// Joins folder and rel as text before combining with the site root, so a project folder
        /// must end in "/" (as the ones built by Company and Site do) for rel to land inside it;
        /// with rel empty it gives the folder itself.
        /// </summary>
        static string File_(string folder, string rel = "") { return Path.Combine(Db.SiteRoot, folder + rel); }
        /// <summary>
        /// Loads from disk on every call, so each assertion sees what the server last wrote rather
        /// than an earlier copy.
        /// </summary>
        static XDocument Tour(string folder) { return XDocument.Load(File_(folder, "vtour/tour.xml")); }
        static XDocument Skin(string folder) { return XDocument.Load(File_(folder, "vtour/skin/vtourskin.xml")); }
        /// <summary>
        /// Finds the scene element named "scene_" + name and returns null when the scene is
        /// missing, so a following Element or Attribute call throws and fails the test.
        /// </summary>
        static XElement Scene(XDocument tour, string name) { return tour.Root.Elements("scene").FirstOrDefault(s => (string)s.Attribute("name") == "scene_" + name); }
        /// <summary>
        /// Returns scene names in document order with the six-character "scene_" prefix cut off, so
        /// scene_pab becomes pab; the order checks after Displace read the tour's element order
        /// this way.
        /// </summary>
        static string[] SceneOrder(string folder) { return Tour(folder).Root.Elements("scene").Select(s => ((string)s.Attribute("name")).Substring(6)).ToArray(); }
        /// <summary>
        /// The column name is pasted into the SQL text, so pass only the literal column names used
        /// here; the project ID goes in as a parameter. The value comes back boxed as the database
        /// returns it, and Assert.Equal on object compares type too, which is why flag columns are
        /// compared with int 1 or 0 while count(*) results are compared as long.
        /// </summary>
        static object Col(string column, int project) { return Db.Scalar("select " + column + " from MyConstructionSite where ID = @p0", project); }

        /// <summary>A tour as the krpano tools leave it: the scenes (group 1) with their tiles and images, and the skin.</summary>
        static void WriteTour(string folder, params string[] scenes)
        {
            // Creating vtour/skin also creates vtour, so both saves below find their folders.
            Directory.CreateDirectory(File_(folder, "vtour/skin"));
            // littleplanetintro starts at false; the switch tests flip it to true and back through
            // OperateAsteroid and read this attribute.
            var tour = new XElement("krpano", new XElement("include", new XAttribute("url", "skin/vtourskin.xml")),
                new XElement("skin_settings", new XAttribute("littleplanetintro", "false")));
            // Six button and label pairs are written whatever the project's group count: btnBg1–6
            // with keep="true" and txt1–6 with a default label. The group test expects that saving
            // group 2 or 5 rewrites the btnBg and txt layers of that number.
            for (int g = 1; g <= 6; g++)
                tour.Add(new XElement("layer", new XAttribute("name", "btnBg" + g), new XAttribute("keep", "true")),
                         new XElement("layer", new XAttribute("name", "txt" + g), new XAttribute("html", "分组" + g)));
            // For each scene name n this writes a tiles folder with one face image and the source
            // image n.jpg at the project folder's root, which RemoveKr is expected to delete. It
            // also adds a group1 scene element whose title "T" + n matches the SceneTitle that
            // AddScenes stores.
            foreach (var n in scenes)
            {
                Directory.CreateDirectory(File_(folder, "vtour/panos/" + n + ".tiles"));
                File.WriteAllBytes(File_(folder, "vtour/panos/" + n + ".tiles/pano_f.jpg"), Png);
                File.WriteAllBytes(File_(folder, n + ".jpg"), Png);
                tour.Add(new XElement("scene", new XAttribute("name", "scene_" + n), new XAttribute("title", "T" + n), new XAttribute("panos_type", "group1"),
                    new XAttribute("thumburl", "panos/" + n + ".tiles/thumb.jpg"), new XElement("preview", new XAttribute("url", "panos/" + n + ".tiles/preview.jpg")),
                    new XElement("image", new XElement("cube", new XAttribute("url", "panos/" + n + ".tiles/pano_%s.jpg")))));
            }
            tour.Save(File_(folder, "vtour/tour.xml"));
            // The skin holds the little-planet intro action, whose body the asteroid switch is
            // expected to fill, and a control-bar layer with a VR button child; the music tests
            // look for a skin_btn_sound layer anywhere in this file.
            new XElement("krpano", new XElement("action", new XAttribute("name", "skin_setup_littleplanetintro")),
                new XElement("layer", new XAttribute("name", "skin_control_bar_buttons"), new XElement("layer", new XAttribute("name", "skin_btn_vr"))))
                .Save(File_(folder, "vtour/skin/vtourskin.xml"));
        }

        /// <summary>Scene rows of group 1 in this order; returns their IDs.</summary>
        static int[] AddScenes(int project, Account owner, string folder, params string[] names)
        {
            // Select's index gives orderNo 1, 2, 3 in argument order, and the returned IDs keep
            // that order, so ids[0] is the first named scene. imgPath is the folder plus the file
            // name, relative to the site root, naming the file WriteTour created. The group is
            // fixed at 1 to match panos_type group1 in the tour.
            return names.Select((n, i) => Db.Insert("insert into imgInfoOfPanosProject (projectID, staffNo, projectGroup, FileName, imgPath, SceneTitle, orderNo) values (@p0, @p1, 1, @p2, @p3, @p4, @p5)",
                project, owner.StaffNo, n + ".jpg", folder + n + ".jpg", "T" + n, i + 1)).ToArray();
        }

        /// <summary>Opens CompanyPano.aspx (which makes the company project) and gives it a tour with these scenes.</summary>
        static int Company(SiteClient site, Account owner, out string folder, out int[] ids, params string[] scenes)
        {
            // The GET is what creates the company project with projectType 1, so it has to come
            // before the lookup below, which reads that row by account and type.
            Assert.Contains("默认项目组1", site.Get("CompanyPano.aspx"));
            int id = Convert.ToInt32(Db.Scalar("select ID from MyConstructionSite where StaffNo = @p0 and projectType = 1", owner.StaffNo));
            // The same form the first test checks as the project's ProjectPath, ending in "/" as
            // File_ needs.
            folder = "userSource/" + owner.StaffNo + "/" + id + "/";
            WriteTour(folder, scenes);
            ids = AddScenes(id, owner, folder, scenes);
            return id;
        }

        /// <summary>A construction site of the account (six groups) with a tour of these scenes.</summary>
        static int Site(Account owner, out string folder, out int[] ids, params string[] scenes)
        {
            // projectType 0 here against 1 for the company project; no page creates this row, so
            // ProjectPath is set by hand next.
            int id = Db.Insert("insert into MyConstructionSite (StaffNo, projectType, Title) values (@p0, 0, '测试工地')", owner.StaffNo);
            folder = "userSource_GD/" + owner.StaffNo + "/" + id + "/";
            Db.Exec("update MyConstructionSite set ProjectPath = @p0 where ID = @p1", folder, id);
            // Group values run 1–6 in this order, so 3 is 油漆 and 5 is 竣工, the labels the site
            // editor test expects to see selected.
            foreach (var g in new[] { "水电", "泥木", "油漆", "安装", "竣工", "其他" }.Select((n, i) => new { n, v = i + 1 }))
                Db.Exec("insert into ConstructionSiteGroupInfo (ConstructionSiteID, value, GroupName) values (@p0, @p1, @p2)", id, g.v, g.n);
            WriteTour(folder, scenes);
            ids = AddScenes(id, owner, folder, scenes);
            return id;
        }

        /// <summary>
        /// PageMethod returns object; the methods called through this helper answer with text, so
        /// the cast unwraps it.
        /// </summary>
        static string Call(SiteClient site, string page, string method, object args) { return (string)site.PageMethod(page, method, args); }

        [Fact]
        public void Company_editor_makes_the_project_and_lists_its_scenes()
        {
            var user = Account.Create();
            using (var site = SiteClient.As(user))
            {
                // Opening the page creates the company project, and ShowGroupSource on it is then
                // expected to fill in ProjectPath in the userSource/{staff}/{id}/ form.
                site.Get("CompanyPano.aspx");
                object first = Db.Scalar("select ID from MyConstructionSite where StaffNo = @p0 and projectType = 1", user.StaffNo);
                Call(site, "CompanyPano.aspx", "ShowGroupSource", new { panoID = first.ToString() });
                Assert.Equal("userSource/" + user.StaffNo + "/" + first + "/", Db.Scalar("select ProjectPath from MyConstructionSite where ID = @p0", first));
                string a = Name(), b = Name(), folder; int[] ids;
                int id = Company(site, user, out folder, out ids, a, b);
                // The company project has three group rows, against the six that Site inserts for
                // a construction site.
                Assert.Equal(3L, Db.Scalar("select count(*) from ConstructionSiteGroupInfo where ConstructionSiteID = @p0", id));
                string page = site.Get("CompanyPano.aspx?Group=2");
                Assert.Contains("PanoGroup.aspx?projectID=" + id, page);
                Assert.Contains("PanoBGM.aspx?projectID=" + id, page);
                Assert.Contains("HuxingAdd.aspx?projectID=" + id, page);
                string list = Call(site, "CompanyPano.aspx", "ShowGroupSource", new { panoID = id.ToString() });
                // Each delete button passes one @-joined string: a leading 0, the account number,
                // the group (1 here), the file name and its imgPath.
                Assert.Contains("removeKr('0@" + user.StaffNo + "@1@" + a + ".jpg@" + folder + a + ".jpg')", list);
                // Each scene's editor link carries the project, the group and the scene name as
                // fs.
                Assert.Contains("tour_editor.aspx?ID=" + id + "&Group=1&fs=" + b, list);
                // The title button is keyed by the row ID, here the second scene's.
                Assert.Contains("ImgTitleLayer('" + ids[1] + "')", list);
                // The list call names no group, yet its upload link points at group 2, the group
                // the GET just before opened.
                Assert.Contains("uploadFile_company.aspx?Group=2", list);
            }
        }

        [Fact]
        public void Company_scene_is_deleted_from_folder_tour_and_database()
        {
            var user = Account.Create();
            using (var site = SiteClient.As(user))
            {
                // b begins with a's name, so the checks below show that deleting a leaves b's
                // scene and row in place.
                string a = Name(), b = a + "b", folder; int[] ids;
                int id = Company(site, user, out folder, out ids, a, b);
                // RemoveKr answers "1" and must clear the scene from disk and tour: the source
                // image, the tiles folder and the scene element, leaving one row for the project.
                Assert.Equal("1", Call(site, "CompanyPano.aspx", "RemoveKr", new { fileName = a + ".jpg", group = "1", panoID = id.ToString(), imgPath = folder + a + ".jpg" }));
                Assert.False(File.Exists(File_(folder, a + ".jpg")));
                Assert.False(Directory.Exists(File_(folder, "vtour/panos/" + a + ".tiles")));
                Assert.Equal(new[] { b }, SceneOrder(folder));
                Assert.Equal(1L, Db.Scalar("select count(*) from imgInfoOfPanosProject where projectID = @p0", id));
            }
        }

        [Fact]
        public void Company_switches_write_the_tour_and_the_project()
        {
            var user = Account.Create();
            using (var site = SiteClient.As(user))
            {
                string folder; int[] ids;
                int id = Company(site, user, out folder, out ids, Name());
                // Turning the little-planet intro on answers with an OpensSucess prefix, sets
                // littleplanetintro to true and fills the skin's intro action with a lookat at the
                // stored heading minus 180.
                Assert.StartsWith("{OpensSucess:'1'", Call(site, "CompanyPano.aspx", "OperateAsteroid", new { panoID = id.ToString(), ifCompany = "1", state = "1" }));
                Assert.Equal("true", (string)Tour(folder).Root.Element("skin_settings").Attribute("littleplanetintro"));
                Assert.Contains("lookat(calc(global.lpinfo.hlookat - 180)", Skin(folder).Root.Element("action").Value);
                // Rotation adds an autorotate element, which the written tour lacks, with
                // enabled="true".
                Assert.StartsWith("{OpensSucess:'1'", Call(site, "CompanyPano.aspx", "OperateProjectRotation", new { panoID = id.ToString(), ifCompany = "1", state = "1" }));
                Assert.Equal("true", (string)Tour(folder).Root.Element("autorotate").Attribute("enabled"));
                // OperateAttribute answers with its own OpenSucess prefix; each switch method's
                // prefix is matched exactly as written. An attribute name it does not know, here
                // "x", gets 传入参数有误.
                Assert.StartsWith("{OpenSucess:'1'", Call(site, "CompanyPano.aspx", "OperateAttribute", new { panoID = id.ToString(), attribute = "share", ifCompany = "1", state = "1" }));
                Assert.Equal("传入参数有误", Call(site, "CompanyPano.aspx", "OperateAttribute", new { panoID = id.ToString(), attribute = "x", ifCompany = "1", state = "1" }));
                // Each switch also sets its IF column on the project to 1.
                Assert.Equal(1, Col("IFAsteroid", id)); Assert.Equal(1, Col("IFProjectRotation", id)); Assert.Equal(1, Col("IFshare", id));
                // Switching off answers with the CLoseSucess prefix and resets both the tour
                // attribute and the column.
                Assert.StartsWith("{CLoseSucess:'1'", Call(site, "CompanyPano.aspx", "OperateAsteroid", new { panoID = id.ToString(), ifCompany = "1", state = "0" }));
                Assert.Equal("false", (string)Tour(folder).Root.Element("skin_settings").Attribute("littleplanetintro"));
                Assert.Equal(0, Col("IFAsteroid", id));
            }
        }

        [Fact]
        public void Company_scene_moves_right_and_takes_a_title_from_the_name_picker()
        {
            var user = Account.Create();
            using (var site = SiteClient.As(user))
            {
                string a = Name(), b = Name(), folder; int[] ids;
                int id = Company(site, user, out folder, out ids, a, b);
                // The hotspot goes in before the move, so the check after it shows that Displace
                // moves the whole scene element with its children.
                AddHotspot(folder, a);
                // Moving the first scene right swaps it with the second in the tour and sets its
                // orderNo to 2.
                Assert.Equal("1", Call(site, "CompanyPano.aspx", "Displace", new { imgID = ids[0].ToString(), tag = "r" }));
                Assert.Equal(new[] { b, a }, SceneOrder(folder));
                Assert.NotNull(Scene(Tour(folder), a).Element("hotspot"));
                Assert.Equal(2, Db.Scalar("select orderNo from imgInfoOfPanosProject where ID = @p0", ids[0]));
                // The name picker offers 客餐厅 as a button whose text ends in one space.
                Assert.Contains(">客餐厅 </button>", site.Get("ImgTitleAdd.aspx"));
                // The & is stored as typed in the tour attribute and the row, and is HTML-escaped
                // only in the list markup.
                Assert.Equal("1", Call(site, "CompanyPano.aspx", "ImgTitleUpdate", new { imgID = ids[1].ToString(), title = "客厅&餐厅" }));
                Assert.Equal("客厅&餐厅", (string)Scene(Tour(folder), b).Attribute("title"));
                Assert.Equal("客厅&餐厅", Db.Scalar("select SceneTitle from imgInfoOfPanosProject where ID = @p0", ids[1]));
                Assert.Contains(">客厅&amp;餐厅</div>", Call(site, "CompanyPano.aspx", "ShowGroupSource", new { panoID = id.ToString() }));
            }
        }

        /// <summary>保存设置 as the page's script posts it to the handler.</summary>
        static Dictionary<string, string> VrSettings(int id)
        {
            // All eleven switches are sent as "0" except IFRollingCaptions, so the reload can
            // check that one switch shows as checked.
            var form = new[] { "IFgyroscope", "IFVRcomponents", "IFmessage", "IFshare", "IFFabulous", "IFHuxing", "IFAsteroid", "IFPopularity", "IFBrowsePasswords", "IFRollingCaptions", "IFProjectRotation" }
                .ToDictionary(k => k, k => k == "IFRollingCaptions" ? "1" : "0");
            // FirstScene "3" is a group value; the reloaded site page shows group 3, 油漆, selected.
            form["FirstScene"] = "3"; form["SkinFormwork"] = "简洁皮肤"; form["OfficialWebAddress"] = "http://example.test";
            // The single quotes in the caption check that the page writes the saved text back as
            // &#39;. The password is what the refused-account test expects never to reach the row.
            form["BrowsePasswords"] = "8888"; form["RollingCaptionsText"] = "欢迎'参观'"; form["ID"] = id.ToString();
            return form;
        }

        /// <summary>A hotspot added to the scene in the tour editor.</summary>
        static void AddHotspot(string folder, string scene)
        {
            // Writes a hotspot into the scene as the tour editor would, so a later Displace can be
            // checked for keeping it.
            var tour = Tour(folder);
            Scene(tour, scene).Add(new XElement("hotspot", new XAttribute("name", "spot1"), new XAttribute("ath", "10")));
            tour.Save(File_(folder, "vtour/tour.xml"));
        }

        [Fact]
        public void Site_editor_lists_six_groups_and_saves_the_tour_settings()
        {
            var user = Account.Create();
            using (var site = SiteClient.As(user))
            {
                string a = Name(), folder; int[] ids;
                int id = Site(user, out folder, out ids, a);
                // Group=5 in the URL picks 竣工 in the group list.
                string page = site.Get("ConstructionSitePano.aspx?ID=" + id + "&Group=5");
                Assert.Contains("<option selected=\"selected\" value=\"5\">竣工</option>", page);
                Assert.Contains("PanoGroup_GD.aspx?ID=" + id, page);
                Assert.Contains("PanoBGM_GD.aspx?ID=" + id, page);
                string list = Call(site, "ConstructionSitePano.aspx", "ShowGroupSource", new { projectID = id.ToString() });
                // On the site page the third part of the delete string is the project ID, where
                // the company list has the group number.
                Assert.Contains("removeKr('0@" + user.StaffNo + "@" + id + "@" + a + ".jpg@" + folder + a + ".jpg')", list);
                // All six groups get a section in the list, up to group6.
                Assert.Contains("id='group6'", list);
                // The settings handler answers "1" on save; the reload below checks what it
                // stored.
                Assert.Equal("1", site.PostForm("MyConstructionSiteSave.ashx?procName=SiteSaveaddVR", VrSettings(id)));
                page = site.Get("ConstructionSitePano.aspx?ID=" + id);
                Assert.Contains("<option selected=\"selected\" value=\"3\">油漆</option>", page);
                Assert.Contains("<option selected=\"selected\" value=\"简洁皮肤\">", page);
                Assert.Contains("value=\"欢迎&#39;参观&#39;\"", page);
                // The rolling-captions switch is the one sent as "1".
                Assert.Contains("id=\"IFRollingCaptions\" type=\"checkbox\" lay-text=\"开启|关闭\" lay-skin=\"switch\" checked=\"checked\"", page);
            }
        }

        [Fact]
        public void Site_scene_is_deleted_moved_and_renamed()
        {
            var user = Account.Create();
            using (var site = SiteClient.As(user))
            {
                string a = Name(), b = Name(), c = Name(), folder; int[] ids;
                int id = Site(user, out folder, out ids, a, b, c);
                // Site RemoveKr takes the account number and project ID instead of a group.
                Assert.Equal("1", Call(site, "ConstructionSitePano.aspx", "RemoveKr", new { fileName = a + ".jpg", projectID = id.ToString(), staffNo = user.StaffNo.ToString(), imgPath = folder + a + ".jpg" }));
                Assert.False(File.Exists(File_(folder, a + ".jpg")));
                Assert.Equal(0L, Db.Scalar("select count(*) from imgInfoOfPanosProject where ID = @p0", ids[0]));
                AddHotspot(folder, c);
                // With a deleted the tour holds b then c, so moving c left puts it first.
                Assert.Equal("1", Call(site, "ConstructionSitePano.aspx", "Displace", new { imgID = ids[2].ToString(), tag = "l" }));
                Assert.Equal(new[] { c, b }, SceneOrder(folder));
                Assert.NotNull(Scene(Tour(folder), c).Element("hotspot"));
                Assert.Equal("1", Call(site, "ConstructionSitePano.aspx", "ImgTitleUpdate", new { imgID = ids[2].ToString(), title = "厨房&餐厅" }));
                Assert.Equal("厨房&餐厅", (string)Scene(Tour(folder), c).Attribute("title"));
                Assert.Contains(">厨房&amp;餐厅</div>", Call(site, "ConstructionSitePano.aspx", "ShowGroupSource", new { projectID = id.ToString() }));
            }
        }

        [Fact]
        public void Site_switches_write_the_tour_and_the_project()
        {
            var user = Account.Create();
            using (var site = SiteClient.As(user))
            {
                string folder; int[] ids;
                int id = Site(user, out folder, out ids, Name());
                // The site page's asteroid switch is checked against the prefix it returns when
                // turning on; the tour check that follows is what shows the switch took effect.
                Assert.StartsWith("{CLoseSucess:'1'", Call(site, "ConstructionSitePano.aspx", "OperateAsteroid", new { panoID = id.ToString(), ifCompany = "0", state = "1" }));
                Assert.Equal("true", (string)Tour(folder).Root.Element("skin_settings").Attribute("littleplanetintro"));
                // Rotation on and then off must leave enabled="false" in the tour and
                // IFProjectRotation at 0.
                Assert.StartsWith("{OpenSucess:'1'", Call(site, "ConstructionSitePano.aspx", "OperateProjectRotation", new { panoID = id.ToString(), ifCompany = "0", state = "1" }));
                Assert.StartsWith("{CLoseSucess:'1'", Call(site, "ConstructionSitePano.aspx", "OperateProjectRotation", new { panoID = id.ToString(), ifCompany = "0", state = "0" }));
                Assert.Equal("false", (string)Tour(folder).Root.Element("autorotate").Attribute("enabled"));
                // gyroscope is an attribute name OperateAttribute accepts; it sets IFgyroscope.
                Assert.StartsWith("{OpenSucess:'1'", Call(site, "ConstructionSitePano.aspx", "OperateAttribute", new { panoID = id.ToString(), attribute = "gyroscope", ifCompany = "0", state = "1" }));
                Assert.Equal(1, Col("IFAsteroid", id)); Assert.Equal(0, Col("IFProjectRotation", id)); Assert.Equal(1, Col("IFgyroscope", id));
            }
        }

        static string SaveGroup(SiteClient site, string page, string idField, int id, int group, string name, bool visible)
        {
            // Posts the group form as its save button would: group and project as hidden fields,
            // the new name, and the button text as its value.
            var values = new Dictionary<string, string> { { "hiddenGroup", group.ToString() }, { "hiddenID", id.ToString() }, { "GroupName", name }, { "btn_save", "保存设置" } };
            // Browsers send a checkbox only when it is ticked, so leaving Checkbox out posts the
            // group as hidden.
            if (visible) values["Checkbox"] = "on";
            // The query name for the project differs between pages: projectID on the company page,
            // ID on the site page.
            return site.PostBack(page + "?" + idField + "=" + id + "&Group=" + group, values);
        }

        [Fact]
        public void Groups_are_renamed_and_hidden_in_database_and_tour()
        {
            var user = Account.Create();
            using (var site = SiteClient.As(user))
            {
                string folder, siteFolder; int[] ids;
                // A company project with no scenes is enough here, since only the group layers and
                // rows are checked.
                int company = Company(site, user, out folder, out ids);
                Assert.Contains("value=\"默认项目组2\"", site.Get("PanoGroup.aspx?projectID=" + company + "&Group=2"));
                Assert.Contains("保存成功", SaveGroup(site, "PanoGroup.aspx", "projectID", company, 2, "样板间", false));
                // Hiding group 2 sets keep="false" on btnBg2, and the row's Visable becomes 0.
                Assert.Equal("false", (string)Tour(folder).Root.Elements("layer").Single(l => (string)l.Attribute("name") == "btnBg2").Attribute("keep"));
                // The label is HTML-decoded before comparing, so the check holds whether the text
                // was written plain or entity-escaped.
                Assert.Equal("样板间", System.Net.WebUtility.HtmlDecode((string)Tour(folder).Root.Elements("layer").Single(l => (string)l.Attribute("name") == "txt2").Attribute("html")));
                Assert.Equal(0, Db.Scalar("select Visable from ConstructionSiteGroupInfo where ConstructionSiteID = @p0 and value = 2", company));

                int id = Site(user, out siteFolder, out ids);
                Assert.Contains("value=\"竣工\"", site.Get("PanoGroup_GD.aspx?ID=" + id + "&Group=5"));
                // visible is true here, so the Checkbox field is sent.
                Assert.Contains("保存成功", SaveGroup(site, "PanoGroup_GD.aspx", "ID", id, 5, "完工<验收>", true));
                // < and > reach the tour's html attribute escaped as &lt; and &gt;, while the row
                // keeps the name as typed.
                Assert.Equal("完工&lt;验收&gt;", (string)Tour(siteFolder).Root.Elements("layer").Single(l => (string)l.Attribute("name") == "txt5").Attribute("html"));
                Assert.Equal("完工<验收>", Db.Scalar("select GroupName from ConstructionSiteGroupInfo where ConstructionSiteID = @p0 and value = 5", id));
            }
        }

        static void AssertMusic(string folder, bool on)
        {
            // Music counts as on when all three markers are present: the soundinterface plugin and
            // the bgsnd_action action in the tour, and a skin_btn_sound layer anywhere in the
            // skin. When it is off, each must be absent.
            Assert.Equal(on, Tour(folder).Root.Elements("plugin").Any(p => (string)p.Attribute("name") == "soundinterface"));
            Assert.Equal(on, Tour(folder).Root.Elements("action").Any(p => (string)p.Attribute("name") == "bgsnd_action"));
            Assert.Equal(on, Skin(folder).Descendants("layer").Any(p => (string)p.Attribute("name") == "skin_btn_sound"));
        }

        [Fact]
        public void Global_music_is_switched_on_and_off_for_company_and_site()
        {
            // A global track is a file under panoBGM/ at the site root plus a panoBGM row naming
            // it.
            string track = Name() + ".mp3";
            Directory.CreateDirectory(File_("panoBGM/"));
            File.WriteAllText(File_("panoBGM/" + track), "global-track");
            Db.Exec("delete from panoBGM");   // a fresh site lists no global track
            var user = Account.Create();
            using (var site = SiteClient.As(user))
            {
                string folder, siteFolder; int[] ids;
                int company = Company(site, user, out folder, out ids);
                // With no tracks listed, the page links to the PanoBGMS page and contains no
                // history.go( call.
                string empty = site.Get("PanoBGM.aspx?projectID=" + company);
                Assert.Contains("PanoBGMS.aspx?projectID=" + company, empty);
                Assert.DoesNotContain("history.go(", empty);
                int bgm = Db.Insert("insert into panoBGM (BgmName) values (@p0)", track);
                Assert.Contains(">" + track + "</option>", site.Get("PanoBGM.aspx?projectID=" + company));
                // Switching on copies the track's file to vtour/bgm.mp3 in the project folder,
                // which the text content shows.
                Assert.Equal("1", Call(site, "PanoBGM.aspx", "SaveBGM", new { panoID = company.ToString(), BgmID = bgm.ToString(), state = "1", bgm = track }));
                Assert.Equal("global-track", File.ReadAllText(File_(folder, "vtour/bgm.mp3")));
                AssertMusic(folder, true);
                // the track in use is listed first, so the page shows it chosen
                string chosen = site.Get("PanoBGM.aspx?projectID=" + company);
                // The track in use has to be the first option of BgmDropList, so the browser shows
                // it chosen.
                Assert.Matches("id=\"BgmDropList\"[^>]*>\\s*<option value=\"" + bgm + "\"", chosen);
                Assert.Contains("<i style=\"color:#F6122B\">" + track + "</i>", chosen);
                // A client with no session must not see the track name on the page.
                using (var other = new SiteClient()) Assert.DoesNotContain(track, other.Get("PanoBGM.aspx"));
                // state 0 removes the three markers and sets IFBgm to 0.
                Assert.Equal("1", Call(site, "PanoBGM.aspx", "SaveBGM", new { panoID = company.ToString(), BgmID = bgm.ToString(), state = "0", bgm = track }));
                AssertMusic(folder, false);
                Assert.Equal(0, Col("IFBgm", company));

                int id = Site(user, out siteFolder, out ids);
                Assert.Contains(">" + track + "</option>", site.Get("PanoBGM_GD.aspx?ID=" + id));
                // The site page takes the same track and stores it as BGMID alongside IFBgm 1.
                Assert.Equal("1", Call(site, "PanoBGM_GD.aspx", "SaveBGM", new { panoID = id.ToString(), BgmID = bgm.ToString(), state = "1", bgm = track }));
                AssertMusic(siteFolder, true);
                Assert.Equal(1, Col("IFBgm", id)); Assert.Equal(bgm, Col("BGMID", id));
            }
        }

        [Fact]
        public void Own_music_from_the_material_library_plays_in_company_and_site_tours()
        {
            var user = Account.Create();
            string path = "uploadFile/source/" + user.StaffNo + "/" + Name() + ".mp3";
            Directory.CreateDirectory(Path.GetDirectoryName(File_(path)));
            File.WriteAllText(File_(path), "own-track");
            // The track is a material-library row with sourceType 1, the type the upload tests
            // show an mp3 gets.
            int source = Db.Insert("insert into sourceLibrary (staffNo, sourceName, sourcePath, sourceType) values (@p0, '我的音乐', @p1, 1)", user.StaffNo, path);
            using (var site = SiteClient.As(user))
            {
                string folder, siteFolder; int[] ids;
                int company = Company(site, user, out folder, out ids);
                // Library tracks are listed by the row's sourceID with their display name.
                Assert.Contains("<option value=\"" + source + "\">我的音乐</option>", site.Get("PanoBGMS.aspx?projectID=" + company));
                Assert.Equal("1", Call(site, "PanoBGMS.aspx", "SaveBGM", new { panoID = company.ToString(), BgmID = source.ToString(), state = "1", bgm = "我的音乐" }));
                Assert.Equal("own-track", File.ReadAllText(File_(folder, "vtour/bgm.mp3")));
                AssertMusic(folder, true);
                // The track in use is shown in red.
                Assert.Contains("<span style=\"color:red;\">我的音乐</span>", site.Get("PanoBGMS.aspx?projectID=" + company));

                int id = Site(user, out siteFolder, out ids);
                Assert.Contains("我的音乐</option>", site.Get("PanoBGMS_GD.aspx?ID=" + id));
                Assert.Equal("1", Call(site, "PanoBGMS_GD.aspx", "SaveBGM", new { panoID = id.ToString(), BgmID = source.ToString(), state = "1", bgm = "我的音乐" }));
                Assert.Equal("own-track", File.ReadAllText(File_(siteFolder, "vtour/bgm.mp3")));
                // BGMType 1 on the site records that it plays a library track.
                Assert.Equal(1, Col("BGMType", id));
            }
        }

        static string UploadFloorPlan(SiteClient site, int project, byte[] data, string type)
        {
            string page = site.Get("HuxingAdd.aspx?projectID=" + project);
            // Scrapes the hidden fields whose names are "__" plus capitals from the form and
            // HTML-decodes their values, so the post carries them back as the page's own form
            // would.
            var fields = System.Text.RegularExpressions.Regex.Matches(page, "<input type=\"hidden\" name=\"(__[A-Z]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
                .Cast<System.Text.RegularExpressions.Match>().ToDictionary(m => m.Groups[1].Value, m => System.Net.WebUtility.HtmlDecode(m.Groups[2].Value));
            // panoID and the button text make the page run its save; the file goes in field
            // FileUpload1 as plan.png with the given content type.
            fields["panoID"] = project.ToString(); fields["btn_save"] = "保存设置";
            return site.PostFile("HuxingAdd.aspx?projectID=" + project, fields, "FileUpload1", "plan.png", data, type);
        }

        [Fact]
        public void Floor_plan_is_uploaded_and_shown()
        {
            var user = Account.Create();
            using (var site = SiteClient.As(user))
            {
                string folder; int[] ids;
                int id = Site(user, out folder, out ids);
                // The upload is stored as huxing.jpg at the project root, byte for byte as sent,
                // and recorded in a row with ifHuxing 1.
                Assert.Contains("上传成功", UploadFloorPlan(site, id, Png, "image/png"));
                Assert.Equal(Png, File.ReadAllBytes(File_(folder, "huxing.jpg")));
                Assert.Equal(folder + "huxing.jpg", Db.Scalar("select imgPath from imgInfoOfPanosProject where projectID = @p0 and ifHuxing = 1", id));
                // The page shows the plan with an ?x= query after the path.
                Assert.Contains("src=\"" + folder + "huxing.jpg?x=", site.Get("HuxingAdd.aspx?projectID=" + id));
                // Four bytes declared as image/png are refused, so the content is checked and not
                // only the declared type.
                Assert.Contains("仅支持jpg/png/gif/bmp格式文件", UploadFloorPlan(site, id, new byte[] { 1, 2, 3, 4 }, "image/png"));
            }
        }

        [Fact]
        public void Tour_editor_opens_the_tour_of_a_site_and_of_the_company()
        {
            var user = Account.Create();
            using (var site = SiteClient.As(user))
            {
                string a = Name(), folder, companyFolder; int[] ids;
                int id = Site(user, out folder, out ids, a);
                // fs picks the start scene and Group its group, while the x value is carried onto
                // the tour URL.
                string page = site.Get("tour_editor.aspx?ID=" + id + "&Group=1&fs=" + a + "&x=0.5");
                Assert.Contains("<script src=\"js/vtour/tour.js\"></script>", page);
                Assert.Contains("xml: \"/" + folder + "vtour/tour.xml?x=0.5\"", page);
                Assert.Contains("startscene: \"scene_" + a + "\", startType: \"group1\"", page);
                // The tour file itself is served at that URL.
                Assert.Contains("scene_" + a, site.Get(folder + "vtour/tour.xml?x=0.5"));
                int company = Company(site, user, out companyFolder, out ids, Name());
                // The company project's tour opens from its userSource folder in the same way.
                Assert.Contains("xml: \"/" + companyFolder + "vtour/tour.xml", site.Get("tour_editor.aspx?ID=" + company + "&Group=1&fs=x&x=1"));
            }
        }

        [Fact]
        public void Another_accounts_project_is_refused()
        {
            var owner = Account.Create();
            string a = Name(), folder; int[] ids;
            // The owner's site is made without a session; only the second account signs in.
            int id = Site(owner, out folder, out ids, a);
            using (var site = SiteClient.As(Account.Create()))
            {
                Assert.Equal("项目编号有误", Call(site, "ConstructionSitePano.aspx", "RemoveKr", new { fileName = a + ".jpg", projectID = id.ToString(), staffNo = owner.StaffNo.ToString(), imgPath = "" }));
                Assert.Equal("不匹配的项目编号", Call(site, "ConstructionSitePano.aspx", "OperateAsteroid", new { panoID = id.ToString(), ifCompany = "0", state = "1" }));
                Assert.DoesNotContain(a, Call(site, "ConstructionSitePano.aspx", "ShowGroupSource", new { projectID = id.ToString() }));
                // Displace on another account's row gets the same answer as a move past the end.
                Assert.Equal("该位置无法左移或者右移!", Call(site, "ConstructionSitePano.aspx", "Displace", new { imgID = ids[0].ToString(), tag = "r" }));
                Assert.Equal("不匹配的素材编号", Call(site, "CompanyPano.aspx", "ImgTitleUpdate", new { imgID = ids[0].ToString(), title = "x" }));
                Assert.Equal("不具备编辑此项目权限!", Call(site, "PanoBGM_GD.aspx", "SaveBGM", new { panoID = id.ToString(), BgmID = "1", state = "0", bgm = "" }));
                Assert.Contains("项目编号有误", site.Get("PanoGroup_GD.aspx?ID=" + id));
                Assert.Contains("项目编号有误", site.Get("HuxingAdd.aspx?projectID=" + id));
                Assert.Contains("项目编号参数有误", site.Get("tour_editor.aspx?ID=" + id));
                // The settings handler answers "0" when it refuses.
                Assert.Equal("0", site.PostForm("MyConstructionSiteSave.ashx?procName=SiteSaveaddVR", VrSettings(id)));
            }
            // Nothing changed: the image, the scene order, the asteroid flag, the unset
            // BrowsePasswords and the title are as before.
            Assert.True(File.Exists(File_(folder, a + ".jpg")));
            Assert.Equal(new[] { a }, SceneOrder(folder));
            Assert.Equal(0, Col("IFAsteroid", id));
            Assert.Equal(DBNull.Value, Col("BrowsePasswords", id));
            Assert.Equal("T" + a, Db.Scalar("select SceneTitle from imgInfoOfPanosProject where ID = @p0", ids[0]));
        }

        [Fact]
        public void A_scene_that_does_not_exist_is_refused()
        {
            var user = Account.Create();
            using (var site = SiteClient.As(user))
            {
                string folder; int[] ids;
                int id = Site(user, out folder, out ids, Name());
                // ID 0 matches no row.
                Assert.Equal("不匹配的素材编号", Call(site, "ConstructionSitePano.aspx", "ImgTitleUpdate", new { imgID = "0", title = "x" }));
                Assert.Equal("该位置无法左移或者右移!", Call(site, "ConstructionSitePano.aspx", "Displace", new { imgID = "0", tag = "l" }));
                // The first scene cannot move left.
                Assert.Equal("该位置无法左移或者右移!", Call(site, "ConstructionSitePano.aspx", "Displace", new { imgID = ids[0].ToString(), tag = "l" }));
                // A file in the project folder with no row is refused and stays on disk.
                string unlisted = Name() + ".jpg";
                File.WriteAllBytes(File_(folder, unlisted), Png);
                Assert.Equal("不具备删除此素材权限!", Call(site, "ConstructionSitePano.aspx", "RemoveKr", new { fileName = unlisted, projectID = id.ToString(), staffNo = user.StaffNo.ToString(), imgPath = "" }));
                Assert.True(File.Exists(File_(folder, unlisted)));
                // folder now names the company project.
                int company = Company(site, user, out folder, out ids);
                // An unknown file name on the company page gives 数据未能删除.
                Assert.Equal("数据未能删除", Call(site, "CompanyPano.aspx", "RemoveKr", new { fileName = Name() + ".jpg", group = "1", panoID = company.ToString(), imgPath = "" }));
            }
        }

        [Fact]
        public void Without_a_session_the_pages_ask_for_login()
        {
            using (var site = new SiteClient())
            {
                // Pages answer with a login prompt and page methods with 未登录; ID 1 needs no
                // matching row for this.
                foreach (var page in new[] { "CompanyPano.aspx", "ConstructionSitePano.aspx?ID=1", "PanoGroup.aspx?projectID=1", "PanoGroup_GD.aspx?ID=1", "PanoBGM.aspx?projectID=1", "tour_editor.aspx?ID=1" })
                    Assert.Contains("请先登录", site.Get(page));
                Assert.Equal("未登录", Call(site, "CompanyPano.aspx", "RemoveKr", new { fileName = "a.jpg", group = "1", panoID = "1", imgPath = "" }));
                Assert.Equal("未登录", Call(site, "CompanyPano.aspx", "ShowGroupSource", new { panoID = "1" }));
                Assert.Equal("未登录", Call(site, "ConstructionSitePano.aspx", "OperateAttribute", new { panoID = "1", attribute = "share", ifCompany = "0", state = "1" }));
                Assert.Equal("未登录", Call(site, "PanoBGMS.aspx", "SaveBGM", new { panoID = "1", BgmID = "1", state = "1", bgm = "" }));
            }
        }
    }
}
