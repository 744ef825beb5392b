/*
 * Lists the source databases in a dropdown and starts an attendance data transfer through the
 * dutDutyDataSend procedure. The transfer covers a date range and a department, uses the chosen
 * database, and reports its outcome as a string.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Bussiness.Module.Duty
{
    public class dutDutyDataCollect
    {
        /// <summary>
        /// 绑定数据库列表
        /// </summary>
        public void BindDataBase(DropDownList ddlDataBase)
        {
            // The DB column becomes the item value and DBName the visible text; no blank item is
            // inserted, so the first database starts selected.
            DataView dvDB = Public.Public.DisplayDataBase("dutDutyDataGet_DataBase");
            ddlDataBase.DataSource = dvDB;
            ddlDataBase.DataTextField = "DBName";
            ddlDataBase.DataValueField = "DB";
            ddlDataBase.DataBind();
        }
        /// <summary>
        ///  下载考勤数据
        /// </summary>
        /// <param name="strBegDate"></param>
        /// <param name="strEndDate"></param>
        /// <param name="strDataBase"></param>
        /// <returns></returns>
        public string DutyDataCollect(string strBegDate, string strEndDate, string strDataBase, string strDeptNo)
        {
            Database DataBase1 = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand myDbCommand = DataBase1.GetStoredProcCommand("dutDutyDataSend");
            // Dates, department and database name are all sent as string parameters, in the form
            // the caller passes them.
            DataBase1.AddInParameter(myDbCommand, "chrBegDate", DbType.String, strBegDate);
            DataBase1.AddInParameter(myDbCommand, "chrEndDate", DbType.String, strEndDate);
            DataBase1.AddInParameter(myDbCommand, "chrDeptNo", DbType.String, strDeptNo);
            DataBase1.AddInParameter(myDbCommand, "chrDataBase", DbType.String, strDataBase);
            try
            {
                // A timeout of 0 lets ADO.NET wait without limit, so a long transfer is not cut
                // off.
                myDbCommand.CommandTimeout = 0;
                DataBase1.ExecuteNonQuery(myDbCommand);
                // "1" means success; anything else is an error message.
                return "1";
            }
            catch (Exception exp)
            {
                // Only failures during execution are caught here; errors while creating the
                // database or command object propagate to the caller.
                return exp.Message;
            }
        }
    }
}
