/*
 * Encrypts strings into subkeys of a one-year HTTP cookie and decrypts them again, using one
 * static Rijndael object whose key and IV are rebuilt from the Key field and a literal string on
 * every call. CookieEncryption runs the value through Encryption and appends the cookie to the
 * response; CookieDecrypt reads the request cookie and hands the subkey to Decrypt. Both crypto
 * methods lock the shared object while they set Key and IV and create their transform. Two
 * separate helpers return SHA1 and MD5 hashes of a string.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Web;

namespace Bussiness.Module.BaseSet
{
    public class Cookies
    {

        #region private members
        /// <summary>
        /// Shared by every call. RijndaelManaged defaults to CBC mode with PKCS7 padding, a 256-bit
        /// key and a 128-bit block, so the derived key is 32 bytes and the IV is 16.
        /// </summary>
        private static SymmetricAlgorithm mobjCryptoService = new RijndaelManaged();
        /// <summary>
        /// Key text. GetLegalKey cuts it or pads it with spaces to the key length, so any
        /// characters past the 32nd are ignored.
        /// </summary>
        private static string Key = "YOUR_COOKIE_ENCRYPTION_KEY";
        #endregion

        public Cookies()
        {
        }

        #region Encryption/Decrypiton
        /// <summary>
        /// Get the key
        /// </summary>
        /// <returns>Byte of Secretkey</returns>
        private static Byte[] GetLegalKey()
        {
            string sTemp = Key;

            // GenerateKey is called only to read the key length. It replaces the shared Key with a
            // random one, which the caller overwrites at once, so this method must run under the
            // caller's lock.
            mobjCryptoService.GenerateKey();
            int intLength = mobjCryptoService.Key.Length;

            // Example: for a 32-byte key, a 40-character string keeps its first 32 characters and
            // a 10-character string gets 22 trailing spaces.
            if (sTemp.Length > intLength)
            {
                sTemp = sTemp.Substring(0, intLength);
            }
            else if (sTemp.Length < intLength)
            {
                sTemp = sTemp.PadRight(intLength, ' ');
            }
            
            return System.Text.Encoding.ASCII.GetBytes(sTemp);
        }

        /// <summary>
        /// Get the vector for encryption
        /// </summary>
        /// <returns>IV</returns>
        private static Byte[] GetLegalIV()
        {
            string sTemp = "YOUR_COOKIE_ENCRYPTION_IV";

            // Same pattern for the IV: GenerateIV only supplies the block length, which is 16
            // bytes by default.
            mobjCryptoService.GenerateIV();
            int intLength = mobjCryptoService.IV.Length;

            if (sTemp.Length > intLength)
            {
                sTemp = sTemp.Substring(0, intLength);
            }
            else if (sTemp.Length < intLength)
            {
                sTemp = sTemp.PadRight(intLength, ' ');
            }
            
            return System.Text.Encoding.ASCII.GetBytes(sTemp);
        }


        /// <summary>
        /// Cookie Encryption
        /// </summary>
        /// <param name="name">Cookie Name</param>
        /// <param name="key">Key</param>
        /// <param name="value">Value</param>
        /// <returns></returns>
        public static void CookieEncryption(string name, string key, string value)
        {
            // A null value throws inside Encryption before any cookie is read.
            value = Encryption(value);

           //1、检查之前是否存过名为"name"的cookie。 判断之前是否保存过"name"cookie,一般为覆盖写入新键值对
            HttpCookie cookies = null;
            // Starting from the request's cookie keeps its other subkeys, which the browser would
            // otherwise lose when the response cookie replaces it.
            if (object.Equals(HttpContext.Current.Request.Cookies[name], null))
            {
                cookies = new HttpCookie(name);
            }
            else
            {              
                cookies = HttpContext.Current.Request.Cookies[name]; //加载存在的cookie
            }
            
            // Values.Add on a key that already exists would append a second value instead of
            // replacing it, so the indexer is used in that case.
            if (object.Equals(cookies.Values[key], null))
            {
                cookies.Values.Add(key, value);
            }
            else
            {                
                cookies.Values[key] = value; //修改此cookie下键值。
            }

            cookies.Expires = System.DateTime.Now.AddDays(365);//设置或保存一年有效
            HttpContext.Current.Response.AppendCookie(cookies);//保存cookie

            return;
        }

        /// <summary>
        /// Cookie Decryption
        /// </summary>
        /// <param name="name">Cookie Name</param>
        /// <param name="key">Key</param>
        /// <returns></returns>
        public static string CookieDecrypt(string name, string key)
        {
            HttpCookie cookie = HttpContext.Current.Request.Cookies[name];
            // No cookie gives null. A cookie that lacks this subkey passes null to Decrypt, where
            // Convert.FromBase64String throws.
            if (cookie == null)
            {
                return null;
            }
            return Decrypt(cookie.Values[key]);           
        }

        /// <summary>
        /// Encryption
        /// </summary>
        /// <param name="Source">Source</param>     
        /// <returns>Crypto string</returns>
        #region  Encryption

        public static string Encryption(string Source)
        {
            // Example: five UTF-8 bytes pad to one 16-byte block, so the result is 16 cipher
            // bytes, or 24 Base64 characters.
            Byte[] toEncryptArray = System.Text.Encoding.UTF8.GetBytes(Source);
            System.IO.MemoryStream objMemoryStream = new System.IO.MemoryStream();

            ICryptoTransform objCryptoTransform;
            lock (mobjCryptoService)
            {
                mobjCryptoService.Key = GetLegalKey();
                mobjCryptoService.IV = GetLegalIV();

                objCryptoTransform = mobjCryptoService.CreateEncryptor();
            }

            CryptoStream objCryptoStream = new CryptoStream(objMemoryStream, objCryptoTransform, CryptoStreamMode.Write);

            objCryptoStream.Write(toEncryptArray, 0, toEncryptArray.Length);

            // Writes the padded final block; without this call the last block would be missing
            // from the output.
            objCryptoStream.FlushFinalBlock();

            objMemoryStream.Close();

            return Convert.ToBase64String(objMemoryStream.ToArray());
        }
        #endregion


        /// <summary>
        /// Decrypt
        /// </summary>
        /// <param name="Source">Decrypted string</param>     
        /// <returns>Normal String</returns>

        #region  Decrypt
        public static string Decrypt(string Source)
        {

            // Input that is not Base64 throws FormatException here. A different key or altered
            // ciphertext can throw CryptographicException while ReadToEnd removes the padding.
            Byte[] toEncryptArray = Convert.FromBase64String(Source);

            System.IO.MemoryStream objMemoryStream = new System.IO.MemoryStream(toEncryptArray, 0, toEncryptArray.Length);

            ICryptoTransform objCryptoTransform;
            lock (mobjCryptoService)
            {
                mobjCryptoService.Key = GetLegalKey();
                mobjCryptoService.IV = GetLegalIV();

                objCryptoTransform = mobjCryptoService.CreateDecryptor();
            }

            CryptoStream objCryptoStream = new CryptoStream(objMemoryStream, objCryptoTransform, CryptoStreamMode.Read);

            // StreamReader defaults to UTF-8, which matches the encoding that Encryption used.
            System.IO.StreamReader objStreamReader = new System.IO.StreamReader(objCryptoStream);

            return objStreamReader.ReadToEnd();
        }
        #endregion

        public static string encrypt(string strInitialText)
        {
            // SHA1 of the default code page bytes gives 20 bytes. These are decoded back to
            // characters with the same code page, and the loop joins those characters into the
            // result.
            Byte[] bytes = System.Text.Encoding.Default.GetBytes(strInitialText);
            Byte[] hashbytes = SHA1.Create().ComputeHash(bytes);
            char[] arr = System.Text.Encoding.Default.GetChars(hashbytes);
            string strReslut = string.Empty;
            foreach (char c in arr)
            {
                strReslut += c.ToString();
            }
            return strReslut;
        }

        #endregion

        /// <summary>
        /// 密码加密，C#密码加密算法 用[二次加密的密码为系统密码] 思路：
        /// (1)对用户明文密码加密FormsAuthentication.HashPasswordForStoringInConfigFile
        /// (2)用二次加密的密码登录（不能使用原始密码登录）
        /// （3）以二次加密的密码为系统密码保存数据库
        /// </summary>
        /// <param name="strPassWord"></param>
        /// <returns></returns>
        public static string PassWordMd5(string strPassWord)
        {
            //加密方式：sha1,md5
            strPassWord = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(strPassWord, "md5");
            // The result is the MD5 hash as 32 uppercase hexadecimal characters.
            return strPassWord;
        }

    }
}
