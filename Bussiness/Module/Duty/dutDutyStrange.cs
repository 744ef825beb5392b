/*
 * Reads strange-duty documents, adjustment (调休) details and overtime rush records, and deletes
 * strange-duty documents by staff and sequence number. The one-argument getters build a
 * stored-procedure command themselves with a single chrSearch parameter. The three-argument
 * overloads send the same procedure names, plus a key and a sort clause, through
 * Public.Public.DisplayDataView_OrderBy. The delete method returns "1" or the exception message.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace Bussiness.Module.Duty
{
    /// <summary>
    ///  突发事件
    /// </summary>
    public class dutDutyStrange : Public.Public
    {
        /// <summary>
        ///  获取单据
        /// </summary>
        /// <param name="strSearch"></param>
        /// <returns></returns>
        public DataView DutDutyStrangeGet(string strSearch)
        {
            Database DataBase1 = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand myDbCommand = DataBase1.GetStoredProcCommand("dutDutyStrangeGet");
            DataBase1.AddInParameter(myDbCommand, "chrSearch", DbType.String, strSearch);
            DataSet DataSet1 = DataBase1.ExecuteDataSet(myDbCommand);
            // A null DataSet gives a null view; otherwise the first table is assumed to exist.
            if (DataSet1 != null)
            {
                return DataSet1.Tables[0].DefaultView;
            }
            return null;
        }

        /// <summary>
        /// 获取调休单
        /// </summary>
        /// <param name="strSearch"></param>
        /// <returns></returns>
        public DataView DutAdjustDetailGet(string strSearch)
        {
            Database DataBase1 = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand myDbCommand = DataBase1.GetStoredProcCommand("dutAdjustDetailGet");
            DataBase1.AddInParameter(myDbCommand, "chrSearch", DbType.String, strSearch);
            DataSet DataSet1 = DataBase1.ExecuteDataSet(myDbCommand);
            if (DataSet1 != null)
            {
                return DataSet1.Tables[0].DefaultView;
            }
            return null;
        }

        /// <summary>
        /// 获取调休单
        /// </summary>
        /// <param name="strSearch"></param>
        /// <returns></returns>
        public DataView DutAdjustDetailGet(string strNo, string strSearch, string strOrderBy)
        {
            // Same procedure as the one-argument overload, but the key, filter and sort go through
            // the shared helper instead of a locally built command.
            return Public.Public.DisplayDataView_OrderBy(
                strNo, strSearch, strOrderBy, "dutAdjustDetailGet"); ;
        }

        /// <summary>
        ///  获取加班抢班
        /// </summary>
        /// <param name="strSearch"></param>
        /// <returns></returns>
        public DataView DutRepairRushGet(string strSearch)
        {
            Database DataBase1 = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand myDbCommand = DataBase1.GetStoredProcCommand("dutRepairRushGet");
            DataBase1.AddInParameter(myDbCommand, "chrSearch", DbType.String, strSearch);
            DataSet DataSet1 = DataBase1.ExecuteDataSet(myDbCommand);
            if (DataSet1 != null)
            {
                return DataSet1.Tables[0].DefaultView;
            }
            return null;
        }


        /// <summary>
        /// 加班抢班
        /// </summary>
        /// <param name="strNo"></param>
        /// <param name="strSearch"></param>
        /// <param name="strOrderBy"></param>
        /// <returns></returns>
        public DataView DutRepairRushGet(string strNo, string strSearch, string strOrderBy)
        {
            return Public.Public.DisplayDataView_OrderBy(
                strNo, strSearch, strOrderBy, "dutRepairRushGet");
        }

        /// <summary>
        /// Uses its own procedure, dutRepairRushGet1, with a key and search text but no sort.
        /// </summary>
        public DataView DutRepairRushGet1(string strNo, string strSearch)
        {
            return Public.Public.DisplayDataView(strNo, strSearch, "dutRepairRushGet1");
        }

        /// <summary>
        ///  单据删除
        /// </summary>
        public string DutyStrangeDel(string strStaffNo, string strSeqNo)
        {

            Database DataBase1 = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand myDbCommand = DataBase1.GetStoredProcCommand("dutDutyStrangeDel");
            // Both keys are needed to identify the document row to delete.
            DataBase1.AddInParameter(myDbCommand, "chrStaffNo", DbType.String, strStaffNo);
            DataBase1.AddInParameter(myDbCommand, "chrSeqNo", DbType.String, strSeqNo);
            try
            {
                // Exceptions thrown while executing are turned into the returned message, so
                // callers must test for "1" instead of catching.
                DataBase1.ExecuteNonQuery(myDbCommand);
                return "1";
            }
            catch (Exception exp)
            {
                return exp.Message;
            }            
        }
    }
}
