/*
 * Loads one stock item into a Product by passing a quoted StkID filter to Public.DisplayDataView
 * and mapping the first returned row. The one-argument form queries zenraria_torsafenStockGet. The
 * two-argument form queries zenraria_torsafenSetDGet with sid and falls back to the first form
 * when sid is empty.
 */
using System;

namespace Bussiness.BaseSet
{
    /// <summary>
    /// 查询商品信息返回的实体类
    /// </summary>
    public class ProductGet
    {
        public static Product ProductGetInfo(string stkID)
        {
            // A null stkID becomes empty and single quotes are doubled, so ab'c is sent as
            // 'ab''c'. With no rows, Rows[0] throws IndexOutOfRangeException. Price reads
            // SalePrice and SalePrice reads PromotionPrice, each parsed with the current culture.
            var MasterList = Bussiness.Public.Public.DisplayDataView("", " and a.StkID='" + (stkID ?? "").Replace("'", "''") + "' ", "zenraria_torsafenStockGet");
            return new Product()
            {
                StkID = MasterList.Table.Rows[0]["StkID"].ToString(),
                StkName = MasterList.Table.Rows[0]["StkName"].ToString(),
                StkNo = MasterList.Table.Rows[0]["StkNo"].ToString(),
                Price = double.Parse(MasterList.Table.Rows[0]["SalePrice"].ToString()),
                CatalogNo = MasterList.Table.Rows[0]["CatalogNo"].ToString(),
                CatalogName = MasterList.Table.Rows[0]["CatalogName"].ToString(),
                SalePrice = double.Parse(MasterList.Table.Rows[0]["PromotionPrice"].ToString()),
                SellType =  MasterList.Table.Rows[0]["SellSeqno"].ToString()
            };
        }

        public static Product ProductGetInfo(string stkID, string sid)
        {
            // Only an empty string falls back; a null sid does not equal "" and goes on to the sid
            // query.
            if (sid == "")
            {
                return ProductGetInfo(stkID);
            }
            // The mapping matches the first overload except SellType, which reads the SellType
            // column rather than SellSeqno.
            var MasterList = Bussiness.Public.Public.DisplayDataView(sid, " and a.StkID='" + (stkID ?? "").Replace("'", "''") + "' ", "zenraria_torsafenSetDGet");
            return new Product()
            {
                StkID = MasterList.Table.Rows[0]["StkID"].ToString(),
                StkName = MasterList.Table.Rows[0]["StkName"].ToString(),
                StkNo = MasterList.Table.Rows[0]["StkNo"].ToString(),
                Price = double.Parse(MasterList.Table.Rows[0]["SalePrice"].ToString()),
                CatalogNo = MasterList.Table.Rows[0]["CatalogNo"].ToString(),
                CatalogName = MasterList.Table.Rows[0]["CatalogName"].ToString(),
                SalePrice = double.Parse(MasterList.Table.Rows[0]["PromotionPrice"].ToString()),
                SellType = MasterList.Table.Rows[0]["SellType"].ToString()
            };
        }

    
    }
}
