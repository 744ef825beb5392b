/*
 * Data access for staff records on "BusinessDb": login checks, listing and deleting staff,
 * password and role changes, staff-type records, driver details, photo updates and Excel imports.
 * Each method names a stored procedure and either passes it to a helper on Bussiness.Public.Public
 * or builds the command itself. The self-built write methods catch any exception and return its
 * message, and otherwise return the procedure's chrReturn output. Success and failure therefore
 * both arrive as a string. The login checks and list readers catch nothing, so database errors
 * reach their caller.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Utility;
using Bussiness.Public;


namespace Bussiness.Module.BaseSet
{
    public class basStaff : Public.Public
    {
        /// <summary>
        /// The password goes through Cookies.PassWordMd5 before it reaches the procedure, so what
        /// the procedure compares against must be in that same form. No check is made here; the
        /// whole result set is returned as is.
        /// </summary>
        public static DataSet CheckPassword(string strLoginName, string strPassword)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("basStaffLogin");
            db.AddInParameter(cmd, "LoginName", DbType.String, strLoginName);
            db.AddInParameter(cmd, "Password", DbType.String, Cookies.PassWordMd5(strPassword));
            DataSet dsTemp = db.ExecuteDataSet(cmd);
            return dsTemp;
        }
        /// <summary>
        /// Same login check, run against basStaffLogin_BS.
        /// </summary>
        public static DataSet CheckPassword_BS(string strLoginName, string strPassword)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("basStaffLogin_BS");
            db.AddInParameter(cmd, "LoginName", DbType.String, strLoginName);
            db.AddInParameter(cmd, "Password", DbType.String, Cookies.PassWordMd5(strPassword));
            DataSet dsTemp = db.ExecuteDataSet(cmd);
            return dsTemp;
        }
        /// <summary>
        /// 更新员工工龄工资
        /// </summary>
        /// <returns></returns>
	    public static string UpdateWorkYear()
	    {
		    Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("basWorkYearUpdate");
            try
            {
                // The result is the row count from ExecuteNonQuery as text, such as "12". On error
                // it is the exception message instead, so the caller tells the two apart only by
                // parsing.
                Int32 i = db.ExecuteNonQuery(cmd);
                return i.ToString();
            }
            catch (Exception err)
            {
                return err.Message;
            }
	    }
        public static DataView DisplayData(string strStaffNo, string strSearch)
        {
            // Only the first table of the DataSet from the shared helper is used.
            DataView dv = Bussiness.Public.Public.DisplayData(strStaffNo, strSearch, "basStaffGet").Tables[0].DefaultView;
            return dv;
        }
        public static DataView DisplayDataByArea(string strStaffNo, string strSearch)
        {
            DataView dv = Bussiness.Public.Public.DisplayData(strStaffNo, strSearch, "basStaffGetByArea").Tables[0].DefaultView;
            return dv;
        }
        public static string Delete(string strStaffNo)
        {
            return Bussiness.Public.Public.DeleteBase(strStaffNo, "basStaffDel");
        }
        /// <summary>
        /// Both passwords go to the procedure as given, without the PassWordMd5 step the login
        /// check applies. The procedure's verdict comes back in chrReturn, up to 100 characters.
        /// </summary>
        public string ReturnPassword(string strPassword, string strStaffNo, string strUserID, string strOldPass)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("basUpStaffPassword");
            db.AddInParameter(cmd, "chrPassword", DbType.String, strPassword);
            db.AddInParameter(cmd, "chrStaffNo", DbType.String, strStaffNo);
            db.AddInParameter(cmd, "chrUserID", DbType.String, strUserID);
            db.AddInParameter(cmd, "chrOldPass", DbType.String, strOldPass);
            db.AddOutParameter(cmd, "chrReturn", DbType.String, 100);
            try
            {
                db.ExecuteNonQuery(cmd);
                return db.GetParameterValue(cmd, "chrReturn").ToString();
            }
            catch (Exception err)
            {
                return err.Message;
            }
        }
        /// <summary>
        /// 设置员工为运营总监
        /// </summary>
        /// <param name="strStaffNo"></param>
        /// <returns></returns>
        public string SetSuperStaff(string strStaffNo)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("basSetSupperStaff");
            db.AddInParameter(cmd, "chrStaffNo", DbType.String, strStaffNo);
            db.AddOutParameter(cmd, "chrReturn", DbType.String, 100);
            try
            {
                db.ExecuteNonQuery(cmd);
                return db.GetParameterValue(cmd, "chrReturn").ToString();
            }
            catch (Exception err)
            {
                return err.Message;
            }
        }
        public void BindTitleNo(string strGroupNo, DropDownList ddlTitleNo)
        {
            // Builds a condition fragment for basGroups.DisplayData that selects type '2' groups
            // whose parentno contains strGroupNo. Null becomes empty, which yields '%%' and
            // matches every type '2' group. Single quotes are doubled, so "A'1" is sent as "A''1".
            DataView dv = basGroups.DisplayData("", "and a.type='2' and a.parentno like '%" + (strGroupNo ?? "").Replace("'", "''") + "%'");

            // Each list entry shows GroupName as its text and carries GroupNo as its value.
            ddlTitleNo.DataSource = dv;
            ddlTitleNo.DataTextField = "GroupName";
            ddlTitleNo.DataValueField = "GroupNo";
            ddlTitleNo.DataBind();
        }
        /// <summary>
        /// Hands the XML string and procedure name to the shared saver and returns its string
        /// result unchanged. SysStaffSave, CarStaffSave and the Excel methods below follow the same
        /// pattern.
        /// </summary>
        public static string SaveStaff(string strParaXml)
        {
            return Public.Public.SaveDataXML(strParaXml, "basStaffSave");
        }
        public DataView BasStaffRoleGet(string strNo, string strSearch)
        {
            DataView dv = Public.Public.DisplayData(strNo, strSearch, "basGetStaffRole").Tables[0].DefaultView;
            return dv;
        }
        /// <summary>
        /// Same kind of query as BasStaffRoleGet, but through basGetStaffRole1 and returning every
        /// result table rather than a view of the first.
        /// </summary>
        public DataSet BasStaffRoleGet1(string strNo, string strSearch)
        {
            DataSet ds = Public.Public.DisplayData(strNo, strSearch, "basGetStaffRole1");
            return ds;
        }
        /// <summary>
        /// Same command pattern as SetSuperStaff: a staff number in, and a status of up to 100
        /// characters out through chrReturn.
        /// </summary>
        public string BasSysStaffDel(string strStaffNo)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("basSysStaffDel");
            db.AddInParameter(cmd, "chrStaffNo", DbType.String, strStaffNo);
            db.AddOutParameter(cmd, "chrReturn", DbType.String, 100);
            try
            {
                db.ExecuteNonQuery(cmd);
                return db.GetParameterValue(cmd, "chrReturn").ToString();
            }
            catch (Exception err)
            {
                return err.Message;
            }
        }
        public string SysStaffSave(string strParaXml)
        {
            return Public.Public.SaveDataXML(strParaXml, "basSysStaffSave");
        }
        /// <summary>
        /// 删除员工的配送证员工类别
        /// </summary>
        /// <param name="strStaffNo"></param>
        /// <returns></returns>
        public string BasCarStaffDel(string strStaffNo)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("basCarStaffDel");
            db.AddInParameter(cmd, "chrStaffNo", DbType.String, strStaffNo);
            db.AddOutParameter(cmd, "chrReturn", DbType.String, 100);
            try
            {
                db.ExecuteNonQuery(cmd);
                return db.GetParameterValue(cmd, "chrReturn").ToString();
            }
            catch (Exception err)
            {
                return err.Message;
            }
        }
        /// <summary>
        /// 配送证员工类别保存
        /// </summary>
        /// <param name="strParaXml"></param>
        /// <returns></returns>
        public string CarStaffSave(string strParaXml)
        {
            return Public.Public.SaveDataXML(strParaXml, "basCarStaffSave");
        }
        /// <summary>
        /// The driver readers take only a driver number and return the view produced by the shared
        /// detail helper for their procedure.
        /// </summary>
        public DataView CarDriverCheckDGet(string strDriverNo)
        {
            return Bussiness.Public.Public.DisplayDataDetail(strDriverNo, "carDriverCheckDGet");
        }
        /// <summary>
        /// 获取驾驶员体检情况
        /// </summary>
        /// <param name="strDriverNo"></param>
        /// <returns></returns>
        public DataView CarDriverTiJianDGet(string strDriverNo)
        {
            return Bussiness.Public.Public.DisplayDataDetail(strDriverNo, "carDriverTiJianDGet");
        }
        public DataView CarDriverAccidentD(string strDriverNo)
        {
            return Bussiness.Public.Public.DisplayDataDetail(strDriverNo, "carDriverAccidentDGet");
        }
        /// <summary>
        /// Runs basUpStaffPhoto with just the staff number; the outcome returns in chrReturn, or
        /// the exception message on failure.
        /// </summary>
        public string DelPhoto(string strStaffNo)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("basUpStaffPhoto");
            db.AddInParameter(cmd, "chrStaffNo", DbType.String, strStaffNo);
            db.AddOutParameter(cmd, "chrReturn", DbType.String, 100);
            try
            {
                db.ExecuteNonQuery(cmd);
                return db.GetParameterValue(cmd, "chrReturn").ToString();
            }
            catch (Exception err)
            {
                return err.Message;
            }
        }
        /// <summary>
        /// These three differ only in the procedure that receives the XML string.
        /// </summary>
        public string SaveDataXML_Excel(string strParaXml)
        {
            return Public.Public.SaveDataXML(strParaXml, "basStaffExcel");
        }
        public string SaveDataXML1_Excel(string strParaXml)
        {
            return Public.Public.SaveDataXML(strParaXml, "wahAearTrrExecGet");
        }
        public string SaveCardsXML_Excel(string strParaXml)
        {
            return Public.Public.SaveDataXML(strParaXml, "basStaffCardsExcel");
        }
        /// <summary>
        /// Writes the duty card (up to 50 characters) into strDutyCard and returns the procedure
        /// status. If the call throws, strDutyCard keeps whatever the caller passed in and the
        /// message is returned.
        /// </summary>
        public string GetCard(string strStaffNo, ref string strDutyCard)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("basStaffGetCard");
            db.AddInParameter(cmd, "chrStaffNo", DbType.String, strStaffNo);
            db.AddOutParameter(cmd, "chrDutyCard", DbType.String, 50);
            db.AddOutParameter(cmd, "chrReturn", DbType.String, 100);
            try
            {
                db.ExecuteNonQuery(cmd);
                strDutyCard = db.GetParameterValue(cmd, "chrDutyCard").ToString();
                return db.GetParameterValue(cmd, "chrReturn").ToString();
            }
            catch (Exception err)
            {
                return err.Message.ToString();
            }
        }
    }
}
