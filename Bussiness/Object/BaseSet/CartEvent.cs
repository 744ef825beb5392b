/*
 * Implements the cart operations on the session list in Cart.Itmes. Adding merges lines with the
 * same CartNo, and deleting removes the first matching line. Counts and totals treat a missing
 * list as empty, and get_cart flattens the lines into a DataTable. For a signed-in customer, lines
 * are also saved as XML through the zenraria_wahGoodsCarAdd procedure, and get_cart_Logo pushes
 * the session cart to the database and then rebuilds it from the saved rows.
 */
using System;
using System.Collections.Generic;
using System.Data;


namespace Bussiness.Object.BaseSet
{
    /// <summary>
    /// 购物车基本操作事件
    /// </summary>
    public class CartEvent
    {
        #region 购物车 基本操作

        /// <summary>
        /// 购物车添加产品
        /// </summary>
        /// <param name="ci">购物车产品信息</param>
        public static void add_cart(CartBaseItem ci)
        {
            //获取购物车对象
            List<CartBaseItem> li = Cart.Itmes;

            // With no list in the session yet, the else branch creates a one-item list.
            if (li != null)
            {
                bool merged = false;
                //判断是否为相同的产品
                foreach (CartBaseItem d in li)
                {
                    // Lines are matched on CartNo alone; SID and product are not compared.
                    if (d.CartNo == ci.CartNo)
                    {
                        //相同的产品增加数量
                        d.Qty += ci.Qty;
                        //写入购物车
                        Cart.Itmes = li;
                        // A merge leaves the loop without adding a new line; the added quantity is
                        // still saved below for a customer.
                        merged = true;
                        break;
                    }
                }

                //非相同的产品增加用品
                if (!merged)
                    li.Add(ci);

                //写入购物车
                Cart.Itmes = li;
            }
            else
            {
                Cart.Itmes = new List<CartBaseItem>() { ci };
            }


            //为客户登录时，写入数据库
            if (ci.Type == "1")
            {
                if (ci.CusID != "0")
                {
                    string strxml = "";

                    Product s1 = ci.Product;
                    ProductSku s2 = ci.ProductSku;
                    // Product and ProductSku must be set here, since Sid and Price are read from
                    // them. For a quantity of 2 and a price of 15.5, SubTotal is written as "31".
                    strxml += "<cart CartNo='" + ci.CartNo + "' SID='" + s2.Sid + "' CusID='" + ci.CusID + "' TrnQty='" + ci.Qty.ToString() + "' Price='" + s1.Price.ToString() + "' SubTotal='" + (ci.Qty * s1.Price).ToString() + "' ></cart>";

                    strxml = "<root>" + strxml + "</root>";
                    //保存
                    Bussiness.Public.Public.SaveDataXML(strxml, "zenraria_wahGoodsCarAdd");
                }
            }
        }


        /// <summary>
        /// 购物车删除产品
        /// </summary>
        /// <param name="ci">购物车产品信息</param>
        public static void del_cart(CartBaseItem ci)
        {
            //获取购物车对象
            List<CartBaseItem> li = Cart.Itmes;

            // The session cart must exist; a null list makes this foreach throw.
            foreach (CartBaseItem d in li)
            {
                if (d.CartNo == ci.CartNo)
                {
                    //存在则删除
                    li.Remove(d);
                    //写入购物车
                    Cart.Itmes = li;
                    // Returning right after Remove keeps the foreach from advancing over the
                    // changed list, which would throw InvalidOperationException.
                    return;
                }
            }

            //写入购物车
            Cart.Itmes = li;
        }

        /// <summary>
        /// 购物车清空
        /// </summary>
        public static void empty_cart()
        {
            // Clearing sets the session value to null; the count and sum methods below then
            // return zero until an item is added.
            Cart.Itmes = null;
        }

        /// <summary>
        /// 购物车不同产品数
        /// </summary>
        public static int get_cart_num()
        {
            // Counts lines, not units: two lines with quantities 3 and 1 give 2.
            return Cart.Itmes == null ? 0 : Cart.Itmes.Count;
        }

        /// <summary>
        /// 购物车产品数
        /// </summary>
        public static int get_cart_product_num()
        {
            int Num = 0;

            // Adds up units across lines: quantities 3 and 1 give 4.
            foreach (CartBaseItem d in Cart.Itmes ?? new List<CartBaseItem>())
            {
                Num += d.Qty;
            }
            return Num;
        }

        /// <summary>
        /// 获取购物车产品总金额
        /// </summary>
        public static double get_cart_sum()
        {
            double d = 0;

            // Every line must have a Product. For 3 × 10 and 1 × 4.5 the total is 34.5.
            foreach (CartBaseItem Pro in Cart.Itmes ?? new List<CartBaseItem>())
            {
                d += Pro.Qty * Pro.Product.Price;
            }
            return d;
        }

        /// <summary>
        /// 获取购物车明细
        /// </summary>
        public static DataTable get_cart()
        {
            DataTable dtCart = new DataTable();

            // Columns.Add(name) creates string columns, so the quantity, price and subtotal are
            // stored as text.
            dtCart.Columns.Add("CartNo");//购物车编码
            dtCart.Columns.Add("SID");//SKU
            dtCart.Columns.Add("CusID");//客户内码
            dtCart.Columns.Add("StkID");//产品内码
            dtCart.Columns.Add("StkNo");//产品编号
            dtCart.Columns.Add("StkName");//产品名称
            dtCart.Columns.Add("CatalogName");//所属类别
            dtCart.Columns.Add("PhotoPath");//图片路径
            dtCart.Columns.Add("TrnQty");//购物数量
            dtCart.Columns.Add("Price");//单价
            dtCart.Columns.Add("SubTotal");//小计


            //获取购物车数据
            List<CartBaseItem> li = Cart.Itmes;

            if (li != null)
            {
                foreach (CartBaseItem d in li)
                {
                    Product s = d.Product;
                    ProductSku sku = d.ProductSku;
                    DataRow dr = dtCart.NewRow();
                    dr["CartNo"] = d.CartNo;
                    dr["SID"] = sku.Sid;
                    dr["CusID"] = d.CusID;
                    dr["StkID"] = s.StkID;
                    dr["StkNo"] = s.StkNo;
                    dr["StkName"] = s.StkName;
                    // The CatalogName column is filled from Product.CatalogNo, and PhotoPath is
                    // left blank.
                    dr["CatalogName"] = s.CatalogNo;
                    dr["PhotoPath"] = "";
                    dr["TrnQty"] = d.Qty;
                    dr["Price"] = s.Price;
                    dr["SubTotal"] = d.Qty * s.Price;
                    dtCart.Rows.Add(dr);
                }
            }
            else
            {
                // With no session list the result is null; an existing but empty list gives an
                // empty table instead.
                return null;
            }


            return dtCart;
        }

        /// <summary>
        /// 客户登录时，写入购物车
        /// </summary>
        public static string get_cart_Logo()
        {
            // An empty return means success or no signed-in customer; a message is returned on
            // failure.
            string ss = "";

            string cusid = Utility.UserInfo.CusID.ToString();

            if (cusid != "" && cusid != "0")
            {
                // get_cart returns null when no session cart exists; the loop then adds no rows.
                DataTable dtCart = get_cart();

                string strxml = "";
                for (int i = 0; dtCart != null && i < dtCart.Rows.Count; i++)
                {
                    strxml += "<cart CartNo='" + dtCart.Rows[i]["CartNo"].ToString() + "' SID='" + dtCart.Rows[i]["SID"].ToString() + "' CusID='" + cusid + "' TrnQty='" + dtCart.Rows[i]["TrnQty"].ToString() + "' Price='" + dtCart.Rows[i]["Price"].ToString() + "' SubTotal='" + dtCart.Rows[i]["SubTotal"].ToString() + "' ></cart>";
                }

                // With no lines this still sends "<root></root>" to the save procedure.
                strxml = "<root>" + strxml + "</root>";

                // After a save that returns "1", the session list is emptied in place, and every
                // saved row for this customer is read back and added again through add_cart, which
                // merges rows that share a CartNo.
                if (Bussiness.Public.Public.SaveDataXML(strxml, "zenraria_wahGoodsCarAdd") == "1")
                {
                    //清除购物车
                    if (Cart.Itmes != null) Cart.Itmes.Clear();


                    //获取购物车数据
                    DataView dvCart = Bussiness.Public.Public.DisplayDataView("", "and a.CusID='" + cusid.Replace("'", "''") + "'", "wahGoodsCarGet");

                    try
                    {
                        // Any failure in the product or SKU lookups or in parsing the Count column
                        // ends the reload with a message; rows already added stay in the session
                        // cart.
                        for (int i = 0; i < dvCart.Table.Rows.Count; i++)
                        {
                            //产品
                            string pro_stkNo = dvCart.Table.Rows[i]["StkID"].ToString();
                            string pro_sid = dvCart.Table.Rows[i]["SID"].ToString();
                            //购物车
                            string cart_no = dvCart.Table.Rows[i]["CartNo"].ToString();
                            string cart_cusid = dvCart.Table.Rows[i]["CusID"].ToString();//客户内码
                            // The quantity comes from the Count column and must parse as an int.
                            string cart_qty = dvCart.Table.Rows[i]["Count"].ToString();

                            //获取购物车产品信息
                            Product ps = ProductGet.ProductGetInfo(pro_stkNo);
                            //获取SKU
                            ProductSku sku = ProductSkuGet.ProductSkuGetInfo(pro_sid);

                            //插入网站购物车
                            add_cart(CartBaseItemGet.CartBaseItemGetInfo(ps, sku, cart_no, cart_cusid, int.Parse(cart_qty), ""));
                        }
                    }
                    catch
                    {
                        ss = "获取购物车失败";
                    }
                }
                else
                {
                    ss = "购物车写入失败";
                }
            }
            return ss;
        }
        #endregion
    }
}
