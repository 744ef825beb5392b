/*
 * Wraps four stored procedures in the BusinessDb database through Enterprise Library's Database
 * and DbCommand. Each method creates the Database from the BusinessDb name, binds string input
 * parameters and runs ExecuteNonQuery. It then returns a string: the chrRetrurn output where one
 * is declared, the fixed "1" for VerifyOrderSave, or the exception message when anything throws.
 * Results and errors share one string, and callers tell them apart by content. Two methods are
 * instance methods and two are static, yet none uses instance state.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;

namespace Bussiness.Alipay
{
    /// <summary>
    /// 业务类
    /// 注：所有业务层代码 请添加在此类
    /// </summary>
    public class SeleSet
    {
        /// <summary>
        /// The class has no fields, so the instance methods work only from their arguments.
        /// </summary>
        public SeleSet()
        {
        }
        /// <summary>
        /// 写入订单时更新相应信息
        /// </summary>
        /// <param name="strTrade_no">支付宝交易流水号。</param>
        /// <param name="strOrder_no">订单编号</param>
        /// <param name="strTotal_fee">该 笔订单的资金总额</param>
        /// <param name="strSubject">商品的标题／交易标题／订单标题／订单关键字等</param>
        /// <param name="strBody">该笔订单的备注</param>
        /// <param name="strBuyer_email">买家支付宝账号</param>
        /// <param name="strTrade_status">等同于支付宝的状态（TRADE_FINISHED,TRADE_SUCCESS）</param>
        /// <returns></returns>
        public string verifyResult(string strTrade_no, string strOrder_no, string strTotal_fee, string strSubject, string strBody, string strBuyer_email, string strTrade_status)
        {
            // The BusinessDb entry is resolved anew on each call; nothing is cached in this class
            // between calls.
            Database TestData = DatabaseFactory.CreateDatabase("BusinessDb");
            // Every input is bound as DbType.String, so the amount in strTotal_fee reaches
            // torsafenVerifyUpdate as text.
            System.Data.Common.DbCommand dbCommand = TestData.GetStoredProcCommand("torsafenVerifyUpdate");
            TestData.AddInParameter(dbCommand, "chrTrade_no", DbType.String, strTrade_no);
            TestData.AddInParameter(dbCommand, "chrOrder_no", DbType.String, strOrder_no);
            TestData.AddInParameter(dbCommand, "chrstrTotal_fee", DbType.String, strTotal_fee);
            TestData.AddInParameter(dbCommand, "chrSubject", DbType.String, strSubject);
            TestData.AddInParameter(dbCommand, "chrBody", DbType.String, strBody);
            TestData.AddInParameter(dbCommand, "chrBuyer_email", DbType.String, strBuyer_email);
            TestData.AddInParameter(dbCommand, "chrTrade_status", DbType.String, strTrade_status);

            // The output holds up to 100 characters, and the procedure's reply is read from it
            // after execution.
            TestData.AddOutParameter(dbCommand, "chrRetrurn", DbType.String, 100);
            try
            {
                TestData.ExecuteNonQuery(dbCommand);
                // Reached only when ExecuteNonQuery succeeds; an output left NULL comes back as
                // DBNull, whose ToString gives an empty string.
                return TestData.GetParameterValue(dbCommand, "chrRetrurn").ToString();
            }
            catch (Exception ex)
            {
                // Connection, parameter and procedure errors all end here and are returned as
                // text. A caller that compares the result against an expected status sees a
                // mismatch, not an exception.
                return ex.Message;
            }
        }
        /// <summary>
        /// 充值保存（后期后台保存添加数据到充值明细表,当前前台添加数据为后台审核）
        /// (torsafenRechargeAdd)
        /// </summary>
        /// <param name="strDocNo">充值本地单号</param>
        /// <param name="strTrade_no">支付宝单号</param>
        /// <param name="strCusID">会员编号</param>
        /// <param name="strTotal_fee">金额</param>
        /// <param name="strBody">说明</param>
        /// <param name="strBuyer_email">支付宝账号</param>
        /// <param name="strTrade_status">支付宝状态</param>
        /// <param name="strfalg">充值方式：0，代表支付宝</param>
        /// <param name="strState">充值状态：0，代表已支付</param>
        /// <returns></returns>
        public string verifyRechResult(string strDocNo, string strTrade_no, string strCusID, string strTotal_fee, string strBody, string strBuyer_email, string strTrade_status, string strState, string strfalg)
        {
            Database TestData = DatabaseFactory.CreateDatabase("BusinessDb");
            System.Data.Common.DbCommand dbCommand = TestData.GetStoredProcCommand("torsafenRechargeAdd");
            // Binding is by name. chrFlag receives strfalg and chrState receives strState, even
            // though the signature lists strState before strfalg, so positional callers must
            // follow the signature order.
            TestData.AddInParameter(dbCommand, "chrDocNo", DbType.String, strDocNo);
            TestData.AddInParameter(dbCommand, "chrTrade_no", DbType.String, strTrade_no);
            TestData.AddInParameter(dbCommand, "chrCusID", DbType.String, strCusID);
            TestData.AddInParameter(dbCommand, "chrstrTotal_fee", DbType.String, strTotal_fee);
            TestData.AddInParameter(dbCommand, "chrBody", DbType.String, strBody);
            TestData.AddInParameter(dbCommand, "chrBuyer_email", DbType.String, strBuyer_email);
            TestData.AddInParameter(dbCommand, "chrTrade_status", DbType.String, strTrade_status);
            TestData.AddInParameter(dbCommand, "chrFlag", DbType.String, strfalg);
            TestData.AddInParameter(dbCommand, "chrState", DbType.String, strState);
            TestData.AddOutParameter(dbCommand, "chrRetrurn", DbType.String, 100);
            try
            {
                TestData.ExecuteNonQuery(dbCommand);
                // As in verifyResult, the 100-character output text is the method's result on
                // success.
                return TestData.GetParameterValue(dbCommand, "chrRetrurn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// 保存会员支付表(注：支付宝中的本地单号中》'】'改为‘,’)
        /// wahverifyOrderSave
        /// </summary>
        /// <param name="strCusID">会员编号</param>
        /// <param name="strDocNo">支付宝本地单号</param>
        /// <returns></returns>
        public static string VerifyOrderSave(string strCusID, string strDocNo)
        {
            // The fixed "1" marks success because this procedure has no output parameter; any
            // failure returns the exception message instead. AliRealPay.pay calls this first and
            // builds no payment form when it fails.
            Database TestData = DatabaseFactory.CreateDatabase("BusinessDb");
            System.Data.Common.DbCommand dbCommand = TestData.GetStoredProcCommand("wahverifyOrderSave");
            TestData.AddInParameter(dbCommand, "chrCusID", DbType.String, strCusID);
            TestData.AddInParameter(dbCommand, "chrDocNo", DbType.String, strDocNo);
            try
            {
                TestData.ExecuteNonQuery(dbCommand);

                return "1";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

        }
        /// <summary>
        /// 根据传入的单号保存充值表。
        /// </summary>
        /// <param name="strchrDocNo"></param>
        /// <param name="strType">充值:0 ,其他RETURN 1</param>
        /// <returns></returns>
        public static string torsafenRechargeSave(string strchrDocNo,string strType)
        {
            // This method calls torsafenRechargeAutoUpdate, a different procedure from the
            // torsafenRechargeAdd used by verifyRechResult, and strType goes to chrType as text.
            Database TestData = DatabaseFactory.CreateDatabase("BusinessDb");
            System.Data.Common.DbCommand dbCommand = TestData.GetStoredProcCommand("torsafenRechargeAutoUpdate");
            TestData.AddInParameter(dbCommand, "chrDocNo", DbType.String, strchrDocNo);
            TestData.AddInParameter(dbCommand, "chrType", DbType.String, strType);
            // This output allows 200 characters, twice the size used by verifyResult and
            // verifyRechResult.
            TestData.AddOutParameter(dbCommand, "chrRetrurn", DbType.String, 200);
            try
            {
                TestData.ExecuteNonQuery(dbCommand);
                return TestData.GetParameterValue(dbCommand, "chrRetrurn").ToString();
            }
            catch (Exception ex)
            {
                // As in the rest of the class, a failure comes back as the exception message
                // instead of being thrown.
                return ex.Message;
            }

        }
    }
}
