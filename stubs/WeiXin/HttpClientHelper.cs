// Stand-in for the WeChat HTTP helper (WeiXin.Helper.HttpClientHelper), which is not in the repo.
// WeChat's sign-in and QR-code service cannot be reached from here, so nothing is sent: every call
// answers the way WeChat answers when it cannot serve a request (errcode -1, "system error").
namespace WeiXin.Helper
{
    public static class HttpClientHelper
    {
        const string Unavailable = "{\"errcode\":-1,\"errmsg\":\"system error\"}";

        public static string GetResponse(string url)
        {
            return Unavailable;
        }

        public static string PostResponse(string url, string postData)
        {
            return Unavailable;
        }
    }
}
