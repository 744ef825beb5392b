/*
 * Product holds a cart product's id, name, number, unit price and catalog number. ProductGet fills
 * one from the first row of wahStockGet filtered by StkID, and CartEvent uses it for line prices
 * and the cart DataTable.
 */
using System;
using System.Data;

namespace Bussiness.Object.BaseSet
{
    /// <summary>
    /// 购物车产品
    /// </summary>
    public class Product
    {
        private string stkID;//产品内码
        private string stkName;//产品名称
        private string stkNo;//产品编号
        /// <summary>
        /// A double; CartEvent multiplies it by the line quantity for subtotals and the cart total.
        /// </summary>
        private double price;//单价
        private string catalogNo;//所属类别

        /// <summary>
        /// 产品内码
        /// </summary>
        public string StkID
        {
            get { return stkID; }
            set { stkID = value; }
        }

        /// <summary>
        /// 产品名称
        /// </summary>
        public string StkName
        {
            get { return stkName; }
            set { stkName = value; }
        }

        /// <summary>
        /// 产品编号
        /// </summary>
        public string StkNo
        {
            get { return stkNo; }
            set { stkNo = value; }
        }

        /// <summary>
        /// 单价
        /// </summary>
        public double Price
        {
            get { return price; }
            set { price = value; }
        }

        /// <summary>
        /// 所属类别
        /// </summary>
        public string CatalogNo
        {
            get { return catalogNo; }
            set { catalogNo = value; }
        }
    }


    /// <summary>
    /// 购物车产品获取
    /// </summary>
    public class ProductGet
    {
        /// <summary>
        /// 输出购物产品对象
        /// </summary>
        /// <param name="stkID">产品内码</param>
        /// <returns>Product</returns>
        public static Product ProductGetInfo(string stkID)
        {
            // A null id is treated as "", and quotes in the id are doubled so it stays inside the
            // SQL literal.
            DataView dvProduct = Bussiness.Public.Public.DisplayDataView("", " and a.StkID='" + (stkID ?? "").Replace("'", "''") + "' ", "wahStockGet");

            Product p = new Product();
            // Only the first row is used, and it is read without a count check, so an unknown id
            // raises an exception; get_cart_Logo catches it.
            p.StkID = dvProduct.Table.Rows[0]["StkID"].ToString();
            p.StkName = dvProduct.Table.Rows[0]["StkName"].ToString();
            p.StkNo = dvProduct.Table.Rows[0]["StkNo"].ToString();
            // double.Parse uses the current culture, so the Price text must match that culture's
            // number format.
            p.Price = double.Parse(dvProduct.Table.Rows[0]["Price"].ToString());
            p.CatalogNo = dvProduct.Table.Rows[0]["CatalogNo"].ToString();
            return p;
        }
    }
}
