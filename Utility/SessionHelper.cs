/*
 * Wraps HttpContext.Current.Session to store a string or a string array under a name. Every
 * AddSession overload also sets the whole session's Timeout in minutes, 20 unless given, so the
 * latest call decides expiry for all keys.
 */
using System.Web;


namespace Utility
{
    /// <summary>
    ///SessionHelper 的摘要说明
    /// </summary>
    public class SessionHelper
    {
        public static void AddSession(string SessionName, string Value)
        {
            HttpContext.Current.Session[SessionName] = Value;
            HttpContext.Current.Session.Timeout = 20;//20分钟
        }
        public static void AddSession(string SessionName, string[] Values)
        {
            HttpContext.Current.Session[SessionName] = Values;
            HttpContext.Current.Session.Timeout = 20;//20分钟
        }
        public static void AddSession(string SessionName, string Value, int iExpires)
        {
            HttpContext.Current.Session[SessionName] = Value;
            HttpContext.Current.Session.Timeout = iExpires;
        }
        public static void AddSession(string SessionName, string[] Values, int iExpires)
        {
            HttpContext.Current.Session[SessionName] = Values;
            HttpContext.Current.Session.Timeout = iExpires;
        }
        public static string GetSession(string SessionName)
        {
            if (HttpContext.Current.Session[SessionName] == null)
                return null;
            // ToString lets a stored non-string value still come back as text.
            return HttpContext.Current.Session[SessionName].ToString();
        }
        public static string[] GetSessions(string SessionName)
        {
            if (HttpContext.Current.Session[SessionName] == null)
                return null;
            // Throws InvalidCastException if the key holds a single string rather than an array.
            return (string[])HttpContext.Current.Session[SessionName];
        }
        public static void DelSession(string SessionName)
        {
            // The key is set to null rather than removed, so GetSession and GetSessions return
            // null afterwards.
            HttpContext.Current.Session[SessionName] = null;
        }
    }
}
