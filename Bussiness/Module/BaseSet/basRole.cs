/*
 * Role maintenance against "BusinessDb" in two styles. The static Select, Insert, Update and
 * Delete take an entity from Bussiness.Object.System and let exceptions propagate, while the
 * instance methods return the procedure's output, or an exception message, as a string. Two
 * price-group methods follow the same output-parameter pattern.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;

namespace Bussiness.Module.BaseSet
{
    public class basRole
    {
        //新增查询
        public static DataSet Select(string RoleNo, string Top, int PageIndex, int PageSize, string OrderBy)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand dbc = db.GetStoredProcCommand("basBasRoleGet");
            db.AddInParameter(dbc, "RoleNo", DbType.String, RoleNo);
            db.AddInParameter(dbc, "Top", DbType.String, Top);
            // Callers pass a zero-based page index and the procedure receives a one-based page:
            // PageIndex 0 becomes CurrentPage 1, PageIndex 2 becomes 3.
            db.AddInParameter(dbc, "CurrentPage", DbType.Int32, PageIndex + 1);
            db.AddInParameter(dbc, "PageSize", DbType.Int32, PageSize);
            db.AddInParameter(dbc, "OrderBy", DbType.String, OrderBy);
            DataSet ds = db.ExecuteDataSet(dbc);
            // With exactly three result tables the first is dropped, so the caller sees the
            // remaining two at indexes 0 and 1; any other count is returned unchanged.
            if (ds != null && ds.Tables.Count == 3)
                ds.Tables.RemoveAt(0);
            return ds;
        }
        //新增
        public static void Insert(Bussiness.Object.System.basRole basrole)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand dbc = db.GetStoredProcCommand("basBasRoleInsert");
            db.AddInParameter(dbc, "RoleNo", DbType.String, basrole.RoleNo);
            db.AddInParameter(dbc, "RoleName", DbType.String, basrole.RoleName);
            db.AddInParameter(dbc, "Memo", DbType.String, basrole.Memo);
            // No try/catch here: a failure in the procedure surfaces as an exception from
            // ExecuteNonQuery.
            db.ExecuteNonQuery(dbc);
        }
        //修改
        public static void Update(Bussiness.Object.System.basRole basrole)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand dbc = db.GetStoredProcCommand("basBasRoleUpdate");
            db.AddInParameter(dbc, "RoleNo", DbType.String, basrole.RoleNo);
            db.AddInParameter(dbc, "RoleName", DbType.String, basrole.RoleName);
            db.AddInParameter(dbc, "Memo", DbType.String, basrole.Memo);
            db.ExecuteNonQuery(dbc);
        }
        //刪除
        public static void Delete(Bussiness.Object.System.basRole basrole)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand dbc = db.GetStoredProcCommand("basBasRoleDelete");
            db.AddInParameter(dbc, "RoleNo", DbType.String, basrole.RoleNo);
            // Only RoleNo is sent; the other entity fields play no part in the delete.
            db.ExecuteNonQuery(dbc);
        }
        public DataView BasRoleGet()
        {
            return Bussiness.Public.Public.DisplayDataBase("basRoleGet");
        }
        /// <summary>
        /// intFlag is bound as Int32; chrReturn, up to 100 characters, or the exception message is
        /// returned.
        /// </summary>
        public string BasRoleSave(string strRoleNo, string strDeptNo, string strRoleName, string strMemo, int intFlag)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            System.Data.Common.DbCommand cm = db.GetStoredProcCommand("basRoleAdd");
         
            db.AddInParameter(cm, "chrRoleNo", DbType.String, strRoleNo);
            db.AddInParameter(cm, "chrDeptNo", DbType.String, strDeptNo);
            db.AddInParameter(cm, "chrRoleName", DbType.String, strRoleName);
            db.AddInParameter(cm, "chrMemo", DbType.String, strMemo);
            db.AddInParameter(cm, "intFlag", DbType.Int32, intFlag);
            db.AddOutParameter(cm, "chrReturn", DbType.String, 100);

            try
            {
                db.ExecuteNonQuery(cm);
                return db.GetParameterValue(cm, "chrReturn").ToString();
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
        public string BasRoleDel(string strRoleNo)
        {
            return Bussiness.Public.Public.DeleteBase(strRoleNo, "basRoleDel");
        }
        public string BasRoleSave_StaffBatch(string strParaXml)
        {
            return Bussiness.Public.Public.SaveDataXML(strParaXml, "basRoleSave_StaffBatch");
        }
        //售价组增改接口
        public string basPriceGroupSet(string strGroupNo, string strGroupName, string strCondition, string strScale, string strMemo, int intFlag)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            // The group fields go to the stored procedure named "baswahPriceGroupGetALL", with
            // intFlag passed through unchanged.
            System.Data.Common.DbCommand cm = db.GetStoredProcCommand("baswahPriceGroupGetALL");
            db.AddInParameter(cm, "chrGroupNo", DbType.String, strGroupNo);
            db.AddInParameter(cm, "chrGroupName", DbType.String, strGroupName);
            db.AddInParameter(cm, "chrCondition", DbType.String, strCondition);
            db.AddInParameter(cm, "chrScale", DbType.String, strScale);
            db.AddInParameter(cm, "chrMemo", DbType.String, strMemo);
            db.AddInParameter(cm, "intFlag", DbType.Int32, intFlag);
            db.AddOutParameter(cm, "chrReturn", DbType.String, 100);

            try
            {
                db.ExecuteNonQuery(cm);
                return db.GetParameterValue(cm, "chrReturn").ToString();  
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
        //售价组删除接口
        public string PriceGroupDel(string strGroupNo)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            System.Data.Common.DbCommand cm = db.GetStoredProcCommand("wahPriceGroupDel");
            // The group number arrives as a string and is bound as DbType.Int32; the intReturn
            // output is returned as text.
            db.AddInParameter(cm, "intGroupNo", DbType.Int32, strGroupNo);
            db.AddOutParameter(cm, "intReturn", DbType.Int32, 100);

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
    }
} 
