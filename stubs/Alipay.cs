// Stand-in for the Alipay payment SDK classes (Bussiness.Alipay.Core, Bussiness.Alipay.Service),
// which are not in the repo and whose payment service cannot be reached here. Core does the
// plain work its callers need (filter, sign, join); Service answers that no payment was made.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace Bussiness.Alipay
{
    public static class Core
    {
        /// <summary>Drops empty values and the sign fields.</summary>
        public static Dictionary<string, string> FilterPara(SortedDictionary<string, string> dicArrayPre)
        {
            var result = new Dictionary<string, string>();
            foreach (var pair in dicArrayPre)
            {
                string key = pair.Key.ToLower();
                if (key != "sign" && key != "sign_type" && !string.IsNullOrEmpty(pair.Value))
                    result.Add(pair.Key, pair.Value);
            }
            return result;
        }

        /// <summary>MD5 of "k=v&amp;..." followed by the key.</summary>
        public static string BuildMysign(Dictionary<string, string> dicArray, string key, string signType, string inputCharset)
        {
            string text = string.Join("&", dicArray.Select(p => p.Key + "=" + p.Value)) + key;
            using (var md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.GetEncoding(inputCharset).GetBytes(text));
                return string.Concat(hash.Select(b => b.ToString("x2")));
            }
        }

        public static string CreateLinkStringUrlencode(Dictionary<string, string> dicArray, Encoding code)
        {
            return string.Join("&", dicArray.Select(p => p.Key + "=" + HttpUtility.UrlEncode(p.Value, code)));
        }
    }

    public class Service
    {
        /// <summary>No payment service here: the order stays unpaid.</summary>
        public string Create_direct_pay_by_user(SortedDictionary<string, string> sParaTemp, string currentUrl)
        {
            return "支付服务不可用,订单未支付";
        }
    }
}
