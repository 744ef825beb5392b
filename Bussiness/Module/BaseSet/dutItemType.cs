/*
 * Static wrappers over the "BusinessDb" connection, each running one stored procedure for the
 * item-type records. Select pages through the types and returns a DataSet, and Insert, Update and
 * Delete pass fields of a Bussiness.Object.System.dutItemType object as parameters. Each call
 * builds its own Database and command, so no state is kept between calls.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data; //引入企业库的命名控制器
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text.RegularExpressions; //引入正则

namespace Bussiness.Module.BaseSet
{
   public  class dutItemType
    {
        /// <summary>
        ///搜索
        /// </summary>
        public static DataSet Select(int TypeNo, string Top, int PageIndex, int PageSize, string OrderBy)
        {
            //创建数据库
            Database database = DatabaseFactory.CreateDatabase("BusinessDb");
            //定义调用的数据库存储过程
            DbCommand dbCommand = database.GetStoredProcCommand("dutItemTypeSelect");
            //定义参数类型，并赋值
            database.AddInParameter(dbCommand, "TypeNo", DbType.Int32, TypeNo);
            database.AddInParameter(dbCommand, "Top", DbType.String, Top);
            // The page index comes in zero-based and goes out one-based, e.g. PageIndex 0 asks the
            // procedure for CurrentPage 1.
            database.AddInParameter(dbCommand, "CurrentPage", DbType.Int32, PageIndex + 1);
            database.AddInParameter(dbCommand, "PageSize", DbType.Int32, PageSize);
            database.AddInParameter(dbCommand, "OrderBy", DbType.String, OrderBy);
            //返回结果集
            DataSet ds = database.ExecuteDataSet(dbCommand);
            // When the procedure returns three tables the first is dropped, so callers see two;
            // any other table count is passed through as is.
            if (ds != null && ds.Tables.Count == 3)
            {
                ds.Tables.RemoveAt(0);
            }
            return ds;
        }
        /// <summary>
        /// 铸造产品类型新增
        /// </summary>
        public static void Insert(Bussiness.Object.System.dutItemType dutitemtype)
        {
            //创建数据库
            Database database = DatabaseFactory.CreateDatabase("BusinessDb");
            //定义调用的数据库存储过程
            DbCommand dbCommand = database.GetStoredProcCommand("dutItemTypeInsert");
            //定义参数类型，并赋值
            database.AddInParameter(dbCommand, "TypeName", DbType.String, dutitemtype.TypeName);
            // No TypeNo is sent on insert; the procedure receives only name and memo.
            database.AddInParameter(dbCommand, "Memo", DbType.String, dutitemtype.Memo);
            //执行相应操作
            database.ExecuteNonQuery(dbCommand);
        }
        /// <summary>
        /// 铸造产品类型的修改
        /// </summary>
        public static void Update(Bussiness.Object.System.dutItemType dutitemtype)
        {
            //创建数据库
            Database database = DatabaseFactory.CreateDatabase("BusinessDb");
            //定义调用的数据库存储过程
            DbCommand dbCommand = database.GetStoredProcCommand("dutItemTypeUpdate");
            //定义参数类型，并赋值
            database.AddInParameter(dbCommand, "TypeNo", DbType.Int32, dutitemtype.TypeNo);
            // TypeNo selects the record to change, and TypeName and Memo are its new values.
            database.AddInParameter(dbCommand, "TypeName", DbType.String, dutitemtype.TypeName);
            database.AddInParameter(dbCommand, "Memo", DbType.String, dutitemtype.Memo);
            //执行相应操作
            database.ExecuteNonQuery(dbCommand);
        }
        /// <summary>
        /// 铸造产品类型的删除
        /// </summary>
        public static void Delete(Bussiness.Object.System.dutItemType dutitemtype)
        {
            //创建数据库
            Database database = DatabaseFactory.CreateDatabase("BusinessDb");
            //定义调用的数据库存储过程
            DbCommand dbCommand = database.GetStoredProcCommand("dutItemTypeDelete");
            //定义参数类型，并赋值
            database.AddInParameter(dbCommand, "TypeNo", DbType.Int32, dutitemtype.TypeNo);
            //执行相应操作
            database.ExecuteNonQuery(dbCommand);
        }
    }
}
