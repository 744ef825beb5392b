/*
 * Signs a staff member in through WeChat OAuth and then saves a permanent QR code image for them.
 * On first load, Page_Load exchanges the code from the request for an access token and openid,
 * keeps the token in session and the openid in UserInfo, and then calls ifExistToken. If there is
 * no code, or the token reply lacks either field, OpenAccess redirects instead. ifExistToken asks
 * for a QR_LIMIT_SCENE code whose scene id is the staff number, builds the image URL from the
 * returned ticket and saves the image through DownFile.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Utility;
using System.Net;
using System.Configuration;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using WeiXin.Helper;
using System.IO;

public partial class newTest : System.Web.UI.Page
{

    #region 微信变量
    public string openid = "";
    public string appid = System.Configuration.ConfigurationManager.AppSettings["AppID"];
    public string appsecret = System.Configuration.ConfigurationManager.AppSettings["AppSecret"];
    public string accesstoken;
    public string redirect_uri = System.Web.HttpUtility.UrlEncode("http://www.staffportal.example/LoginNew.aspx");

    public string code = "";
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The token stored in the session is reused; a new one is requested only when none is stored.
            if (Session["access_token"].ToStr() == "")
            {
                // The code arrives on the request after WeChat redirects back from its
                // authorization screen.
                if (!StringUtil.IsBlank(Request["code"]))//微信传过来的code
                    code = Request["code"];
                if (string.IsNullOrEmpty(code))
                {
                    OpenAccess();
                    return;
                }

                string resultJson = HttpClientHelper.GetResponse(string.Format("https://api.weixin.qq.com/sns/oauth2/access_token?appid={0}&secret={1}&code={2}&grant_type=authorization_code", appid, appsecret, code));
                JObject Jso = JObject.Parse(resultJson);
                // A reply without both fields is treated as failed, and the user is sent through
                // authorization again.
                if (Jso["access_token"] == null || Jso["openid"] == null)
                {
                    OpenAccess();
                    return;
                }
                accesstoken = Jso["access_token"].ToString();
                openid = Jso["openid"].ToString();

                Session["access_token"] = accesstoken;//存入Session
                UserInfo.OpenID = openid;


                ifExistToken();
            }
            else
            {
                ifExistToken();
            }
        }
    }

    public void ifExistToken()
    {
        string url = string.Format("https://api.weixin.qq.com/cgi-bin/qrcode/create?access_token={0}", Session["access_token"].ToStr());
        // The staff number is inserted without quotes, so the JSON is only well formed when
        // StaffNo is numeric; for example, 1024 gives "scene_id": 1024.
        string json = "{\"action_name\": \"QR_LIMIT_SCENE\", \"action_info\": {\"scene\": {\"scene_id\": " + UserInfo.StaffNo + "}}}";
        string postResult = HttpClientHelper.PostResponse(url, json);

        string ticket = JObject.Parse(postResult)["ticket"].ToStr();

        if (ticket == null)
        {
            throw new Exception("生成二维码失败：" + postResult);
        }

        // The ticket is URL-encoded so that it can travel as a query value.
        string ticketurl = string.Format("https://mp.weixin.qq.com/cgi-bin/showqrcode?ticket={0}", HttpUtility.UrlEncode(ticket));

        HttpClientHelper.GetResponse(url);

        // Each account's code goes to a file of its own under the site root.
        string filename = "test" + UserInfo.StaffNo + ".jpg";
        string path = Server.MapPath("~/") + "/" + filename;

        // Any earlier image is removed first, so the saved file always comes from the current
        // ticket.
        if (File.Exists(path))
            File.Delete(path);//删除原文件
        DownFile(ticketurl, path);//生成img文件
    }
    /// <summary>
    /// 下载文件
    /// </summary>
    /// <param name="url"></param>
    /// <param name="target"></param>
    public static void DownFile(string url, string target)
    {
        // Any failure is rethrown with the target path, message and stack trace, so the caller can
        // see which file was not written.
        try
        {
            WebClient client = new WebClient();
            byte[] buff = client.DownloadData(url);
            File.WriteAllBytes(target, buff);
        }
        catch (Exception ex)
        {
            throw new Exception("下载文件(" + target + ")失败：" + ex.Message + "|" + ex.StackTrace);
        }
    }

    public void OpenAccess()
    {
        // With no openid in session, the user goes to authorization with the snsapi_userinfo scope
        // and returns with a code to the login page; otherwise the current URL is requested again.
        if (Session["openid"] == null)
        {
            redirect_uri = System.Web.HttpUtility.UrlEncode("http://www.staffportal.example/LoginNew.aspx");
            string url_get = string.Format("https://open.weixin.qq.com/connect/oauth2/authorize?appid={0}&redirect_uri={1}&&response_type=code&scope=snsapi_userinfo&m=oauth2#wechat_redirect", appid, redirect_uri);
            Response.Redirect(url_get);
        }
        else
        {
            Response.Redirect(Request.Url.ToString());//重载该页面
        }
    }

}
