/*
 * Writes cookies to the current response and reads them from the current request, so every call
 * needs HttpContext.Current inside a request; written cookies are HttpOnly, and removal sends an
 * expired empty cookie.
 */
using System;
using System.Web;

namespace Utility
{
    /// <summary>
    /// Cookie 读写
    /// </summary>
    public class CookiesHelper
    {
        public static void AddCookie(string name, string value, DateTime expires)
        {
            HttpCookie cookie = new HttpCookie(name, value);
            cookie.Expires = expires;
            cookie.HttpOnly = true;
            HttpContext.Current.Response.Cookies.Set(cookie);
        }

        public static void RemoveCookie(string name)
        {
            HttpCookie cookie = new HttpCookie(name, "");
            // An expiry a day back makes the browser drop its copy; Set replaces any cookie of
            // that name already added to this response.
            cookie.Expires = DateTime.Now.AddDays(-1);
            HttpContext.Current.Response.Cookies.Set(cookie);
        }

        public static string GetCookieValue(string name, string key)
        {
            HttpCookie cookie = HttpContext.Current.Request.Cookies[name];
            if (cookie == null) return "";
            // A missing subkey falls back to the whole value, so a plain cookie "abc" read with
            // any key gives "abc"; a missing cookie gives "".
            return cookie.Values[key] ?? cookie.Value;
        }
    }
}
