/*
 * Wraps stored procedures on the "BusinessDb" connection that advance approval workflows and
 * related customer and payment updates. Each method opens the database through Enterprise
 * Library's DatabaseFactory, builds a stored procedure command with string inputs, executes it and
 * returns a string. For most methods that string is the chrReturn output value the procedure
 * fills; CusTypeFlow returns the affected-row count instead. Every method catches exceptions and
 * returns the exception message in place of a result, so failures reach callers as ordinary text.
 * Nothing is shared between calls, since each call creates its own database object and command.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Bussiness.Public
{
    /// <summary>
    /// 服务类
    /// </summary>
    public class Flow
    {

        /// <summary>
        /// 审批流程处理
        /// </summary>
        /// <param name="strDocNo">单据号</param>
        /// <param name="strFlwState">类型</param>
        /// <param name="strStaff">操作人</param>
        /// <param name="strType">1发送/2通过/3退回/4驳回'</param>
        /// <returns></returns>
        public string FlwDocFlow(string strDocNo, string strFlwState, string strStaff, string strType, double dYuE = 0)
        {
            // Runs carInvoiceFlow, passing the document number as chrBID, with strType using the 1
            // send / 2 pass / 3 return / 4 reject codes.
            Database dataBase = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand dbCommand = dataBase.GetStoredProcCommand("carInvoiceFlow");
            dataBase.AddInParameter(dbCommand, "chrBID", DbType.String, strDocNo); //必输，事物操作日志标识
            dataBase.AddInParameter(dbCommand, "chrState", DbType.String, strFlwState); //必输，操作状态
            dataBase.AddInParameter(dbCommand, "chrStaff", DbType.String, strStaff); //必输，操作人编号
            dataBase.AddInParameter(dbCommand, "chrType", DbType.String, strType); //必输，状态(1发送/2通过/3退回/4驳回)
            //输出
            dataBase.AddOutParameter(dbCommand, "chrReturn", DbType.String, 500); //返回值成功或失败
            try
            {
                dataBase.ExecuteNonQuery(dbCommand);
                // chrReturn is read only after execution. If the procedure leaves it NULL, the
                // DBNull value's ToString yields an empty string.
                return dataBase.GetParameterValue(dbCommand, "chrReturn").ToString();
            }
            catch (Exception ex)
            {
                // Returning ex.Message means a connection or procedure error arrives as the same
                // type as a normal procedure reply.
                return ex.Message;
            }
        }

        /// <summary>
        /// 审批流程处理
        /// </summary>
        /// <param name="strDocNo">单据号</param>
        /// <param name="strFlwState">类型</param>
        /// <param name="strStaff">操作人</param>
        /// <param name="strType">1发送/2通过/3退回/4驳回'</param>
        /// <returns></returns>
        public string FlwDocFlow(string strDocNo, string strFlwState, string strStaff, string strType, string strTranCom, string strTranNo)
        {
            Database dataBase = DatabaseFactory.CreateDatabase("BusinessDb");
            // The order variant calls ocity_wahCusOrderFlow with chrDocNo instead of chrBID. It
            // adds two extra inputs for the transport company and its waybill number, declared
            // after the output parameter.
            DbCommand dbCommand = dataBase.GetStoredProcCommand("ocity_wahCusOrderFlow");
            dataBase.AddInParameter(dbCommand, "chrDocNo", DbType.String, strDocNo); //必输，事物操作日志标识
            dataBase.AddInParameter(dbCommand, "chrState", DbType.String, strFlwState); //必输，操作状态
            dataBase.AddInParameter(dbCommand, "chrStaff", DbType.String, strStaff); //必输，操作人编号
            dataBase.AddInParameter(dbCommand, "chrType", DbType.String, strType); //必输，状态(1发送/2通过/3退回/4驳回)
            //输出
            dataBase.AddOutParameter(dbCommand, "chrReturn", DbType.String, 500); //返回值成功或失败
            dataBase.AddInParameter(dbCommand, "TrafficCompany", DbType.String, strTranCom); //运输公司
            dataBase.AddInParameter(dbCommand, "TrafficDocNo", DbType.String, strTranNo); //运单号
            try
            {
                dataBase.ExecuteNonQuery(dbCommand);
                return dataBase.GetParameterValue(dbCommand, "chrReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 试用单审批流程处理
        /// </summary>
        /// <param name="strDocNo">单据号</param>
        /// <param name="strFlwState">类型</param>
        /// <param name="strStaff">操作人</param>
        /// <param name="strType">1发送/2通过/3退回/4驳回'</param>
        /// <returns></returns>
        public string FlwTryDocFlow(string strDocNo, string strFlwState, string strStaff, string strType)
        {
            Database dataBase = DatabaseFactory.CreateDatabase("BusinessDb");
            // The trial-document flow calls ocity_wahCusTryFlow with only the four common inputs.
            DbCommand dbCommand = dataBase.GetStoredProcCommand("ocity_wahCusTryFlow");
            dataBase.AddInParameter(dbCommand, "chrDocNo", DbType.String, strDocNo); //必输，事物操作日志标识
            dataBase.AddInParameter(dbCommand, "chrState", DbType.String, strFlwState); //必输，操作状态
            dataBase.AddInParameter(dbCommand, "chrStaff", DbType.String, strStaff); //必输，操作人编号
            dataBase.AddInParameter(dbCommand, "chrType", DbType.String, strType); //必输，状态(1发送/2通过/3退回/4驳回)
            //输出
            dataBase.AddOutParameter(dbCommand, "chrReturn", DbType.String, 500); //返回值成功或失败
            try
            {
                dataBase.ExecuteNonQuery(dbCommand);
                return dataBase.GetParameterValue(dbCommand, "chrReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 试用单审批流程处理
        /// </summary>
        /// <param name="strDocNo">单据号</param>
        /// <param name="strFlwState">类型</param>
        /// <param name="strStaff">操作人</param>
        /// <param name="strType">1发送/2通过/3退回/4驳回'</param>
        /// <param name="strAccessStaffNo">接收人</param>
        /// <param name="strMemo">备注信息</param>
        /// <returns></returns>
        public string FlwTryDocFlow(string strDocNo, string strFlwState, string strStaff, string strType, string strAccessStaffNo, string strMemo)
        {
            Database dataBase = DatabaseFactory.CreateDatabase("BusinessDb");
            // Calls the same procedure as the four-argument overload but also sends the receiving
            // staff number and a memo. The procedure must therefore accept chrAccessStaffNo and
            // chrMemo.
            DbCommand dbCommand = dataBase.GetStoredProcCommand("ocity_wahCusTryFlow");
            dataBase.AddInParameter(dbCommand, "chrDocNo", DbType.String, strDocNo); //必输，事物操作日志标识
            dataBase.AddInParameter(dbCommand, "chrState", DbType.String, strFlwState); //必输，操作状态
            dataBase.AddInParameter(dbCommand, "chrStaff", DbType.String, strStaff); //必输，操作人编号
            dataBase.AddInParameter(dbCommand, "chrType", DbType.String, strType); //必输，状态(1发送/2通过/3退回/4驳回)

            dataBase.AddInParameter(dbCommand, "chrAccessStaffNo", DbType.String, strAccessStaffNo);
            dataBase.AddInParameter(dbCommand, "chrMemo", DbType.String, strMemo);

            //输出
            dataBase.AddOutParameter(dbCommand, "chrReturn", DbType.String, 500); //返回值成功或失败
            try
            {
                dataBase.ExecuteNonQuery(dbCommand);
                return dataBase.GetParameterValue(dbCommand, "chrReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public string CusTypeFlow(string strNo, string strType)
        {
            // Updates a registered customer's type, identified by chrNo, with the new value sent
            // as chrState. No output parameter is declared.
            Database dataBase = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand dbCommand = dataBase.GetStoredProcCommand("ocity_wahRegCusUpdateType");
            dataBase.AddInParameter(dbCommand, "chrNo", DbType.String, strNo); //必输，单据号
            dataBase.AddInParameter(dbCommand, "chrState", DbType.String, strType); //必输，状态

            try
            {
                // Returns ExecuteNonQuery's affected-row count as text, such as "1" for one
                // updated row; the count is -1 if the procedure turns row counts off with SET
                // NOCOUNT ON.
                int result = dataBase.ExecuteNonQuery(dbCommand);
                return result.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// 客户评分审批
        /// </summary>
        /// <param name="strFlwState">工作步骤</param>
        /// <param name="strCusID">客户ID</param>
        /// <param name="strResult">审批结果</param>
        /// <param name="strAmount">可下单金额</param>
        /// <returns></returns>
        public string FlwCusScoreFlow(string strFlwState, string strCusID, string strResult, string strAmount)
        {
            Database dataBase = DatabaseFactory.CreateDatabase("BusinessDb");
            // Customer score approval sends the step, customer ID, approval result and orderable
            // amount. The amount is passed as a string rather than a number, so conversion is left
            // to the procedure.
            DbCommand dbCommand = dataBase.GetStoredProcCommand("ocity_wahCusScoreFlow");
            dataBase.AddInParameter(dbCommand, "chrState", DbType.String, strFlwState); //工作步骤
            dataBase.AddInParameter(dbCommand, "chrCusID", DbType.String, strCusID);//客户ID
            dataBase.AddInParameter(dbCommand, "chrResult", DbType.String, strResult);//审批结果
            dataBase.AddInParameter(dbCommand, "chrAmount", DbType.String, strAmount); //可下单金额
            //输出
            dataBase.AddOutParameter(dbCommand, "chrReturn", DbType.String, 500); //返回值成功或失败
            try
            {
                dataBase.ExecuteNonQuery(dbCommand);
                return dataBase.GetParameterValue(dbCommand, "chrReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 合作保证金退款
        /// </summary>
        /// <param name="strCusID">客户ID</param>
        /// <param name="DocNo">单据号</param>
        /// <returns></returns>
        public string FlwReChargeFlow(string strCusID, string DocNo)
        {
            Database dataBase = DatabaseFactory.CreateDatabase("BusinessDb");
            // The deposit refund goes through ocity_wahCusRepaidUpdate, keyed by customer ID and
            // document number, and reports back through chrReturn.
            DbCommand dbCommand = dataBase.GetStoredProcCommand("ocity_wahCusRepaidUpdate");
            dataBase.AddInParameter(dbCommand, "chrCusID", DbType.String, strCusID);//客户ID
            dataBase.AddInParameter(dbCommand, "chrDocNo", DbType.String, DocNo);//单据号

            //输出
            dataBase.AddOutParameter(dbCommand, "chrReturn", DbType.String, 500); //返回值成功或失败
            try
            {
                dataBase.ExecuteNonQuery(dbCommand);
                return dataBase.GetParameterValue(dbCommand, "chrReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 保证金转货款
        /// </summary>
        /// <param name="strDocNo">单据号</param>
        /// <param name="strState">1通过，2驳回</param>
        /// <returns></returns>
        public string voucherUpdate(string strDocNo, string strState)
        {
            Database dataBase = DatabaseFactory.CreateDatabase("BusinessDb");
            // Converts a deposit into payment for the given document through carVoucherUpdate,
            // with the approval decision passed as chrState.
            DbCommand dbCommand = dataBase.GetStoredProcCommand("carVoucherUpdate");
            dataBase.AddInParameter(dbCommand, "chrDocNo", DbType.String, strDocNo);//DocNo
            dataBase.AddInParameter(dbCommand, "chrState", DbType.String, strState);//1通过，2驳回

            //输出
            dataBase.AddOutParameter(dbCommand, "chrReturn", DbType.String, 500); //返回值成功或失败
            try
            {
                // Like the other flow methods, success or failure is read only from the chrReturn
                // text or from the caught exception's message.
                dataBase.ExecuteNonQuery(dbCommand);
                return dataBase.GetParameterValue(dbCommand, "chrReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
