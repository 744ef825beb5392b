/*
 * ProductSku holds one SKU's barcode, product id, size and colour codes, stock quantity and
 * on-order quantity. ProductSkuGet fills one from the first row of wahStock_SKUGet filtered by
 * SID; among the cart code's uses, CartEvent reads only Sid, writing it to the cart XML and table.
 */
using System;
using System.Data;

namespace Bussiness.Object.BaseSet
{
    /// <summary>
    /// 购物车SKU
    /// </summary>
    public class ProductSku
    {
        private string sid;//条码
        private string stkID;//产品内码
        private string yID;//尺码（颜色内码+尺码内码）
        private string cID;//颜色
        /// <summary>
        /// Stock quantity as read at lookup time; nothing here updates it when items are added to
        /// the cart.
        /// </summary>
        private int qty;//库存数量
        private int onOrderQty;//订单未出数量

        /// <summary>
        /// SKU条码
        /// </summary>
        public string Sid
        {
            get { return sid; }
            set { sid = value; }
        }

        /// <summary>
        /// 产品编码
        /// </summary>
        public string StkID
        {
            get { return stkID; }
            set { stkID = value; }
        }

        /// <summary>
        /// 尺码（颜色内码+尺码内码）
        /// </summary>
        public string YID
        {
            get { return yID; }
            set { yID = value; }
        }

        /// <summary>
        /// 颜色
        /// </summary>
        public string CID
        {
            get { return cID; }
            set { cID = value; }
        }

        /// <summary>
        /// 库存数量
        /// </summary>
        public int Qty
        {
            get { return qty; }
            set { qty = value; }
        }

        /// <summary>
        /// 订单未出数量
        /// </summary>
        public int OnOrderQty
        {
            get { return onOrderQty; }
            set { onOrderQty = value; }
        }
    }


    /// <summary>
    /// 购物车SKU获取
    /// </summary>
    public class ProductSkuGet
    {
        /// <summary>
        /// 输出购物车SKU对象
        /// </summary>
        /// <param name="sid">SKU条码</param>
        /// <returns>ProductSku</returns>
        public static ProductSku ProductSkuGetInfo(string sid)
        {
            // A null SID is treated as "", and single quotes are doubled so the value stays inside
            // the SQL literal.
            DataView dvProductSku = Bussiness.Public.Public.DisplayDataView("", " and a.SID='" + (sid ?? "").Replace("'", "''") + "'", "wahStock_SKUGet");

            ProductSku p = new ProductSku();
            // Reads the first row without a count check, so an unknown SID raises an exception.
            p.Sid = dvProductSku.Table.Rows[0]["SID"].ToString();
            p.StkID = dvProductSku.Table.Rows[0]["StkID"].ToString();
            p.YID = dvProductSku.Table.Rows[0]["YID"].ToString();
            p.CID = dvProductSku.Table.Rows[0]["CID"].ToString();
            // int.Parse needs plain integer text; a database null becomes "" through ToString and
            // then fails to parse, as does a value like "3.0".
            p.Qty = int.Parse(dvProductSku.Table.Rows[0]["Qty"].ToString());
            p.OnOrderQty = int.Parse(dvProductSku.Table.Rows[0]["OnOrderQty"].ToString());
            return p;
        }
    }
}
