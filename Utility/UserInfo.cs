/*
 * Exposes per-user login values as static properties backed by the current ASP.NET session. Some
 * properties use Session directly; others go through SetValue and GetValue, which also keep a
 * 30-day cookie named by the session ID plus the key, protected with MachineKey using that same
 * name as purpose. GetValue prefers the session entry and falls back to the cookie, so a value
 * outlives its session entry only while the session ID stays the same. Some property pairs share a
 * session key, such as VVID and VID on "VID", so setting one changes the other.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Security.Cryptography;



namespace Utility
{
    public abstract class UserInfo
    {
        /// <summary>
        /// Returns null outside a request; every property below then throws when it indexes the
        /// session.
        /// </summary>
        public static HttpSessionState Session
        {
            get
            {
                if (HttpContext.Current != null)
                {
                    return HttpContext.Current.Session;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Serves both as cookie-name prefix and as protection purpose, so a new session ID makes
        /// older cookies unreachable and unreadable.
        /// </summary>
        public static string SessId
        {
            get
            {
                return Session.SessionID;
            }
        }

        /// <summary>
        /// 移除cookie
        /// </summary>
        /// <param name="key"></param>
        public static void Remove(string key)
        {
            // Only the cookie is deleted; a Session entry under the same key stays and GetValue
            // keeps returning it.
            CookiesHelper.RemoveCookie(SessId + key);
        }

        private static void SetValue(string key, string value)
        {
            Session[key] = value;
            // Session holds the plain value while the cookie holds the protected token, expiring
            // 30 days from now.
            CookiesHelper.AddCookie(SessId + key, ProtectCookieValue(key, value), System.DateTime.Now.AddDays(30));
        }

        private static string ProtectCookieValue(string key, string value)
        {
            byte[] data = System.Text.Encoding.UTF8.GetBytes(value ?? string.Empty);
            // The purposes "UserInfo" and SessId+key bind the token to one key and session, so a
            // token copied into another cookie name fails to unprotect; UrlTokenEncode yields
            // cookie-safe text.
            return HttpServerUtility.UrlTokenEncode(MachineKey.Protect(data, "UserInfo", SessId + key));
        }

        private static string UnprotectCookieValue(string key, string value)
        {
            // A missing or empty cookie value reads as an empty string.
            if (string.IsNullOrEmpty(value)) return string.Empty;
            // Decoding or verification failures, such as altered tokens or a different machine
            // key, turn into an empty string instead of an exception.
            try
            {
                byte[] token = HttpServerUtility.UrlTokenDecode(value);
                if (token == null) return string.Empty;
                byte[] data = MachineKey.Unprotect(token, "UserInfo", SessId + key);
                return data == null ? string.Empty : System.Text.Encoding.UTF8.GetString(data);
            }
            catch (CryptographicException)
            {
                return string.Empty;
            }
            catch (FormatException)
            {
                return string.Empty;
            }
        }



        private static string GetValue(string key)
        {
            // An empty session value counts as absent, so stored empty strings fall through to the
            // cookie.
            string value = Extensions.ToStr(Session[key]);
            if (value != "")
            {
                return value;
            }

            // Looks up the cookie under the same SessId+key name that SetValue wrote.
            value = Extensions.ToStr(CookiesHelper.GetCookieValue(SessId + key, SessId + key));
            // Both branches return a string, so GetValue-backed properties never return null,
            // unlike the direct Session properties.
            return UnprotectCookieValue(key, value);
        }



        /// <summary>
        /// 员工账号
        /// </summary>
        public static string CusID { set { Session["CusID"] = value; } get { return (Session["CusID"] as string); } }
        /// <summary>
        /// 登陆账号类型
        /// </summary>
        public static string CusType { set { Session["CusType"] = value; } get { return (Session["CusType"] as string); } }
        /// <summary>
        /// Like its neighbours, this stores only in Session with no cookie copy; the getter yields
        /// null when unset or when a non-string is stored.
        /// </summary>
        public static string MID { set { Session["MID"] = value; } get { return (Session["MID"] as string); } }
        /// <summary>
        /// 登陆账号
        /// </summary>
        public static string LoginID { set { Session["LoginID"] = value; } get { return (Session["LoginID"] as string); } }
        /// <summary>
        /// 姓名
        /// </summary>
        public static string TrueName { set { Session["TrueName"] = value; } get { return (Session["TrueName"] as string); } }
        /// <summary>
        /// 供应商ID
        /// </summary>
        public static string VVID { set { Session["VID"] = value; } get { return (Session["VID"] as string); } }
        /// <summary>
        /// 供应商账号
        /// </summary>
        public static string VLoginID { set { Session["VenID"] = value; } get { return (Session["VenID"] as string); } }
        /// <summary>
        /// 姓名
        /// </summary>
        public static string VTrueName { set { Session["TrueName"] = value; } get { return (Session["TrueName"] as string); } }

        /// <summary>
        /// 员工号(BS2)
        /// </summary>
        public static string StaffNo_BS { set { SetValue("StaffNo_BS", value); } get { return (GetValue("StaffNo_BS")); } }
        /// <summary>
        /// 员工姓名(BS2)
        /// </summary>
        public static string StaffName_BS { set { SetValue("StaffName_BS", value); } get { return (GetValue("StaffName_BS")); } }
        /// <summary>
        /// 登录账户(BS2)
        /// </summary>
        public static string UserID_BS { set { SetValue("UserID_BS", value); } get { return (GetValue("UserID_BS")); } }


        /// <summary>
        /// 职务编号
        /// </summary>
        public static string TitleNo { set { SetValue("TitleNo", value); } get { return (GetValue("TitleNo")); } }
        /// <summary>
        /// 用户账户
        /// </summary>
        public static string UserName { set { SetValue("UserName", value); } get { return (GetValue("UserName")); } }

        /// <summary>
        /// 用户编号
        /// </summary>
        public static string CusNo { set { SetValue("CusNo", value); } get { return (GetValue("CusNo")); } }

        /// <summary>
        /// 用户名称
        /// </summary>
        public static string CusName { set { SetValue("CusName", value); } get { return (GetValue("CusName")); } }

        /// <summary>
        /// 企仓积分
        /// </summary>
        public static string JF { set { SetValue("JF", value); } get { return (GetValue("JF")); } }

        /// <summary>
        /// 网站地址
        /// </summary>
        public static string URL { set { SetValue("URL", value); } get { return (GetValue("URL")); } }

        /// <summary>
        /// 员工号
        /// </summary>
        public static string StaffNo { set { SetValue("StaffNo", value); } get { return (GetValue("StaffNo")); } }
        /// <summary>
        /// 员工姓名
        /// </summary>
        public static string StaffName { set { SetValue("StaffName", value); } get { return (GetValue("StaffName")); } }
        /// <summary>
        /// 登录账户
        /// </summary>
        public static string UserID { set { SetValue("UserID", value); } get { return (GetValue("UserID")); } }
        /// <summary>
        /// 用户类型
        /// </summary>
        public static string UserType { set { SetValue("UserType", value); } get { return (GetValue("UserType")); } }
        /// <summary>
        /// 部门编号
        /// </summary>
        public static string DeptNo { set { SetValue("DeptNo", value); } get { return (GetValue("DeptNo")); } }

        /// <summary>
        /// 临时授权使用人编号
        /// </summary>
        public static string TempCID { set { SetValue("TempCID", value); } get { return (GetValue("TempCID")); } }

        /// <summary>
        /// 临时授权使用人工作路径
        /// </summary>
        public static string TempPath { set { SetValue("TempPath", value); } get { return (GetValue("TempPath")); } }


        /// <summary>
        /// 是否属于临时授权
        /// </summary>
        public static string IFMar { set { SetValue("IFMar", value); } get { return (GetValue("IFMar")); } }

        /// <summary>
        /// 授权人身份
        /// </summary>
        public static string MarStr { set { SetValue("MarStr", value); } get { return (GetValue("MarStr")); } }

        /// <summary>
        /// 授权人职位
        /// </summary>
        public static string ConTitle { set { SetValue("ConTitle", value); } get { return (GetValue("ConTitle")); } }

        /// <summary>
        /// 维护人类型
        /// </summary>
        public static string TempType { set { SetValue("TempType", value); } get { return (GetValue("TempType")); } }
        /// <summary>
        /// 部门名称
        /// </summary>
        public static string DeptName { set { SetValue("DeptName", value); } get { return (GetValue("DeptName")); } }
        /// <summary>
        /// 公司
        /// </summary>
        public static string Company { set { SetValue("Company", value); } get { return (GetValue("Company")); } }


        /// <summary>
        /// 新浪认证码
        /// </summary>
        public static string Sina_AccessToken { set { Session["sina_access_token"] = value; } get { return (Session["sina_access_token"] as string); } }

        /// <summary>
        /// 供应商ID (如果是供应商,则获取此字段的值)
        /// 如果用户想拥有多个角色,那么应该重新设计session
        /// 而不是在这里添加类似的session
        /// </summary>
        public static string VID { set { Session["VID"] = value; } get { return (Session["VID"] as string); } }
        /// <summary>
        /// 供应商账号(如果是供应商,则获取此字段的值)
        /// </summary>
        public static string VenID { set { Session["VenID"] = value; } get { return (Session["VenID"] as string); } }

        /// <summary>
        /// 供应商名称
        /// </summary>
        public static string VenName { set { Session["VenName"] = value; } get { return (Session["VenName"] as string); } }

        /// <summary>
        /// 微信:Open ID
        /// </summary>
        public static string OpenID { get { return (Session["OpenID"] as string); } set { Session["OpenID"] = value; } }

    }
}
