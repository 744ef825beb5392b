/*
 * Reads current and historical rest statistics and saves, updates and records rest changes from
 * XML, mapping each call onto a stored procedure. Most members delegate to the inherited Public
 * helpers; GetRptData and CreateHisData build their own commands.
 */
namespace Bussiness.Module.Duty
{
    using Bussiness.Public;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;

    public class dutRestStat : Public
    {
        public DataView GetDataM(string strStaffNo, string strSearch)
        {
            return DisplayDataView(strStaffNo, strSearch, "dutRestStatGet");
        }

        public DataView GetDataM_His(string strStaffNo, string strSearch)
        {
            return DisplayDataView(strStaffNo, strSearch, "dutRestStatGetHisData");
        }

        public string SaveData(string strParaXml)
        {
            return SaveDataXML(strParaXml, "dutRestStatAdd");
        }

        /// <summary>
        /// Follows the same XML path as SaveData but calls dutRestStatUpdate, so add and update
        /// differ only in the procedure name.
        /// </summary>
        public string UpdateData(string strParaXml)
        {
            return SaveDataXML(strParaXml, "dutRestStatUpdate");
        }

        /// <summary>
        /// Sends the XML to dutYearRestTurnAdd rather than to a dutRestStat procedure.
        /// </summary>
        public string SaveData_Turn(string strParaXml)
        {
            return SaveDataXML(strParaXml, "dutYearRestTurnAdd");
        }

        /// <summary>
        /// Reads through basGetPara with an empty document number and the caller's search text.
        /// </summary>
        public DataView GetBasPara(string strSearch)
        {
            return DisplayDataView("", strSearch, "basGetPara");
        }

        /// <summary>
        /// Filters the report by year and month strings that are passed through unchanged, and
        /// returns null only when no DataSet comes back.
        /// </summary>
        public DataView GetRptData(string strYear, string strMonth, string strSearch)
        {
            Database database = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand storedProcCommand = database.GetStoredProcCommand("rptRestStatGet");
            database.AddInParameter(storedProcCommand, "chrYear", DbType.String, strYear);
            database.AddInParameter(storedProcCommand, "chrMonth", DbType.String, strMonth);
            database.AddInParameter(storedProcCommand, "chrSearch", DbType.String, strSearch);
            DataSet set = database.ExecuteDataSet(storedProcCommand);
            if (set != null)
            {
                return set.Tables[0].DefaultView;
            }
            return null;
        }

        public string CreateHisData(string strYear)
        {
            Database database = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand storedProcCommand = database.GetStoredProcCommand("dutStaffYearRestCreateHisData");
            // The year is passed under the parameter name chrNo.
            database.AddInParameter(storedProcCommand, "chrNo", DbType.String, strYear);
            try
            {
                database.ExecuteNonQuery(storedProcCommand);
                // The procedure has no output parameter here, so success is reported as the fixed
                // string "1" and failure as the exception message.
                return "1";
            }
            catch (Exception exception)
            {
                return exception.Message;
            }
        }
    }
}
