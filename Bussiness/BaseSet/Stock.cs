/*
 * Looks up product data for callers. Most methods pass a search string, an optional ordering and a
 * fixed command name to the shared Bussiness.Public.Public helpers and return their DataView or
 * DataSet as received. GetIDByStkNo instead runs its own parameterized query through the
 * Enterprise Library database configured as "BusinessDb".
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Bussiness.BaseSet
{
    public class Stock
    {
        public Stock()
        {
        }
        /// <summary>
        /// 获取商品类
        /// </summary>
        /// <param name="strSearch"></param>
        /// <returns></returns>
        public DataView StockCatalogGet(string strSearch)
        {
            return Bussiness.Public.Public.DisplayDataView("", strSearch, "zenraria_wahCatalogGet");
        }
        /// <summary>
        /// 获取商品列
        /// </summary>
        /// <param name="strSearch"></param>
        /// <param name="strOrderby"></param>
        /// <returns></returns>
        public DataView StockGet(string strSearch, string strOrderby)
        {
            return Bussiness.Public.Public.DisplayDataView_OrderBy("", strSearch, strOrderby, "zenraria_wahStockGet");
        }
        /// <summary>
        /// 获取商品列
        /// </summary>
        /// <param name="strSearch">15个参数</param>
        /// <param name="strOrderby"></param>
        /// <returns></returns>
        public DataView StockGetByTop(string strSearch, string strOrderby)
        {
            return Bussiness.Public.Public.DisplayDataView_OrderBy("", strSearch, strOrderby, "zenraria_wahStockGetByTop");
        }
        public DataView StockGetByTopNew(string strSearch, string strOrderby)
        {
            return Bussiness.Public.Public.DisplayDataView_OrderBy("", strSearch, strOrderby, "zenraria_wahStockGetByTopNew");
        }
        public DataView Stock_SKUGet(string strSearch, string strOrderby)
         {
             return Bussiness.Public.Public.DisplayDataView_OrderBy("", strSearch, strOrderby, "zenraria_wahStockD_SKUGet");
         }
        /// <summary>
        /// 获取商品图片及图片描述
        /// </summary>
        /// <param name="strSearch"></param>
        /// <returns></returns>
        public DataView Stock_PhotoGet(string strSearch)
         {
             return Bussiness.Public.Public.DisplayDataView("", strSearch, "zenraria_wahStockD_PhotoGet");
         }
        
        public DataSet StocGet_Color_Size(string strStkID)
         {
             // Here the product ID goes in the first argument, which the other calls leave empty,
             // and the result is a whole DataSet rather than a DataView.
             return Bussiness.Public.Public.DisplayDataSet(strStkID, "", "zenraria_wahStockGet_Color_Size");
         }
        /// <summary>
         /// 根据商品编号获取商品ID
         /// </summary>
         /// <param name="stkNo"></param>
         /// <returns></returns>
        public  int GetIDByStkNo(string stkNo)
        {
            // CreateDatabase resolves the "BusinessDb" connection from configuration on every
            // call.
            Database database = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand command = database.GetSqlStringCommand("SELECT StkID FROM [wahStock] WHERE StkNo = @StkNo");
            // The product number is matched exactly; % and _ in stkNo are ordinary characters.
            database.AddInParameter(command, "@StkNo", DbType.String, stkNo);
            // ExecuteScalar returns the first column of the first row, so when several products
            // match, the first row returned wins. It returns null when nothing matches, and that
            // case maps to 0.
            object stkID = database.ExecuteScalar(command);
             if(stkID==null)
             {
                 return 0;
             }
                 // The unboxing cast succeeds only when StkID comes back as a 32-bit integer.
                 return (int)stkID;
         }
    }
}
