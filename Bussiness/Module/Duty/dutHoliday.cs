/*
 * Adds and deletes holiday records through the dutHolidayAdd and dutHolidayDel stored procedures.
 * Both report their outcome as text: the procedure's chrReturn output on success, or the exception
 * message on failure.
 */
namespace Bussiness.Module.Duty
{
    using Bussiness.Public;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;

    public class dutHoliday : Public
    {
        public string DutHolidayAdd(int intSeqNo, string strName, string strBegTime, string strEndTime, string strMemo, string strDeptNo, int intFlag)
        {
            Database database = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand storedProcCommand = database.GetStoredProcCommand("dutHolidayAdd");
            database.AddInParameter(storedProcCommand, "intSeqNo", DbType.Int32, intSeqNo);
            database.AddInParameter(storedProcCommand, "chrDayName", DbType.String, strName);
            database.AddInParameter(storedProcCommand, "chrBegTime", DbType.String, strBegTime);
            database.AddInParameter(storedProcCommand, "chrEndTime", DbType.String, strEndTime);
            database.AddInParameter(storedProcCommand, "chrMemo", DbType.String, strMemo);
            database.AddInParameter(storedProcCommand, "chrDeptNo", DbType.String, strDeptNo);
            database.AddInParameter(storedProcCommand, "intFlag", DbType.Int32, intFlag);
            // The procedure's result message comes back in this 100-character string output
            // parameter rather than in a result set.
            database.AddOutParameter(storedProcCommand, "chrReturn", DbType.String, 100);
            // Only execution and reading the output are guarded; a failure in CreateDatabase or
            // while adding parameters still propagates as an exception.
            try
            {
                database.ExecuteNonQuery(storedProcCommand);
                // A DBNull output becomes an empty string through ToString.
                return database.GetParameterValue(storedProcCommand, "chrReturn").ToString();
            }
            catch (Exception exception)
            {
                // The error text goes back in the same string as a normal procedure message, so
                // callers can tell them apart only by reading the text.
                return exception.Message;
            }
        }

        /// <summary>
        /// Uses the same chrReturn contract as DutHolidayAdd, keyed only by the sequence number.
        /// </summary>
        public string DutHolidayDel(int intSeqNo)
        {
            Database database = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand storedProcCommand = database.GetStoredProcCommand("dutHolidayDel");
            database.AddInParameter(storedProcCommand, "intSeqNo", DbType.Int32, intSeqNo);
            database.AddOutParameter(storedProcCommand, "chrReturn", DbType.String, 100);
            try
            {
                database.ExecuteNonQuery(storedProcCommand);
                return database.GetParameterValue(storedProcCommand, "chrReturn").ToString();
            }
            catch (Exception exception)
            {
                return exception.Message;
            }
        }
    }
}
