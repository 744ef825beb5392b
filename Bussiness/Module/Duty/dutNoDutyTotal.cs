/*
 * Returns the dutNoDutyTotal result as a view. Without a department number it goes through the
 * inherited DisplayDataView; with one, this class builds the command itself and adds a chrDeptNo
 * parameter.
 */
namespace Bussiness.Module.Duty
{
    using Bussiness.Public;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;

    public class dutNoDutyTotal : Public
    {
        public DataView GetDataM(string strDocNo, string strSearch)
        {
            return DisplayDataView(strDocNo, strSearch, "dutNoDutyTotal");
        }

        public DataView GetDataM(string strDocNo, string strSearch, string strDepNo)
        {
            Database database = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand storedProcCommand = database.GetStoredProcCommand("dutNoDutyTotal");
            database.AddInParameter(storedProcCommand, "chrNo", DbType.String, strDocNo);
            database.AddInParameter(storedProcCommand, "chrSearch", DbType.String, strSearch);
            database.AddInParameter(storedProcCommand, "chrDeptNo", DbType.String, strDepNo);
            DataSet set = database.ExecuteDataSet(storedProcCommand);
            // Callers must be ready for a null view from this branch, and Tables[0] still needs at
            // least one result set.
            if (set != null)
            {
                return set.Tables[0].DefaultView;
            }
            return null;
        }
    }
}
