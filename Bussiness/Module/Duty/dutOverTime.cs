/*
 * Handles overtime documents and overtime statistics. The first three methods route to the master,
 * staff-detail and save procedures through the inherited Public helpers. The GetData methods build
 * report commands here against rptDutOverTimeStat, rptDutOverTimeStat1 and rptDutOverTimeStat2,
 * and each passes a settlement flag string through unchanged.
 */
namespace Bussiness.Module.Duty
{
    using Bussiness.Public;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;

    public class dutOverTime : Public
    {
        public DataView GetDataM(string strDocNo, string strSearch)
        {
            return DisplayDataView(strDocNo, strSearch, "dutOverTimeGetM");
        }

        public DataView GetDataD_Staff(string strDocNo)
        {
            return DisplayDataDetail(strDocNo, "dutOverTimeGetD_Staff");
        }

        public string SaveData(string strParaXml)
        {
            return SaveDataXML(strParaXml, "dutOverTimeAdd");
        }

        /// <summary>
        /// Reports on a single number passed as chrNo; the flag text goes to the procedure as
        /// chrIfSettlement without any checking.
        /// </summary>
        public DataView GetData(string strNo, string strSearch, string strIfSettlement)
        {
            Database database = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand storedProcCommand = database.GetStoredProcCommand("rptDutOverTimeStat");
            database.AddInParameter(storedProcCommand, "chrNo", DbType.String, strNo);
            database.AddInParameter(storedProcCommand, "chrSearch", DbType.String, strSearch);
            database.AddInParameter(storedProcCommand, "chrIfSettlement", DbType.String, strIfSettlement);
            // Null goes back to the caller when no DataSet is returned, yet Tables[0] still
            // expects at least one result set from the procedure.
            DataSet set = database.ExecuteDataSet(storedProcCommand);
            if (set != null)
            {
                return set.Tables[0].DefaultView;
            }
            return null;
        }

        /// <summary>
        /// Takes the same parameters as GetData but runs rptDutOverTimeStat1. It differs from the
        /// overload below only by argument count, and the count picks the procedure.
        /// </summary>
        public DataView GetData1(string strNo, string strSearch, string strIfSettlement)
        {
            Database database = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand storedProcCommand = database.GetStoredProcCommand("rptDutOverTimeStat1");
            database.AddInParameter(storedProcCommand, "chrNo", DbType.String, strNo);
            database.AddInParameter(storedProcCommand, "chrSearch", DbType.String, strSearch);
            database.AddInParameter(storedProcCommand, "chrIfSettlement", DbType.String, strIfSettlement);
            DataSet set = database.ExecuteDataSet(storedProcCommand);
            if (set != null)
            {
                return set.Tables[0].DefaultView;
            }
            return null;
        }

        /// <summary>
        /// Takes a begin and an end number instead of one number and calls rptDutOverTimeStat2;
        /// four string arguments select this overload, and three select the one above.
        /// </summary>
        public DataView GetData1(string strBegNo, string strEndNo, string strSearch, string strIfSettlement)
        {
            Database database = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand storedProcCommand = database.GetStoredProcCommand("rptDutOverTimeStat2");
            database.AddInParameter(storedProcCommand, "chrBegNo", DbType.String, strBegNo);
            database.AddInParameter(storedProcCommand, "chrEndNo", DbType.String, strEndNo);
            database.AddInParameter(storedProcCommand, "chrSearch", DbType.String, strSearch);
            database.AddInParameter(storedProcCommand, "chrIfSettlement", DbType.String, strIfSettlement);
            DataSet set = database.ExecuteDataSet(storedProcCommand);
            if (set != null)
            {
                return set.Tables[0].DefaultView;
            }
            return null;
        }
    }
}
