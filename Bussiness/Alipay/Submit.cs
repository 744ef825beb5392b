/*
 * Turns a sorted parameter set into a signed Alipay request. It then either renders the request as
 * a self-submitting HTML form or sends it over HTTP and parses the XML reply. Every path goes
 * through BuildRequestPara, which passes the parameters through Core.FilterPara and signs them
 * with Core.BuildMysign. The signing uses the key, sign type and charset copied from Config, and
 * sign and sign_type are appended afterwards. SendPostInfo and SendGetInfo turn failures inside
 * their try into an error XML document, while Query_timestamp lets its exceptions propagate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Web;
using System.Xml;

namespace Bussiness.Alipay
{
    /// <summary>
    /// 类名：Submit
    /// 功能：支付宝各接口请求提交类
    /// 详细：构造支付宝各接口表单HTML文本，获取远程HTTP数据
    /// </summary>
    public class Submit
    {
        //支付宝网关地址（新）
        private static string GATEWAY_NEW = "https://mapi.alipay.com/gateway.do?";

        //安全检验码，以数字和字母组成的32位字符
        private static string _key = "";

        //字符编码格式 目前支持 gbk 或 utf-8
        private static string _input_charset = "";

        //签名方式 不需修改
        private static string _sign_type = "";



        /// <summary>
        /// Runs once before Submit is first used and forces Config's static constructor. The copies
        /// are normalized here, with the key and charset lowercased and the sign type uppercased,
        /// and are not refreshed afterwards.
        /// </summary>
        static Submit()
        {
            _key = Config.Key.Trim().ToLower();

            _input_charset = Config.Input_charset.Trim().ToLower();

            _sign_type = Config.Sign_type.Trim().ToUpper();
        }


        #region 私有方法

        /// <summary>
        /// 生成要请求给支付宝的参数数组
        /// </summary>
        /// <param name="sParaTemp">请求前的参数数组</param>
        /// <returns>要请求的参数数组</returns>
        private static Dictionary<string, string> BuildRequestPara(SortedDictionary<string, string> sParaTemp)
        {
            //待签名请求参数数组
            Dictionary<string, string> sPara = new Dictionary<string, string>();
            //签名结果
            string mysign = "";

            //过滤签名参数数组
            sPara = Bussiness.Alipay.Core.FilterPara(sParaTemp);

            //获得签名结果
            mysign = Bussiness.Alipay.Core.BuildMysign(sPara, _key, _sign_type, _input_charset);

            //签名结果与签名方式加入请求参数数组
            sPara.Add("sign", mysign);
            // sign and sign_type are added only after BuildMysign has run, so neither is part of
            // the signed content.
            sPara.Add("sign_type", _sign_type);

            return sPara;
        }


        /// <summary>
        /// 生成要请求给支付宝的参数数组
        /// </summary>
        /// <param name="sParaTemp">请求前的参数数组</param>
        /// <returns>要请求的参数数组字符串</returns>
        private static string BuildRequestParaToString(SortedDictionary<string, string> sParaTemp, Encoding code)
        {
            //待签名请求参数数组
            Dictionary<string, string> sPara = new Dictionary<string, string>();
            // The signed dictionary is URL-encoded with the given Encoding by
            // Core.CreateLinkStringUrlencode; SendPostInfo and SendGetInfo pass the same Encoding
            // they use for the request.
            sPara = BuildRequestPara(sParaTemp);

            //把参数组中所有元素，按照“参数=参数值”的模式用“&”字符拼接成字符串
            string strRequestData = Bussiness.Alipay.Core.CreateLinkStringUrlencode(sPara, code);

            return strRequestData;
        }

        #endregion


        #region 公开方法


        /// <summary>
        /// 建立请求，以表单HTML形式构造（默认）
        /// </summary>
        /// <param name="sParaTemp">请求参数数组</param>
        /// <param name="gateway">网关地址</param>
        /// <param name="strMethod">提交方式。两个值可选：post、get</param>
        /// <param name="strButtonValue">确认按钮显示文字</param>
        /// <returns>提交表单HTML文本</returns>
        public static string BuildFormHtml(SortedDictionary<string, string> sParaTemp, string gateway, string strMethod, string strButtonValue)
        {
            //待请求参数数组
            Dictionary<string, string> dicPara = new Dictionary<string, string>();
            dicPara = BuildRequestPara(sParaTemp);

            StringBuilder sbHtml = new StringBuilder();

            // The charset is appended straight onto gateway, so a gateway ending in "?" gives an
            // action ending "?_input_charset=utf-8". The method is lowercased and trimmed, so
            // "POST " becomes "post".
            sbHtml.Append("<form id='alipaysubmit' name='alipaysubmit' action='" + HttpUtility.HtmlAttributeEncode(gateway + "_input_charset=" + _input_charset) + "' method='" + HttpUtility.HtmlAttributeEncode(strMethod.ToLower().Trim()) + "'>");

            foreach (KeyValuePair<string, string> temp in dicPara)
            {
                // Every entry, including sign and sign_type, becomes one hidden input, with its
                // key and value passed through HtmlAttributeEncode first.
                sbHtml.Append("<input type='hidden' name='" + HttpUtility.HtmlAttributeEncode(temp.Key) + "' value='" + HttpUtility.HtmlAttributeEncode(temp.Value) + "'/>");
            }

            //submit按钮控件请不要含有name属性
            sbHtml.Append("<input type='submit' value='" + HttpUtility.HtmlAttributeEncode(strButtonValue) + "' style='display:none;'></form>");

            // The inline script submits the form as soon as the page renders it, which is why the
            // button can stay hidden. The form id and the script's forms['alipaysubmit'] lookup
            // must match.
            sbHtml.Append("<script>document.forms['alipaysubmit'].submit();</script>");

            return sbHtml.ToString();
        }

        /// <summary>
        /// 建立请求，以表单HTML形式构造（支持自定义提交）
        /// </summary>
        /// <param name="sParaTemp">请求参数数组</param>
        /// <param name="strMethod">提交方式。两个值可选：post、get</param>
        /// <param name="strButtonValue">确认按钮显示文字</param>
        /// <returns>提交表单HTML文本</returns>
        public static string BuildRequest(SortedDictionary<string, string> sParaTemp, string strMethod, string strButtonValue)
        {
            //待请求参数数组
            Dictionary<string, string> dicPara = new Dictionary<string, string>();
            dicPara = BuildRequestPara(sParaTemp);

            StringBuilder sbHtml = new StringBuilder();

            // The markup matches BuildFormHtml, except that the action always uses GATEWAY_NEW and
            // the caller cannot choose the gateway.
            sbHtml.Append("<form id='alipaysubmit' name='alipaysubmit' action='" + HttpUtility.HtmlAttributeEncode(GATEWAY_NEW + "_input_charset=" + _input_charset) + "' method='" + HttpUtility.HtmlAttributeEncode(strMethod.ToLower().Trim()) + "'>");

            foreach (KeyValuePair<string, string> temp in dicPara)
            {
                sbHtml.Append("<input type='hidden' name='" + HttpUtility.HtmlAttributeEncode(temp.Key) + "' value='" + HttpUtility.HtmlAttributeEncode(temp.Value) + "'/>");
            }

            //submit按钮控件请不要含有name属性
            sbHtml.Append("<input type='submit' value='" + HttpUtility.HtmlAttributeEncode(strButtonValue) + "' style='display:none;'></form>");

            sbHtml.Append("<script>document.forms['alipaysubmit'].submit();</script>");

            return sbHtml.ToString();
        }

        /// <summary>
        /// 以POST方式向网关发送请求，获取服务器返回的XML信息
        /// 注意：远程解析XML出错，与服务器是否支持SSL等配置有关
        /// </summary>
        /// <returns>服务器返回的XML，出错时为error节点</returns>
        public static XmlDocument SendPostInfo(SortedDictionary<string, string> sParaTemp, string gateway)
        {
            // The encoding is resolved from the configured charset outside the try, so an unknown
            // charset name throws to the caller instead of becoming an error document.
            Encoding code = Encoding.GetEncoding(_input_charset);

            //待请求参数数组字符串
            string strRequestData = BuildRequestParaToString(sParaTemp, code);

            //把数组转换成流中所需字节数组类型
            byte[] bytesRequestData = code.GetBytes(strRequestData);

            //构造请求地址
            string strUrl = gateway + "_input_charset=" + _input_charset;

            //获取服务器返回信息
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                //设置HttpWebRequest基本信息
                HttpWebRequest myReq = (HttpWebRequest)HttpWebRequest.Create(strUrl);
                myReq.Method = "post";
                myReq.ContentType = "application/x-www-form-urlencoded";
                // Taken from the encoded byte array, so it matches exactly what is written to the
                // request stream below.
                myReq.ContentLength = bytesRequestData.Length;

                //填充POST数据
                Stream requestStream = myReq.GetRequestStream();
                requestStream.Write(bytesRequestData, 0, bytesRequestData.Length);
                // The body is complete once the stream is closed, and this must happen before
                // GetResponse is called.
                requestStream.Close();

                //发送POST数据请求服务器
                using (HttpWebResponse HttpWResp = (HttpWebResponse)myReq.GetResponse())
                using (Stream myStream = HttpWResp.GetResponseStream())
                using (XmlTextReader reader = new XmlTextReader(myStream))
                {
                    // A reply carrying a DTD makes Load throw, and that exception is handled by
                    // the catch below like any other.
                    reader.DtdProcessing = DtdProcessing.Prohibit;
                    xmlDoc.Load(reader);
                }
            }
            catch (Exception exp)
            {
                // Network failures, HTTP error statuses (GetResponse throws WebException for
                // these) and malformed XML all reach here. SecurityElement.Escape escapes markup
                // characters in the message before it is wrapped, and the caller receives a
                // document whose root element is error.
                string strXmlError = "<error>" + SecurityElement.Escape(exp.Message) + "</error>";
                xmlDoc.LoadXml(strXmlError);
            }
            return xmlDoc;
        }

        /// <summary>
        /// 以GET方式向网关发送请求，获取服务器返回的XML信息
        /// 注意：远程解析XML出错，与IIS服务器配置有关
        /// </summary>
        /// <returns>服务器返回的XML，出错时为error节点</returns>
        public static XmlDocument SendGetInfo(SortedDictionary<string, string> sParaTemp, string gateway)
        {
            Encoding code = Encoding.GetEncoding(_input_charset);

            //待请求参数数组字符串
            string strRequestData = BuildRequestParaToString(sParaTemp, code);

            //构造请求地址
            string strUrl = gateway + strRequestData;

            //获取服务器返回信息
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                //设置HttpWebRequest基本信息
                HttpWebRequest myReq = (HttpWebRequest)HttpWebRequest.Create(strUrl);
                myReq.Method = "get";

                //发送请求
                using (HttpWebResponse HttpWResp = (HttpWebResponse)myReq.GetResponse())
                using (Stream myStream = HttpWResp.GetResponseStream())
                using (XmlTextReader reader = new XmlTextReader(myStream))
                {
                    reader.DtdProcessing = DtdProcessing.Prohibit;
                    xmlDoc.Load(reader);
                }
            }
            catch (Exception exp)
            {
                string strXmlError = "<error>" + SecurityElement.Escape(exp.Message) + "</error>";
                xmlDoc.LoadXml(strXmlError);
            }
            return xmlDoc;
        }

        /// <summary>
        /// 用于防钓鱼，调用接口query_timestamp来获取时间戳的处理函数
        /// </summary>
        /// <returns>时间戳字符串</returns>
        public static string Query_timestamp()
        {
            // Reads Config.Partner and Config.Input_charset directly rather than Submit's
            // normalized copies, so a Partner changed through its setter is used here.
            string url = GATEWAY_NEW + "service=query_timestamp&" + "partner=" + Config.Partner + "&_input_charset=" + Config.Input_charset;
            XmlTextReader Reader = new XmlTextReader(url);
            Reader.DtdProcessing = DtdProcessing.Prohibit;

            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                xmlDoc.Load(Reader);
            }
            finally
            {
                // The finally closes the reader even when Load throws; the exception itself is not
                // caught and reaches the caller.
                Reader.Close();
            }

            // If the reply lacks /alipay/response/timestamp/encrypt_key, SelectSingleNode returns
            // null and reading InnerText throws NullReferenceException.
            string encrypt_key = xmlDoc.SelectSingleNode("/alipay/response/timestamp/encrypt_key").InnerText;

            return encrypt_key;
        }

        #endregion
    }
}
