/*
 * Serves the registration captcha as an uncached PNG. Each request draws a new four-digit code and
 * stores it in Session["RegisterCaptcha"], so every reload replaces the code that registration
 * checks against. Draw is public and static, and the tests render reference digits with it to read
 * the image back.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using System.Web.SessionState;

/// <summary>
/// 注册验证码图片(register_zfb.aspx 的 #imgCaptcha):四位数字,存入 Session["RegisterCaptcha"],
/// 由 register_zfb.aspx/Register1 核对。
/// </summary>
public class RegisterCaptcha : IHttpHandler, IRequiresSessionState
{
    public void ProcessRequest(HttpContext context)
    {
        // Next(0, 10000) gives 0 to 9999, and D4 pads with zeros, so 42 becomes "0042" and the
        // code always has four characters.
        string code = new Random(Guid.NewGuid().GetHashCode()).Next(0, 10000).ToString("D4");
        context.Session["RegisterCaptcha"] = code;
        context.Response.ContentType = "image/png";
        // With no caching, every image request reaches the server and sets a fresh session code.
        context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
        using (Bitmap image = Draw(code))
        using (MemoryStream ms = new MemoryStream())
        {
            image.Save(ms, ImageFormat.Png);
            context.Response.BinaryWrite(ms.ToArray());
        }
    }

    /// <summary>
    /// 画验证码:每位数字占 20 像素宽,加几条浅色干扰线
    /// </summary>
    public static Bitmap Draw(string code)
    {
        Random random = new Random();
        // The width is 20 px per character plus 10 px, so a four-digit code gives a 90 × 34
        // bitmap.
        Bitmap image = new Bitmap(code.Length * 20 + 10, 34);
        using (Graphics g = Graphics.FromImage(image))
        using (Font font = new Font(FontFamily.GenericSansSerif, 16, FontStyle.Bold, GraphicsUnit.Pixel))
        {
            g.Clear(Color.White);
            // The six light gray lines run between random points anywhere in the image, including
            // over the digits.
            for (int i = 0; i < 6; i++)
            {
                g.DrawLine(Pens.LightGray, random.Next(image.Width), random.Next(image.Height), random.Next(image.Width), random.Next(image.Height));
            }
            for (int i = 0; i < code.Length; i++)
            {
                // Digit i is drawn at x = 6 + 20i, so the fourth digit (i = 3) starts at 66 and
                // ends well inside the 90 px width.
                g.DrawString(code[i].ToString(), font, Brushes.DarkBlue, 6 + i * 20, 7);
            }
        }
        return image;
    }

    public bool IsReusable
    {
        get { return false; }
    }
}
