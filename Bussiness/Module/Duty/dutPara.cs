/*
 * Reads and updates parameter settings through the basParaGet and basParaUpdate stored procedures.
 * The read returns the first result table as a view or null; the update returns the procedure's
 * chrReturn text or the exception message.
 */
namespace Bussiness.Module.Duty
{
    using Bussiness.Public;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;

    public class dutPara : Public
    {
        public DataView DutParaGet(string search)
        {
            Database database = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand storedProcCommand = database.GetStoredProcCommand("basParaGet");
            database.AddInParameter(storedProcCommand, "chrSearch", DbType.String, search);
            DataSet set = database.ExecuteDataSet(storedProcCommand);
            if (set != null)
            {
                return set.Tables[0].DefaultView;
            }
            return null;
        }

        /// <summary>
        /// intSeqNo selects the row, chrVerflag is passed as given, and the new value always
        /// travels as a string in chrParaValue.
        /// </summary>
        public string DutParaUpdate(int intSeqNo, string strVerflag, string strParaValue)
        {
            Database database = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand storedProcCommand = database.GetStoredProcCommand("basParaUpdate");
            database.AddInParameter(storedProcCommand, "intSeqNo", DbType.Int32, intSeqNo);
            database.AddInParameter(storedProcCommand, "chrVerflag", DbType.String, strVerflag);
            database.AddInParameter(storedProcCommand, "chrParaValue", DbType.String, strParaValue);
            database.AddOutParameter(storedProcCommand, "chrReturn", DbType.String, 100);
            try
            {
                database.ExecuteNonQuery(storedProcCommand);
                // A DBNull output becomes an empty string here.
                return database.GetParameterValue(storedProcCommand, "chrReturn").ToString();
            }
            catch (Exception exception)
            {
                // The error text comes back in the same string as a normal result message, so
                // callers can only tell them apart by content.
                return exception.Message;
            }
        }
    }
}
