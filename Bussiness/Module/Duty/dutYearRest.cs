/*
 * Reads and saves year-rest records through the inherited Public helpers. It also runs the
 * rptRestStatGet1 report over a number range and returns its first result table as a view, or null
 * when no DataSet comes back.
 */
namespace Bussiness.Module.Duty
{
    using Bussiness.Public;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;

    public class dutYearRest : Public
    {
        public DataView DutYearRestGet(string strDocNo, string strSearch)
        {
            return DisplayDataView(strDocNo, strSearch, "dutYearRestGet");
        }

        public string DutYearRestSave(string strParaXml)
        {
            return SaveDataXML(strParaXml, "dutYearRestAdd");
        }

        /// <summary>
        /// This overload is chosen by its four arguments and takes a begin and an end number rather
        /// than one document number, like the range report in dutOverTime.
        /// </summary>
        public DataView DutYearRestGet(string strBegNo, string strEndNo, string strSearch, string strIfPost)
        {
            Database database = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand storedProcCommand = database.GetStoredProcCommand("rptRestStatGet1");
            database.AddInParameter(storedProcCommand, "chrBegNo", DbType.String, strBegNo);
            database.AddInParameter(storedProcCommand, "chrEndNo", DbType.String, strEndNo);
            database.AddInParameter(storedProcCommand, "chrSearch", DbType.String, strSearch);
            // The post flag text goes to the procedure as chrIfPost without any checking.
            database.AddInParameter(storedProcCommand, "chrIfPost", DbType.String, strIfPost);
            DataSet set = database.ExecuteDataSet(storedProcCommand);
            if (set != null)
            {
                return set.Tables[0].DefaultView;
            }
            return null;
        }
    }
}
