/*
 * Registers a user through a page method: it checks and consumes the session captcha, converts the
 * password, and returns the save routine's result or a Chinese error message.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class register_zfb : System.Web.UI.Page
{
    private const string CaptchaSessionKey = "RegisterCaptcha";

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    [System.Web.Services.WebMethod(EnableSession = true)]
    public static string Register1(String strUserName, String strPassword, string captcha)
    {
        // A missing session or key gives null, which is reported as expired.
        string expected = HttpContext.Current?.Session?[CaptchaSessionKey] as string;
        if (string.IsNullOrWhiteSpace(expected))
        {
            return "验证码已失效，请刷新后重试";
        }
        // Only the submitted value is trimmed, and matching is case-sensitive.
        if (string.IsNullOrWhiteSpace(captcha) || !string.Equals(expected, captcha.Trim(), StringComparison.Ordinal))
        {
            return "验证码错误";
        }
        // The captcha is cleared only after a match, so each one serves a single success.
        HttpContext.Current.Session.Remove(CaptchaSessionKey);
        String md5Password = Bussiness.Public.Cookies.PassWordMd5(strPassword);

        // The user name and OpenID are XML-escaped before they go into attributes.
        return Bussiness.Public.Public.SaveDataXML("<root><basstaff Password='" + md5Password + "' MobileTel='" + System.Security.SecurityElement.Escape(strUserName) + "'  UserType='0' Flag='1' OpenID='" + System.Security.SecurityElement.Escape(Utility.UserInfo.OpenID) + "' ></basstaff></root>", "childBasstaffAddNew");
    }

}
