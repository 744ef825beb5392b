/*
 * Reads one staff member's duty detail from BusinessDb by calling one of two stored procedures
 * with the same staff number and date text. Each returns the first result table as a view, and
 * each call opens its own Database object.
 */
namespace Bussiness.Module.Duty
{
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;

    public class MyDuty
    {
        public DataView DutDutyDetailGet(string strStaffNo, string strTrnDate)
        {
            Database database = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand storedProcCommand = database.GetStoredProcCommand("dutDutyDetailGet");
            database.AddInParameter(storedProcCommand, "StaffNo", DbType.String, strStaffNo);
            database.AddInParameter(storedProcCommand, "TrnDate", DbType.String, strTrnDate);
            // Tables[0] is read with no null or count check, so the procedure must return at least
            // one result set or an exception reaches the caller.
            return database.ExecuteDataSet(storedProcCommand).Tables[0].DefaultView;
        }

        public DataView DutMonthDutyDetailGet(string strStaffNo, string strTrnDate)
        {
            Database database = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand storedProcCommand = database.GetStoredProcCommand("dutMonthDutyDetailGet");
            database.AddInParameter(storedProcCommand, "StaffNo", DbType.String, strStaffNo);
            database.AddInParameter(storedProcCommand, "TrnDate", DbType.String, strTrnDate);
            return database.ExecuteDataSet(storedProcCommand).Tables[0].DefaultView;
        }
    }
}
