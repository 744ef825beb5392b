/*
 * Stores and reads cookie subkey values encrypted with one static Rijndael instance, and also
 * offers two one-way hash helpers. CookieEncryption passes the value through Encryption and writes
 * it under name and key in the response cookie. CookieDecrypt reads that subkey from the request
 * and reverses it with Decrypt. Both directions take the key and IV from fixed strings via
 * GetLegalKey and GetLegalIV, so a value round-trips only while those strings are unchanged.
 * Encryption and Decrypt lock the shared algorithm object because they set its Key and IV before
 * building a transform.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Web.Security;
using System.Web;

namespace Bussiness.Public
{
    public class Cookies
    {
        public Cookies()
        { }

        /// <summary>
        /// Source text for the cipher key; it is cut or space-padded to the key length, so changing
        /// it makes every cookie written earlier unreadable.
        /// </summary>
        private static string Key="COOKIE_KEY_PLACEHOLDER";
        /// <summary>
        /// Shared by all threads; Encryption and Decrypt lock on it because they overwrite its Key
        /// and IV.
        /// </summary>
        static SymmetricAlgorithm mobjCryptoService = new RijndaelManaged();
        private static Byte[] GetLegalKey()
        {
            string sTemp = Key;
            mobjCryptoService.GenerateKey();
            // The key length in bytes sets the target length. RijndaelManaged defaults to a
            // 256-bit key, 32 bytes, so the string is padded with spaces or cut to 32 characters.
            int intLength = mobjCryptoService.Key.Length;
            if (sTemp.Length > intLength)
                sTemp = sTemp.Substring(0, intLength);
            else if (sTemp.Length < intLength)
                sTemp = sTemp.PadRight(intLength, ' ');

            // ASCII gives one byte per character, so the byte count equals the padded length.
            return ASCIIEncoding.ASCII.GetBytes(sTemp);
        }

        private static Byte[] GetLegalIV()
        {
            string sTemp = "COOKIE_IV_PLACEHOLDER";
            mobjCryptoService.GenerateIV();
            // The IV length follows the 128-bit default block size, 16 bytes, so this string is
            // cut or padded to 16 characters.
            int intLength = mobjCryptoService.IV.Length;
            if (sTemp.Length > intLength)
                sTemp = sTemp.Substring(0, intLength);
            else if (sTemp.Length < intLength)
                sTemp = sTemp.PadRight(intLength, ' ');

            return ASCIIEncoding.ASCII.GetBytes(sTemp);
        }

        /// <summary>
        /// Cookies加密存储
        /// </summary>
        /// <param name="name"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void CookieEncryption(string name, string key, string value)
        {
            // The cookie stores the Base64 ciphertext, never the plain value.
            value = Encryption(value);

            HttpCookie mycookie = null;
            // The incoming request cookie is reused when present so its other subkeys are kept and
            // sent back; otherwise a new cookie is made.
            if (object.Equals(HttpContext.Current.Request.Cookies[name], null))
            {
                mycookie = new HttpCookie(name);
            }
            else { mycookie = HttpContext.Current.Request.Cookies[name]; }
            if (object.Equals(mycookie.Values[key], null))
            {
                mycookie.Values.Add(key, value);
            }
            else
            {
                mycookie.Values[key] = value;
            }
            // Every write moves the expiry to 365 days from now.
            mycookie.Expires = DateTime.Now.AddDays(365);
            HttpContext.Current.Response.AppendCookie(mycookie);
        }

        /// <summary>
        /// Cookies解密
        /// </summary>
        /// <param name="name"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string CookieDecrypt(string name, string key)
        {
            HttpCookie cookie = HttpContext.Current.Request.Cookies[name];
            // A missing cookie or subkey yields string.Empty; a present but altered value throws
            // from Decrypt instead.
            if (object.Equals(cookie, null) || object.Equals(cookie.Values[key], null))
                return string.Empty;
            return Decrypt(cookie.Values[key]);
        }

        /// <summary>
        /// 加密字符
        /// </summary>
        /// <param name="Source"></param>
        /// <returns></returns>
        public static string Encryption(string Source)
        {
            lock (mobjCryptoService)
            {
            Byte[] bKey = GetLegalKey();
            Byte[] bIV = GetLegalIV();

            Byte[] bytIn = UTF8Encoding.UTF8.GetBytes(Source);//获取字符串的字节数组
            MemoryStream ms = new MemoryStream();//创建内存流

            mobjCryptoService.Key = bKey;//设置密钥
            mobjCryptoService.IV = bIV;//设置初始化向量(用于对称算法的初始化向量)

            ICryptoTransform encrypto = mobjCryptoService.CreateEncryptor();
            //创建加密流（定义了以指定模式运行的数据流，即读或写。参数1：要加密的内存流；参数二：要执行的加密转换操作；参数3：访问模式）
            CryptoStream cs = new CryptoStream(ms, encrypto, CryptoStreamMode.Write);

            //写入加密流
            cs.Write(bytIn, 0, bytIn.Length);
            // FlushFinalBlock writes the padded last block; without it the output would be cut
            // short.
            cs.FlushFinalBlock();
            // MemoryStream.ToArray still works after Close, so reading the bytes after closing is
            // valid.
            ms.Close();

            return Convert.ToBase64String(ms.ToArray());//把内存流对象写入字节数组，并转换成字符串
            }

        }
        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="Source"></param>
        /// <returns></returns>
        public static string Decrypt(string Source)
        {
            lock (mobjCryptoService)
            {
            // Input that is not valid Base64 throws a FormatException here, inside the lock.
            Byte[] bytIn = Convert.FromBase64String(Source);
            MemoryStream ms = new MemoryStream(bytIn, 0, bytIn.Length);

            mobjCryptoService.Key = GetLegalKey();
            mobjCryptoService.IV = GetLegalIV();
            ICryptoTransform encrypto = mobjCryptoService.CreateDecryptor();

            CryptoStream cs = new CryptoStream(ms, encrypto, CryptoStreamMode.Read);
            StreamReader sr = new StreamReader(cs);
            // StreamReader decodes as UTF-8 by default, which matches the UTF-8 bytes that
            // Encryption wrote.
            return sr.ReadToEnd();
            }
        }

        /// <summary>
        /// 加密字符串。
        /// </summary>
        /// <param name="strInitialText"></param>
        /// <returns></returns>
        public static string encrypt(string strInitialText)
        {
            // Hashes the input's bytes in the system default code page with SHA-1, then maps the
            // 20 hash bytes back to characters in that same code page, so the result depends on
            // the machine's code page.
            byte[] bytValue = System.Text.Encoding.Default.GetBytes(strInitialText);
            byte[] bytHash = System.Security.Cryptography.SHA1.Create().ComputeHash(bytValue);
            char[] cArrHash = System.Text.Encoding.Default.GetChars(bytHash);
            string strHash = "";
            foreach (char chr in cArrHash)
            {
                strHash = strHash + chr.ToString();
            }
            return strHash;
        }

        /// <param name="strPassWord">要加密的字符串。</param>
        /// <returns></returns>
        public static string PassWordMd5(string strPassWord)
        {
            // Returns the MD5 hash as 32 uppercase hexadecimal characters.
            strPassWord = FormsAuthentication.HashPasswordForStoringInConfigFile(strPassWord, "md5");
            return strPassWord;
        }
    }
}
