using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using MySqlConnector;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Tests
{
    /// <summary>
    /// A browser's view of the running site (scripts/test.sh starts it): one cookie jar, no
    /// automatic redirects, page methods posted as JSON the way the pages' scripts post them.
    /// </summary>
    public class SiteClient : IDisposable
    {
        public static readonly string BaseUrl = (Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8180/").TrimEnd('/') + "/";
        readonly HttpClient http;
        public readonly CookieContainer Cookies = new CookieContainer();

        public SiteClient()
        {
            http = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = false, UseCookies = true });
            http.BaseAddress = new Uri(BaseUrl);
            http.Timeout = TimeSpan.FromMinutes(2);
        }

        public HttpResponseMessage Send(HttpMethod method, string path, HttpContent content = null)
        {
            var request = new HttpRequestMessage(method, path) { Content = content };
            return http.SendAsync(request).Result;
        }

        /// <summary>GET a page; returns its body.</summary>
        public string Get(string path)
        {
            return Send(HttpMethod.Get, path).Content.ReadAsStringAsync().Result;
        }

        /// <summary>POST a form (application/x-www-form-urlencoded); returns the body.</summary>
        public string PostForm(string path, IDictionary<string, string> fields)
        {
            return Send(HttpMethod.Post, path, new FormUrlEncodedContent(fields)).Content.ReadAsStringAsync().Result;
        }

        /// <summary>POST multipart form data with one file; returns the body.</summary>
        public string PostFile(string path, IDictionary<string, string> fields, string fileField, string fileName, byte[] data, string contentType)
        {
            var content = new MultipartFormDataContent();
            foreach (var f in fields) content.Add(new StringContent(f.Value), f.Key);
            var file = new ByteArrayContent(data);
            file.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentType);
            content.Add(file, fileField, fileName);
            return Send(HttpMethod.Post, path, content).Content.ReadAsStringAsync().Result;
        }

        /// <summary>Calls a [WebMethod] of a page as jQuery's ajax does; returns the "d" value.</summary>
        public JToken PageMethod(string page, string method, object args)
        {
            var body = new StringContent(JsonConvert.SerializeObject(args ?? new { }), Encoding.UTF8, "application/json");
            var response = Send(HttpMethod.Post, page + "/" + method, body);
            string text = response.Content.ReadAsStringAsync().Result;
            if (!response.IsSuccessStatusCode) throw new InvalidOperationException(page + "/" + method + ": " + (int)response.StatusCode + " " + text);
            return JObject.Parse(text)["d"];
        }

        /// <summary>Collects a page's hidden ASP.NET fields and posts the form back with the given values.</summary>
        public string PostBack(string path, IDictionary<string, string> values)
        {
            string page = Get(path);
            var fields = new Dictionary<string, string>();
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(page, "<input type=\"hidden\" name=\"(__[A-Z]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                fields[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            foreach (var v in values) fields[v.Key] = v.Value;
            return PostForm(path, fields);
        }

        /// <summary>Logs in on LoginNew.aspx as a user does; returns the page method's answer ("1" on success).</summary>
        public string LoginUser(Account account)
        {
            return (string)PageMethod("LoginNew.aspx", "checkPwd", new { telephone = account.Mobile, pwd = account.Password });
        }

        /// <summary>Logs in on Manager/LoginAdmin.aspx; returns checkPwd's answer ("1" on success).</summary>
        public string LoginAdmin(Account account)
        {
            return (string)PageMethod("Manager/LoginAdmin.aspx", "checkPwd", new { telephone = account.Mobile, pwd = account.Password });
        }

        /// <summary>A new client logged in as a new account of the given type.</summary>
        public static SiteClient As(Account account)
        {
            var client = new SiteClient();
            string answer = account.UserType == 3 ? client.LoginAdmin(account) : client.LoginUser(account);
            if (answer != "1") throw new InvalidOperationException("login failed: " + answer);
            return client;
        }

        public void Dispose() { http.Dispose(); }
    }

    /// <summary>An account made for one test (basStaff row, password stored as PassWordMd5 stores it).</summary>
    public class Account
    {
        static int counter;
        public int StaffNo;
        public string Mobile;
        public string Password = "pw123456";
        public int UserType;

        /// <summary>userType: 0 free, 1 VIP, 2 child (of superior), 3 admin.</summary>
        public static Account Create(int userType = 0, int? superior = null, string name = "测试用户")
        {
            var a = new Account { UserType = userType };
            a.Mobile = "139" + (DateTime.Now.Ticks % 10000000).ToString("D7") + System.Threading.Interlocked.Increment(ref counter) % 10;
            a.StaffNo = Db.Insert("insert into basStaff (StaffName, MobileTel, Password, userType, SuperiorAccount, VIPStartTime, VIPEndTime) values (@p0, @p1, upper(md5(@p2)), @p3, @p4, @p5, @p6)",
                name, a.Mobile, a.Password, userType, superior, DateTime.Today, DateTime.Today.AddYears(1));
            return a;
        }
    }

    /// <summary>The database the test script starts, for arranging data and reading what a job wrote.</summary>
    public static class Db
    {
        public static readonly string ConnectionString = Environment.GetEnvironmentVariable("TEST_DB")
            ?? "Server=127.0.0.1;Port=13406;Database=renovation;User ID=site;Password=site;Character Set=utf8mb4;Allow User Variables=true";

        public static object Scalar(string sql, params object[] args)
        {
            using (var c = Command(sql, args)) return c.ExecuteScalar();
        }

        public static int Exec(string sql, params object[] args)
        {
            using (var c = Command(sql, args)) return c.ExecuteNonQuery();
        }

        /// <summary>Inserts and returns LAST_INSERT_ID().</summary>
        public static int Insert(string sql, params object[] args)
        {
            using (var c = Command(sql + "; select last_insert_id();", args)) return Convert.ToInt32(c.ExecuteScalar());
        }

        static MySqlCommand Command(string sql, object[] args)
        {
            var conn = new MySqlConnection(ConnectionString);
            conn.Open();
            var cmd = new MySqlCommand(sql, conn);
            for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            cmd.Disposed += (s, e) => conn.Dispose();
            return cmd;
        }

        /// <summary>The site root the test script laid out (files the jobs write land there).</summary>
        public static readonly string SiteRoot = Environment.GetEnvironmentVariable("SITE_ROOT") ?? "";
    }
}
