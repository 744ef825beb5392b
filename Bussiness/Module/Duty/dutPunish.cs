/*
 * Lists, saves and deletes punishment records per staff member. Listing goes through the inherited
 * DisplayDataView. Saving and deleting build their dutPunishAdd and dutPunishDel commands here and
 * return the procedure's output: chrReturn for saves, the integer intReturn for deletes, or the
 * exception message when execution fails.
 */
namespace Bussiness.Module.Duty
{
    using Bussiness.Public;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;

    public class dutPunish : Public
    {
        public DataView GetData(string strStaffNo, string strSearch)
        {
            return DisplayDataView(strStaffNo, strSearch, "dutPunishGet");
        }

        public string SaveData(string strStaffNo, string strSeqno, string strContent, string strBegDate, string strEndDate, string strIfDelYearRest, string strFlag)
        {
            Database database = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand storedProcCommand = database.GetStoredProcCommand("dutPunishAdd");
            database.AddInParameter(storedProcCommand, "chrStaffNo", DbType.String, strStaffNo);
            // intSeqNo and intFlag are typed Int32 while the arguments are strings, so the caller
            // must pass integer text such as "3".
            database.AddInParameter(storedProcCommand, "intSeqNo", DbType.Int32, strSeqno);
            database.AddInParameter(storedProcCommand, "chrContent", DbType.String, strContent);
            database.AddInParameter(storedProcCommand, "chrBegDate", DbType.String, strBegDate);
            database.AddInParameter(storedProcCommand, "chrEndDate", DbType.String, strEndDate);
            database.AddInParameter(storedProcCommand, "chrIfDelYearRest", DbType.String, strIfDelYearRest);
            database.AddInParameter(storedProcCommand, "intFlag", DbType.Int32, strFlag);
            database.AddOutParameter(storedProcCommand, "chrReturn", DbType.String, 100);
            try
            {
                database.ExecuteNonQuery(storedProcCommand);
                return database.GetParameterValue(storedProcCommand, "chrReturn").ToString();
            }
            catch (Exception exception)
            {
                // The caller receives the exception message in place of the chrReturn text.
                return exception.Message;
            }
        }

        public string DeleteBase(string strStaffNo, string strSeqno)
        {
            Database database = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand storedProcCommand = database.GetStoredProcCommand("dutPunishDel");
            database.AddInParameter(storedProcCommand, "chrStaffNo", DbType.String, strStaffNo);
            database.AddInParameter(storedProcCommand, "intSeqNo", DbType.Int32, strSeqno);
            // The delete reports through a 4-byte integer output instead of a message string.
            database.AddOutParameter(storedProcCommand, "intReturn", DbType.Int32, 4);
            try
            {
                database.ExecuteNonQuery(storedProcCommand);
                // The returned string is the integer's digits, or empty if the procedure leaves
                // the output as DBNull.
                return database.GetParameterValue(storedProcCommand, "intReturn").ToString();
            }
            catch (Exception exception)
            {
                return exception.Message;
            }
        }
    }
}
