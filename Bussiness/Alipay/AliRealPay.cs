/*
 * Builds the request that starts an Alipay instant payment for one order. pay first records the
 * customer and order number through SeleSet.VerifyOrderSave. Unless that call answered "1", pay
 * stops and returns its message. Otherwise it puts the fields into a SortedDictionary keyed by
 * Alipay's parameter names. It passes them, with Currr_url, to Service.Create_direct_pay_by_user,
 * and that call's string result becomes pay's result.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
namespace Bussiness.Alipay
{
    /// <summary>
    /// 即时到账交易接口
    /// 与支付宝即时到账（alipay.com）接口相接，生成付款请求
    /// </summary>
    public class AliRealPay
    {

        /// <summary>
        /// 生成支付宝支付接口
        /// </summary>
        /// <param name="paymentType">支付类别 1:商品购买</param>
        /// <param name="showUrl">商品展示地址，需以http://开头的完整路径，将在支付完成后页面返回时跳转到该地址</param>
        /// <param name="outTradeNo">商户订单号，商户网站订单系统中唯一订单号，必填</param>
        /// <param name="subject">订单名称，必填</param>
        /// <param name="body">订单描述</param>
        /// <param name="totalFee">付款金额，必填</param>
        /// <param name="paymethod">默认支付方式 1:网银 2:银行卡 3:支付宝余额(注意：当全部支付时可用)</param>
        /// <param name="defaultbank">默认网银代码，当支付方式为网银时有效(参考.pdf);当全部支付方式需要留空</param>
        /// <param name="antiPhishingKey">防钓鱼时间戳，若要使用请调用类文件submit中的query_timestamp函数</param>
        /// <param name="exterInvokeIp">客户端的IP地址</param>
        /// <param name="extraCommonParam">描述商品尺码、颜色等自定义参数</param>
        /// <param name="buyerEmail">默认买家支付宝账</param>
        /// <param name="royaltyType">提成类型，该值为空时无提成；10：卖家给第三方提成</param>
        /// <param name="royaltyParameters">提成信息集，与需要结合商户网站自身情况动态获取每笔交易的各分润收款账号、各分润金额、各分润说明。最多只能设置10条</param>
        /// <returns></returns>
        public static string pay(string paymentType, string showUrl,
                                    string outTradeNo, string subject,
                                    string body, string totalFee,
                                    string paymethod, string defaultbank,
                                    string antiPhishingKey, string exterInvokeIp, string extraCommonParam,
                                    string buyerEmail, string royaltyType, string royaltyParameters, string Currr_url,string cusID)
        {

            //处理重复提交问题
            string saved = Alipay.SeleSet.VerifyOrderSave(cusID,outTradeNo);
            // Any other text is the database exception message, and it comes back in the same
            // string the caller would otherwise get as the payment request.
            if (saved != "1")
            {
                return saved;
            }
            //判断是否启用二维码
            if (ConfigurationManager.AppSettings["payScene"].ToString().Trim() == "Native") {
                // Reached only when the trimmed payScene appSetting is exactly "Native"; the
                // amount sent then becomes 0.01 whatever totalFee the caller passed, and any other
                // setting leaves totalFee as given.
                totalFee = "0.01";
            }
            //把请求参数打包成数组
            SortedDictionary<string, string> sParaTemp = new SortedDictionary<string, string>();
            // The dictionary keeps its keys sorted by name. Every parameter is added here, even
            // one whose value is empty or null, and each key is a distinct literal, so Add never
            // meets a duplicate.
            sParaTemp.Add("payment_type", paymentType);
            sParaTemp.Add("show_url", showUrl);
            sParaTemp.Add("out_trade_no", outTradeNo);
            sParaTemp.Add("subject", subject);
            sParaTemp.Add("body", body);
            sParaTemp.Add("total_fee", totalFee);
            sParaTemp.Add("paymethod", paymethod);
            sParaTemp.Add("defaultbank", defaultbank);
            sParaTemp.Add("anti_phishing_key", antiPhishingKey);
            sParaTemp.Add("exter_invoke_ip", exterInvokeIp);
            sParaTemp.Add("extra_common_param", extraCommonParam);
            sParaTemp.Add("buyer_email", buyerEmail);
            sParaTemp.Add("royalty_type", royaltyType);
            sParaTemp.Add("royalty_parameters", royaltyParameters);

            // A new Service is created on every call. Currr_url travels beside the parameters
            // rather than inside them, and the returned string goes straight back to pay's caller.
            Bussiness.Alipay.Service aliservice = new Alipay.Service();
            return aliservice.Create_direct_pay_by_user(sParaTemp, Currr_url);
        }
    }
}
