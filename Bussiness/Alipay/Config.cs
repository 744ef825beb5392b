/*
 * Holds the Alipay merchant settings as static values read once from appSettings. The static
 * constructor runs before the first use of any member. It reads partner, Apaykey, seller_email,
 * return_url and notify_url, trimming each, and fixes the charset to utf-8 and the signature type
 * to MD5. Partner, Key and Seller_email also have setters. Submit copies Key, Input_charset and
 * Sign_type when it initializes, so a Key set after that point does not reach Submit.
 */
using System;
using System.Configuration;

namespace Bussiness.Alipay
{
    internal class Config
    {
        //合作身份者ID，以2088开头由16位纯数字组成的字符串
        private static string partner = "";

        //交易安全检验码，由数字和字母组成的32位字符串
        private static string key = "";
        //收款支付宝账号，一般情况下收款账号就是签约账号
        private static string seller_email = "";

        public static string Partner //合作身份者ID
        {
            get { return partner; }
            set { partner = value; }
        }

        public static string Key//交易安全检验码
        {
            get { return key; }
            set { key = value; }
        }



        public static string Seller_email//收款支付宝账号
        {
            get { return seller_email; }
            set { seller_email = value; }
        }




        // 付完款后跳转的页面 要用 http格式的完整路径，不允许加?id=123这类自定义参数
        private static string return_url = "";
        public static string Return_url//要用 http格式的完整路径，不允许加?id=123这类自定义参数
        {
            get
            {
                return return_url;
            }
        }





        private static string notify_url = "";
        public static string Notify_url//服务器异步通知页面路径，//要用 http格式的完整路径    
        {
            get
            {
                return notify_url;
            }
        }




        //字符编码格式 目前支持utf-8
        private static string input_charset = "";
        public static string Input_charset
        {
            get
            {
                return input_charset;
            }
        }

        //签名方式 不需修改
        private static string sign_type = "";
        public static string Sign_type
        {
            get
            {
                return sign_type;
            }
        }

        /// <summary>
        /// 项目名称获
        /// </summary>
        public static string AppPath
        {
            get
            {

                // Returns the AppRoot appSetting only when it is present and non-empty, otherwise
                // an empty string, so this property never yields null.
                if (System.Configuration.ConfigurationManager.AppSettings["AppRoot"] != null && System.Configuration.ConfigurationManager.AppSettings["AppRoot"].Length > 0)
                {
                    return System.Configuration.ConfigurationManager.AppSettings["AppRoot"];
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// If partner, Apaykey, seller_email, return_url or notify_url is missing from appSettings,
        /// ToString on null throws here. The type then fails to initialize, and every later access
        /// throws TypeInitializationException.
        /// </summary>
        static Config()
        {
            //↓↓↓↓↓↓↓↓↓↓请在这里配置您的基本信息↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓
            //合作身份者ID，以2088开头由16位纯数字组成的字符串
            partner = System.Configuration.ConfigurationManager.AppSettings["partner"].ToString().Trim();

            //交易安全检验码，由数字和字母组成的32位字符串
            key = System.Configuration.ConfigurationManager.AppSettings["Apaykey"].ToString().Trim();
            //收款支付宝账号，一般情况下收款账号就是签约账号
            seller_email = System.Configuration.ConfigurationManager.AppSettings["seller_email"].ToString().Trim();
            //↑↑↑↑↑↑↑↑↑↑请在这里配置您的基本信息↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑

            string path = AppPath.ToString().Trim();
            path = path.IndexOf("/") == 0 ? path.Substring(1, path.Length - 1) : path;
            return_url = System.Configuration.ConfigurationManager.AppSettings["return_url"].ToString().Trim();
            notify_url = System.Configuration.ConfigurationManager.AppSettings["notify_url"].ToString().Trim();
            // These two are fixed here rather than read from configuration; Submit lowercases the
            // charset and uppercases the sign type when it copies them.
            input_charset = "utf-8";
            sign_type = "MD5";




        }
    }
}
