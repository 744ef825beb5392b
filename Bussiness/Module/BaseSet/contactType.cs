/*
 * Reads, saves and deletes category rows through three stored procedures on the BusinessDb
 * connection. The read returns the first result table as a DataView, or null without a DataSet.
 * Save and delete return a string output parameter of up to 100 characters, or the exception's
 * message when the call throws, so callers get text in both cases.
 */
using System;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Bussiness.Public;

namespace Bussiness.Module.BaseSet
{
    public class contactType : Bussiness.Public.Public
    {
        /// <summary>
        /// 检阅报告类别
        /// </summary>
        /// <param name="strType"></param>
        /// <returns></returns>
        public DataView FunNoticeSortGet(string strType)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("funNoticeSortGet");

            db.AddInParameter(cmd, "chrType", DbType.String, strType);
            DataSet ds = db.ExecuteDataSet(cmd);

            if (ds != null)
            {
                return ds.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 公告类别维护
        /// </summary>
        /// <param name="intSeqNo">序号</param>
        /// <param name="strSort">公告类别</param>
        /// <param name="strMemo">备注</param>
        /// <param name="strType">类别</param>
        /// <returns></returns>
        public string FunNoticeSortSave(Int32 intSeqNo, string strSort, string strMemo, string strType)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            // Although the method is named Save, it always runs funNoticeSortAdd. intSeqNo is sent
            // along, so any choice between adding and changing a row happens in the procedure.
            DbCommand cmd = db.GetStoredProcCommand("funNoticeSortAdd");

            db.AddInParameter(cmd, "intSeqNo", DbType.Int32, intSeqNo);
            db.AddInParameter(cmd, "chrSort", DbType.String, strSort);
            db.AddInParameter(cmd, "chrMemo", DbType.String, strMemo);
            db.AddInParameter(cmd, "chrType", DbType.String, strType);
            db.AddOutParameter(cmd, "chrReturn", DbType.String, 100);
            try
            {
                db.ExecuteNonQuery(cmd);
                // A DBNull output becomes an empty string through ToString. A failure message
                // comes back the same way, so callers must tell the two apart by content.
                return db.GetParameterValue(cmd, "chrReturn").ToString();
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
        /// <summary>
        /// 公告类别删除
        /// </summary>
        /// <param name="intSeqNo">公告类型序号</param>
        /// <returns></returns>
        public string FunNoticeSortDel(Int32 intSeqNo)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("funNoticeSortDel");

            db.AddInParameter(cmd, "intSeqNo", DbType.Int32, intSeqNo);
            db.AddOutParameter(cmd, "chrReturn", DbType.String, 100);
            try
            {
                db.ExecuteNonQuery(cmd);
                return db.GetParameterValue(cmd, "chrReturn").ToString();
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
    }
}
