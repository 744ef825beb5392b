/*
 * Reads and maintains history score records through stored procedures on the "BusinessDb"
 * connection. HistoryScoreGet returns a view from Public.DisplayDataBase, while the delete and
 * save methods build a stored-procedure command, run it and return its output parameter as a
 * string. Both write methods catch any exception and return its message instead, so callers get
 * either the procedure's output or error text in the same string.
 */
using System;
using System.Data;
using System.Web;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Bussiness.Module.BaseSet
{
    public partial class basInfo
    {
        public static DataView HistoryScoreGet()
        {
            return Bussiness.Public.Public.DisplayDataBase("basHistoryScoreGet");
        }

        /// <summary>
        /// Deletes by area, school year and subject; the result is the procedure's Int32 output
        /// "intReturn" rendered as text.
        /// </summary>
        public static string HistroyScoreDelete(string strArea, string strSchoolYear, string strSubject)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            System.Data.Common.DbCommand cm = db.GetStoredProcCommand("basHistoryScoreDelete");

            db.AddInParameter(cm, "chrArea", DbType.String, strArea);
            db.AddInParameter(cm, "chrSchoolYear", DbType.String, strSchoolYear);
            db.AddInParameter(cm, "chrSubject", DbType.String, strSubject);
            db.AddOutParameter(cm, "intReturn", DbType.Int32, 4);

            try
            {
                db.ExecuteNonQuery(cm);
                return db.GetParameterValue(cm, "intReturn").ToString();
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        /// <summary>
        /// The school year is bound as DbType.Int16 and the four level values as strings; strFlag
        /// goes through as chrFlag, and the output "chrReturnNo" is declared with size 10.
        /// </summary>
        public static string HistoryScoreSave(string strArea, int intSchoolYear, string strSubject, string strLv1, string strLv2, string strLv3, string strLv4, string strFlag)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            System.Data.Common.DbCommand cm = db.GetStoredProcCommand("basHistoryScoreSave");

            db.AddInParameter(cm, "chrArea", DbType.String, strArea);
            db.AddInParameter(cm, "intSchoolYear", DbType.Int16, intSchoolYear);
            db.AddInParameter(cm, "chrSubject", DbType.String, strSubject);
            db.AddInParameter(cm, "numLv1", DbType.String, strLv1);
            db.AddInParameter(cm, "numLv2", DbType.String, strLv2);
            db.AddInParameter(cm, "numLv3", DbType.String, strLv3);
            db.AddInParameter(cm, "numLv4", DbType.String, strLv4);
            db.AddInParameter(cm, "chrFlag", DbType.String, strFlag);
            db.AddOutParameter(cm, "chrReturnNo", DbType.String, 10);

            try
            {
                db.ExecuteNonQuery(cm);
                return db.GetParameterValue(cm, "chrReturnNo").ToString();
            }
            catch (Exception e)
            {
                return e.Message;
            }
        } 
    }
}
