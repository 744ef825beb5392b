/*
 * Fetches one SKU by SID through zenraria_torsafenStockD_SKUGet and copies the first returned row
 * into a ProductSku.
 */
using System;

namespace Bussiness.BaseSet
{
    public class ProductSkuGet
    {
        public static ProductSku ProductSkuGetInfo(string sid)
        {
            // A null sid becomes empty and single quotes are doubled. With no rows, Rows[0]
            // throws, and int.Parse fails on an empty or non-integer Qty or OnOrderQty.
            var MasterList = Bussiness.Public.Public.DisplayDataView("", " and a.SID='" + (sid ?? "").Replace("'", "''") + "'", "zenraria_torsafenStockD_SKUGet");
            return new ProductSku()
            {
                Sid = MasterList.Table.Rows[0]["SID"].ToString(),
                StkID = MasterList.Table.Rows[0]["StkID"].ToString(),
                YID = MasterList.Table.Rows[0]["YID"].ToString(),
                CID = MasterList.Table.Rows[0]["CID"].ToString(),
                Qty = int.Parse(MasterList.Table.Rows[0]["Qty"].ToString()),
                OnOrderQty = int.Parse(MasterList.Table.Rows[0]["OnOrderQty"].ToString()),
                ImgPhotoPath = MasterList.Table.Rows[0]["PhotoPath"].ToString(),
                CName = MasterList.Table.Rows[0]["ColorName"].ToString(),
                YName = MasterList.Table.Rows[0]["ECode"].ToString()
            };
        }
    }
}
