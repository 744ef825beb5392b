/*
 * Keeps a shopping cart as a List<CartBaseItem> in the ASP.NET session under one key, reached
 * through the static Cart.Itmes property, and mirrors changes into the database for logged-in
 * customers. CartEvent's static methods read and change that list. add_cart merges a line that has
 * the same CartNo and SKU Sid through update_cart_qty. del_cart, empty_cart and
 * update_cart_afterorder remove lines and send deletes for customers. The get_cart and
 * get_cart_dst overloads turn the list into DataTable or DataSet shapes with prices resolved.
 * get_cart_Login pushes the session cart to the database, then rebuilds the session from the
 * stored rows; CartBaseItem is the line record and CartBaseItemGet builds one.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using Bussiness.Public;
using Utility;
namespace Bussiness.BaseSet
{
    /// <summary>
    /// 获取购物车
    /// </summary>
    public class Cart
    {
        /// <summary>
        /// Session key under which the whole cart list is stored; every read and write of the cart
        /// goes through this one entry.
        /// </summary>
        private const string SESSION_CAR = "Cart";
        public Cart()
        {

        }
        /// <summary>
        /// Returns null outside a request, so every cart member needs a current HTTP context with
        /// session state enabled.
        /// </summary>
        public static System.Web.SessionState.HttpSessionState Session
        {
            get
            {
                if (System.Web.HttpContext.Current != null)
                {
                    return System.Web.HttpContext.Current.Session;
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// 获取购物车类型
        /// </summary>
        public static List<CartBaseItem> Itmes
        {
            get
            {
                // The as cast yields null both when the key was never set and after empty_cart
                // clears it, which is why callers test for null rather than for an empty list.
                return (Cart.Session[SESSION_CAR] as List<CartBaseItem>);
            }
            set
            {
                // Writing the same list object back re-stores the entry, which keeps the session
                // holding the current list after in-place changes.
                Cart.Session[SESSION_CAR] = value;
            }
        }
    }
    /// <summary>
    /// 购物车的页面定义
    /// </summary>
    public class CartEvent
    {
        /// <summary>
        /// SecurityElement.Escape turns the five XML-special characters into entities, so an
        /// apostrophe in a value cannot close the single-quoted attribute it is placed in; null
        /// becomes an empty attribute.
        /// </summary>
        private static string XmlAttr(object value)
        {
            return value == null ? "" : System.Security.SecurityElement.Escape(value.ToString());
        }
        /// <summary>
        /// A line is identified by CartNo plus the SKU's Sid. A second add of the same pair raises
        /// the quantity instead of creating a duplicate line, and a new pair is appended or starts
        /// a new list.
        /// </summary>
        public static void add_cart(CartBaseItem ci)
        {
            List<CartBaseItem> lict = Cart.Itmes;
            if (lict != null)
            {
                foreach (CartBaseItem cit in lict)
                {
                    // The SKU is compared by Sid, so two items with the same CartNo but different
                    // SKUs stay as separate lines.
                    if (cit.CartNo == ci.CartNo && cit.ProductSku.Sid == ci.ProductSku.Sid)
                    {
                        //有数据情况 数量加
                        // update_cart_qty adds the quantity in session and writes it for logged-in
                        // customers, so the database sync below is not needed here.
                        update_cart_qty(ci);
                        // Returning here also leaves the foreach at once, before the database
                        // write below.
                        return;
                    }
                }
                lict.Add(ci);
                Cart.Itmes = lict;

            }
            else
            {
                // First item of the session: a new one-element list replaces the missing entry.
                Cart.Itmes = new List<CartBaseItem> { ci };
            }
            //如果客户已经登录将购物车信息写入到购物车中去
            if (ci.Type == "1" && ci.CusID != "0" && !StringUtil.IsBlank(ci.CusID))
            {
                // Only items whose Type is "1" and whose CusID is neither "0" nor blank are
                // written; get_cart_Login re-adds rows with an empty Type, so reloading from the
                // database does not write them back.
                string strdataxml = "";
                Product p = ci.Product;
                ProductSku sk = ci.ProductSku;
                // The sale price replaces the list price whenever it is nonzero, e.g. Qty 3, Price
                // 10, SalePrice 8 gives SubTotal 24, while SalePrice 0 gives 30.
                double subTotal = (double)ci.Qty * p.Price;
                if (p.SalePrice != 0 && p.SalePrice.ToString() != "")
                {
                    subTotal = (double)ci.Qty * p.SalePrice;
                }
                // One <cart> element per call, wrapped in <root>, is the same shape get_cart_Login
                // sends for a whole cart, so the one procedure accepts both.
                strdataxml = strdataxml + "<cart CartNo='" + XmlAttr(ci.CartNo) + "' SID='" + XmlAttr(sk.Sid) + "' CusID='" + XmlAttr(ci.CusID) + "' TrnQty='" + ci.Qty.ToString() + "' Price='" + p.Price.ToString() + "' SubTotal='" + subTotal.ToString() + "'  SalePrice='" + p.SalePrice.ToString() + "' SellType='" + XmlAttr(p.SellType) + "'></cart>";
                strdataxml = "<root>" + strdataxml + "</root>";
                Bussiness.Public.Public.SaveDataXML(strdataxml, "ocity_wahGoodsCarAdd");
            }

        }
        /// <summary>
        /// Removes the first line matching CartNo and Sid, and also deletes by CartNo for the
        /// logged-in customer when the item carries a customer id.
        /// </summary>
        public static void del_cart(CartBaseItem ci)
        {
            List<CartBaseItem> lic = Cart.Itmes;
            if (lic != null)
            {
                foreach (CartBaseItem cit in lic)
                {
                    if (cit.CartNo == ci.CartNo && cit.ProductSku.Sid == ci.ProductSku.Sid)
                    {
                        if (!StringUtil.IsBlank(ci.CusID))
                        {
                            // The delete uses UserInfo.CusID, the current user, not the CusID
                            // stored on the item.
                            Bussiness.Public.Public.DeleteByBase(ci.CartNo, UserInfo.CusID, "ocity_wahGoodsCarDel");
                        }
                        lic.Remove(cit);
                        Cart.Itmes = lic;
                        // Leaving right after Remove means the foreach never advances over the
                        // changed list, which would otherwise throw InvalidOperationException.
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// 清空购物车
        /// </summary>
        public static void empty_cart()
        {
            // Nulling the entry, not clearing the list, is what makes later readers see no cart at
            // all and return null or 0.
            if (Cart.Itmes != null)
            {
                Cart.Itmes = null;
            }
            //清空会员购物车
            if (!StringUtil.IsBlank(UserInfo.CusID))
            {
                // Runs whether or not a session cart existed, passing an empty cart number with
                // the customer id to the delete procedure.
                Bussiness.Public.Public.DeleteByBase("", UserInfo.CusID, "ocity_wahGoodsCarDel");
            }
        }
        /// <summary>
        /// 事务数
        /// </summary>
        /// <returns></returns>
        public static int get_cart_num()
        {
            // Counts cart lines, not units: lines with Qty 2 and 3 give 2 here and 5 from
            // get_cart_product_num.
            List<CartBaseItem> li = Cart.Itmes;
            if (li != null)
            {
                return li.Count;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 商品数量
        /// </summary>
        /// <returns></returns>
        public static int get_cart_product_num()
        {
            List<CartBaseItem> li = Cart.Itmes;
            if (li != null)
            {
                int i = 0;
                foreach (CartBaseItem c in li)
                {
                    // Sums Qty over every line; an empty list or a missing cart both yield 0.
                    i = i + c.Qty;
                }
                return i;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Total of Qty times the effective unit price, unrounded, e.g. 2 × SalePrice 8 plus 1 ×
        /// Price 10 (SalePrice 0) gives 26.
        /// </summary>
        public static double get_cart_sum()
        {
            List<CartBaseItem> li = Cart.Itmes;
            if (li != null)
            {
                double i = 0;
                //增加会员价
                foreach (CartBaseItem c in li)
                {
                    // A zero SalePrice counts as no sale price, so that line falls back to the
                    // list price.
                    if (c.Product.SalePrice.ToString() != "" && c.Product.SalePrice != 0)
                    {
                        i = i + c.Qty * c.Product.SalePrice;
                    }
                    else
                    {
                        i = i + c.Qty * c.Product.Price;
                    }
                }
                return i;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Returns null when the session has no cart, but an empty table when the cart list exists
        /// with no items.
        /// </summary>
        public static DataTable get_cart()
        {
            // Columns added by name only are string columns, so quantities and prices are stored
            // as text; prices are formatted to two decimals first.
            DataTable dat = new DataTable();
            dat.Columns.Add("CartNo");
            dat.Columns.Add("SID");
            dat.Columns.Add("CusID");
            dat.Columns.Add("StkID");
            dat.Columns.Add("StkNo");
            dat.Columns.Add("StkName");
            dat.Columns.Add("CatalogName");
            dat.Columns.Add("PhotoPath");
            dat.Columns.Add("Color");
            dat.Columns.Add("Rule");
            dat.Columns.Add("TrnQty");
            dat.Columns.Add("Price");
            dat.Columns.Add("SubTotal");
            dat.Columns.Add("SalePrice");
            dat.Columns.Add("SellType");
            List<CartBaseItem> li = Cart.Itmes;
            if (li != null)
            {
                foreach (CartBaseItem ci in li)
                {
                    Product p = ci.Product;
                    ProductSku sk = ci.ProductSku;
                    DataRow dr = dat.NewRow();
                    dr["CartNo"] = ci.CartNo;
                    dr["SID"] = sk.Sid;
                    dr["CusID"] = ci.CusID;
                    dr["StkID"] = p.StkID;
                    dr["StkNo"] = p.StkNo;
                    dr["StkName"] = p.StkName;
                    dr["CatalogName"] = p.CatalogName;
                    dr["PhotoPath"] = sk.ImgPhotoPath;
                    dr["Color"] = sk.CName;
                    dr["Rule"] = sk.YName;
                    dr["TrnQty"] = ci.Qty;
                    dr["SalePrice"] = Math.Round(p.SalePrice, 2).ToString("0.00");
                    dr["SellType"] = p.SellType;
                    //增加会员价
                    dr["SubTotal"] = Math.Round((double)ci.Qty * p.Price, 2).ToString("0.00");
                    // Here Price always holds the list price, while SubTotal switches to SalePrice
                    // when it is nonzero; get_cart_dst instead puts the effective price in Price.
                    dr["Price"] = Math.Round(p.Price, 2).ToString("0.00");
                    if (p.SalePrice != 0)
                    {
                        dr["SubTotal"] = Math.Round((double)ci.Qty * p.SalePrice, 2).ToString("0.00");
                    }
                    dat.Rows.Add(dr);
                }
            }
            else
            {
                return null;
            }
            return dat;
        }
        /// <summary>
        /// Same projection as get_cart(), but only lines whose IfChoose equals the argument, "1"
        /// for selected and "0" for not, as set by update_cart_ifchoose.
        /// </summary>
        public static DataTable get_cart(string strIfChoose)
        {
            DataTable dat = new DataTable();
            dat.Columns.Add("CartNo");
            dat.Columns.Add("SID");
            dat.Columns.Add("CusID");
            dat.Columns.Add("StkID");
            dat.Columns.Add("StkNo");
            dat.Columns.Add("StkName");
            dat.Columns.Add("CatalogName");
            dat.Columns.Add("PhotoPath");
            dat.Columns.Add("Color");
            dat.Columns.Add("Rule");
            dat.Columns.Add("TrnQty");
            dat.Columns.Add("Price");
            dat.Columns.Add("SubTotal");
            dat.Columns.Add("SalePrice");
            dat.Columns.Add("SellType");
            List<CartBaseItem> li = Cart.Itmes;
            if (li != null)
            {
                foreach (CartBaseItem ci in li)
                {
                    // Unmatched lines are skipped, so the table can be empty even though the cart
                    // is not, and null still means no cart.
                    if (ci.IfChoose == strIfChoose)
                    {
                        Product p = ci.Product;
                        ProductSku sk = ci.ProductSku;
                        DataRow dr = dat.NewRow();
                        dr["CartNo"] = ci.CartNo;
                        dr["SID"] = sk.Sid;
                        dr["CusID"] = ci.CusID;
                        dr["StkID"] = p.StkID;
                        dr["StkNo"] = p.StkNo;
                        dr["StkName"] = p.StkName;
                        dr["CatalogName"] = p.CatalogName;
                        dr["PhotoPath"] = sk.ImgPhotoPath;
                        dr["Color"] = sk.CName;
                        dr["Rule"] = sk.YName;
                        dr["TrnQty"] = ci.Qty;
                        dr["SalePrice"] = Math.Round(p.SalePrice, 2).ToString("0.00");
                        dr["SellType"] = p.SellType;
                        //增加会员价
                        dr["SubTotal"] = Math.Round((double)ci.Qty * p.Price, 2).ToString("0.00");
                        dr["Price"] = Math.Round(p.Price, 2).ToString("0.00");
                        if (p.SalePrice != 0)
                        {
                            dr["SubTotal"] = Math.Round((double)ci.Qty * p.SalePrice, 2).ToString("0.00");
                        }
                        dat.Rows.Add(dr);
                    }
                }
            }
            else
            {
                return null;
            }
            return dat;
        }
        /// <summary>
        /// Builds two tables in a DataSet: index 0 holds one summary row per CartNo (TrnQtyM,
        /// SubTotalM) and index 1 holds one detail row per cart line.
        /// </summary>
        public static DataSet get_cart_dst()
        {
            DataSet dat = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            dt.Columns.Add("CartNo");
            dt.Columns.Add("TrnQtyM");
            dt.Columns.Add("SubTotalM");
            dt1.Columns.Add("CartNo");
            dt1.Columns.Add("SID");
            dt1.Columns.Add("CusID");
            dt1.Columns.Add("StkID");
            dt1.Columns.Add("StkNo");
            dt1.Columns.Add("StkName");
            dt1.Columns.Add("CatalogName");
            dt1.Columns.Add("PhotoPath");
            dt1.Columns.Add("Color");
            dt1.Columns.Add("Rule");
            dt1.Columns.Add("TrnQty");
            dt1.Columns.Add("Price");
            dt1.Columns.Add("SubTotal");
            dt1.Columns.Add("SalePrice");
            dt1.Columns.Add("SellType");
            List<CartBaseItem> li = Cart.Itmes;
            if (li != null)
            {
                int preqty = 0;
                double presubTotalM = 0;
                foreach (CartBaseItem ci in li)
                {
                    Product p = ci.Product;
                    ProductSku sk = ci.ProductSku;
                    DataRow dr = dt1.NewRow();
                    // Grouping merges all items with the same CartNo into one group row, wherever
                    // they sit in the list.
                    if (dt.Select("CartNo='" + ci.CartNo + "'").Length == 0)
                    {
                        // preqty and presubTotalM are per-iteration work values; only the values
                        // written into the summary row survive the loop.
                        preqty = ci.Qty;
                        if (p.SalePrice != 0)
                        {
                            presubTotalM = (double)ci.Qty * p.SalePrice;
                        }
                        else
                        {
                            presubTotalM = (double)ci.Qty * p.Price;
                        }
                        // First line seen for this CartNo starts its summary row with that line's
                        // quantity and effective subtotal.
                        DataRow dr2 = dt.NewRow();
                        dr2["CartNo"] = ci.CartNo;
                        dr2["TrnQtyM"] = ci.Qty;
                        if (p.SalePrice != 0)
                        {
                            dr2["SubTotalM"] = (double)ci.Qty * p.SalePrice;
                        }
                        else
                        {
                            dr2["SubTotalM"] = (double)ci.Qty * p.Price;
                        }
                        dt.Rows.Add(dr2);
                    }
                    else
                    {
                        DataRow[] drs = dt.Select("CartNo='" + ci.CartNo + "'");
                        // The summary columns are strings, so the running totals are parsed back
                        // before adding, e.g. existing 2 and 20.00 plus a line of Qty 1 at
                        // SalePrice 5 become 3 and 25.
                        preqty = int.Parse(drs[0]["TrnQtyM"].ToString()) + ci.Qty;
                        // SubTotalM is not rounded, unlike the detail SubTotal, so a group total
                        // can show more than two decimals.
                        presubTotalM = double.Parse(drs[0]["SubTotalM"].ToString());
                        if (p.SalePrice != 0)
                        {
                            presubTotalM = presubTotalM + (double)ci.Qty * p.SalePrice;
                        }
                        else
                        {
                            presubTotalM = presubTotalM + (double)ci.Qty * p.Price;
                        }
                        if (drs.Length != 0)
                        {
                            drs[0]["TrnQtyM"] = preqty;
                            drs[0]["SubTotalM"] = presubTotalM;
                        }
                    }
                    dr["CartNo"] = ci.CartNo;
                    dr["SID"] = sk.Sid;
                    dr["CusID"] = ci.CusID;
                    dr["StkID"] = p.StkID;
                    dr["StkNo"] = p.StkNo;
                    dr["StkName"] = p.StkName;
                    dr["CatalogName"] = p.CatalogName;
                    dr["PhotoPath"] = sk.ImgPhotoPath;
                    dr["Color"] = sk.CName;
                    dr["Rule"] = sk.YName;
                    dr["TrnQty"] = ci.Qty;
                    dr["SalePrice"] = Math.Round(p.SalePrice, 2).ToString("0.00");
                    dr["SellType"] = p.SellType;
                    // In the detail rows Price holds the effective unit price, SalePrice when
                    // nonzero, else the list price, with SubTotal computed from the same price.
                    if (p.SalePrice != 0)
                    {
                        dr["SubTotal"] = Math.Round((double)ci.Qty * p.SalePrice, 2).ToString("0.00");
                        dr["Price"] = Math.Round(p.SalePrice, 2).ToString("0.00");
                    }
                    else
                    {
                        dr["SubTotal"] = Math.Round((double)ci.Qty * p.Price, 2).ToString("0.00");
                        dr["Price"] = Math.Round(p.Price, 2).ToString("0.00");
                    }
                    dt1.Rows.Add(dr);
                }
                // Tables are added in summary-then-detail order, and callers reach them by that
                // index.
                dat.Tables.Add(dt);
                dat.Tables.Add(dt1);
            }
            else
            {
                return null;
            }
            return dat;
        }
        /// <summary>
        /// Filtered version of get_cart_dst: only lines whose IfChoose equals the argument enter
        /// either table, so groups are totalled over chosen lines only.
        /// </summary>
        public static DataSet get_cart_dst(string strIfChoose)
        {
            DataSet dat = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            dt.Columns.Add("CartNo");
            dt.Columns.Add("TrnQtyM");
            dt.Columns.Add("SubTotalM");
            dt1.Columns.Add("CartNo");
            dt1.Columns.Add("SID");
            dt1.Columns.Add("CusID");
            dt1.Columns.Add("StkID");
            dt1.Columns.Add("StkNo");
            dt1.Columns.Add("StkName");
            dt1.Columns.Add("CatalogName");
            dt1.Columns.Add("PhotoPath");
            dt1.Columns.Add("Color");
            dt1.Columns.Add("Rule");
            dt1.Columns.Add("TrnQty");
            dt1.Columns.Add("Price");
            dt1.Columns.Add("SubTotal");
            // SellType comes before SalePrice here, the reverse of the other overload, which
            // matters only to code reading columns by position.
            dt1.Columns.Add("SellType");
            dt1.Columns.Add("SalePrice");
            List<CartBaseItem> li = Cart.Itmes;
            if (li != null)
            {
                int preqty = 0;
                double presubTotalM = 0;
                foreach (CartBaseItem ci in li)
                {
                    if (ci.IfChoose == strIfChoose)
                    {
                        Product p = ci.Product;
                        ProductSku sk = ci.ProductSku;
                        DataRow dr = dt1.NewRow();
                        if (dt.Select("CartNo='" + ci.CartNo + "'").Length == 0)
                        {
                            preqty = ci.Qty;
                            if (p.SalePrice != 0)
                            {
                                presubTotalM = (double)ci.Qty * p.SalePrice;
                            }
                            else
                            {
                                presubTotalM = (double)ci.Qty * p.Price;
                            }
                            DataRow dr2 = dt.NewRow();
                            dr2["CartNo"] = ci.CartNo;
                            dr2["TrnQtyM"] = ci.Qty;
                            if (p.SalePrice != 0)
                            {
                                dr2["SubTotalM"] = (double)ci.Qty * p.SalePrice;
                            }
                            else
                            {
                                dr2["SubTotalM"] = (double)ci.Qty * p.Price;
                            }
                            dt.Rows.Add(dr2);
                        }
                        else
                        {
                            DataRow[] drs = dt.Select("CartNo='" + ci.CartNo + "'");
                            preqty = int.Parse(drs[0]["TrnQtyM"].ToString()) + ci.Qty;
                            presubTotalM = double.Parse(drs[0]["SubTotalM"].ToString());
                            if (p.SalePrice != 0)
                            {
                                presubTotalM = presubTotalM + (double)ci.Qty * p.SalePrice;
                            }
                            else
                            {
                                presubTotalM = presubTotalM + (double)ci.Qty * p.Price;
                            }
                            if (drs.Length != 0)
                            {
                                drs[0]["TrnQtyM"] = preqty;
                                drs[0]["SubTotalM"] = presubTotalM;
                            }
                        }
                        dr["CartNo"] = ci.CartNo;
                        dr["SID"] = sk.Sid;
                        dr["CusID"] = ci.CusID;
                        dr["StkID"] = p.StkID;
                        dr["StkNo"] = p.StkNo;
                        dr["StkName"] = p.StkName;
                        dr["CatalogName"] = p.CatalogName;
                        dr["PhotoPath"] = sk.ImgPhotoPath;
                        dr["Color"] = sk.CName;
                        dr["Rule"] = sk.YName;
                        dr["TrnQty"] = ci.Qty;
                        dr["SalePrice"] = Math.Round(p.SalePrice, 2).ToString("0.00");
                        if (p.SalePrice != 0)
                        {
                            dr["SubTotal"] = Math.Round((double)ci.Qty * p.SalePrice, 2).ToString("0.00");
                            dr["Price"] = Math.Round(p.SalePrice, 2).ToString("0.00");
                        }
                        else
                        {
                            dr["SubTotal"] = Math.Round((double)ci.Qty * p.Price, 2).ToString("0.00");
                            dr["Price"] = Math.Round(p.Price, 2).ToString("0.00");
                        }
                        dr["SellType"] = p.SellType;
                        dt1.Rows.Add(dr);
                    }
                }
                dat.Tables.Add(dt);
                dat.Tables.Add(dt1);
            }
            else
            {
                return null;
            }
            return dat;
        }
        /// <summary>
        /// 记录本地购物车
        /// </summary>
        /// <returns></returns>
        public static string get_cart_Login()
        {
            // Returns an empty string on success or when no customer is logged in, otherwise one
            // of two failure messages set below.
            string str = "";
            // Rejects an empty, "0" or blank customer id before anything is written or read.
            if (UserInfo.CusID != "" && UserInfo.CusID != "0" && !StringUtil.IsBlank(UserInfo.CusID))
            {
                string strusercode = UserInfo.CusID.ToString();
                DataTable dat = get_cart();
                // Starts as "1" so that with no session cart the save is skipped and the code goes
                // straight to reloading the stored cart.
                string strData = "1";
                if (dat != null)
                {
                    //写入数据库中
                    string strdataxml = "";
                    for (int i = 0; i < dat.Rows.Count; i++)
                    {
                        // Every attribute goes through XmlAttr, and CusID is the logged-in
                        // customer for each row, whatever id the item carried.
                        strdataxml = strdataxml + "<cart CartNo='" + XmlAttr(dat.Rows[i]["CartNo"]) + "' SID='" + XmlAttr(dat.Rows[i]["SID"]) + "' CusID='" + XmlAttr(strusercode) + "' TrnQty='" + XmlAttr(dat.Rows[i]["TrnQty"]) + "' Price='" + XmlAttr(dat.Rows[i]["Price"]) + "' SubTotal='" + XmlAttr(dat.Rows[i]["SubTotal"]) + "' SalePrice='" + XmlAttr(dat.Rows[i]["SalePrice"]) + "' SellType='" + XmlAttr(dat.Rows[i]["SellType"]) + "'  ></cart>";
                    }
                    strdataxml = "<root>" + strdataxml + "</root>";
                    // The procedure's return value "1" is treated as success; anything else skips
                    // the reload and reports a write failure.
                    strData = Bussiness.Public.Public.SaveDataXML(strdataxml, "ocity_wahGoodsCarAdd");
                }
                if (strData == "1")
                {
                    if (Cart.Itmes != null)
                    {
                        // The existing list is emptied in place, so the add_cart calls below
                        // refill the same session list.
                        Cart.Itmes.Clear();
                    }
                    // Single quotes in the customer id are doubled so the value stays inside the
                    // quoted literal of the filter text.
                    DataView gd = Bussiness.Public.Public.DisplayDataView("", "and a.CusID='" + strusercode.Replace("'", "''") + "'", "ocity_wahGoodsCarGet");
                    try
                    {
                        for (int i = 0; i < gd.Table.Rows.Count; i++)
                        {
                            string stkid = gd.Table.Rows[i]["StkID"].ToString();
                            string sid = gd.Table.Rows[i]["SID"].ToString();
                            string cartno = gd.Table.Rows[i]["CartNo"].ToString();
                            string cusid = gd.Table.Rows[i]["CusID"].ToString();
                            string qty = gd.Table.Rows[i]["Count"].ToString();
                            Product p = ProductGet.ProductGetInfo(stkid);
                            // For rows whose CartNo contains "/", the price stored with the row
                            // replaces the price loaded for the product.
                            if (gd.Table.Rows[i]["CartNo"].ToString().IndexOf("/") > -1)
                            {
                                p.Price = double.Parse(gd.Table.Rows[i]["Price"].ToString());
                            }
                            ProductSku sk = ProductSkuGet.ProductSkuGetInfo(sid);
                            // Passing an empty Type keeps add_cart from writing each reloaded row
                            // back, and rows with the same CartNo and Sid merge into one line with
                            // summed quantity.
                            add_cart(CartBaseItemGet.CartBaseItemGetInfo(p, sk, cartno, cusid, int.Parse(qty), ""));
                        }
                    }
                    catch
                    {
                        // Any failure while reading or parsing rows lands here; items added before
                        // the failure remain in the session cart.
                        str = "获取购物车失败";
                    }
                }
                else
                {
                    str = "购物车写入失败";
                }
            }
            return str;
        }
        /// <summary>
        /// 修改购物车的是否选择
        /// </summary>
        /// <param name="listCart"></param>
        public static void update_cart_ifchoose(List<string> listCart)
        {
            // Needs an existing cart; every line is first reset to unselected, then marked
            // selected when its CartNo is in the list, so all lines sharing that CartNo are
            // selected together.
            List<CartBaseItem> li = Cart.Itmes;
            foreach (CartBaseItem ci in li)
            {
                ci.IfChoose = "0";//先置为未选择
                for (int i = 0; i < listCart.Count; i++)
                {
                    if (listCart[i].ToString() == ci.CartNo)
                    {
                        ci.IfChoose = "1";//选择
                        Cart.Itmes = li;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 获取选中后就删除该购物车项目
        /// </summary>
        public static void update_cart_afterorder()
        {
            // Removes every selected line from the session and, when the item carries a customer
            // id, deletes it by CartNo for the logged-in customer.
            List<CartBaseItem> li = Cart.Itmes;
            if (li != null)
            {
                int i = 0;
                // An index loop instead of foreach lets lines be removed mid-pass.
                while (i < li.Count)
                {
                    CartBaseItem ci = li[i];
                    if (ci.IfChoose == "1")
                    {
                        if (!StringUtil.IsBlank(ci.CusID))
                        {
                            Bussiness.Public.Public.DeleteByBase(ci.CartNo, UserInfo.CusID, "ocity_wahGoodsCarDel");
                        }
                        li.Remove(ci);
                        Cart.Itmes = li;
                        // The index is not advanced after a removal because the next line has
                        // shifted into position i.
                        continue;
                    }
                    i++;
                }
            }
        }
        /// <summary>
        /// Adds ci.Qty to the first line with the same CartNo and Sid; if none matches, the session
        /// is left unchanged.
        /// </summary>
        public static void update_cart_qty(CartBaseItem ci)
        {
            List<CartBaseItem> lic = Cart.Itmes;
            if (lic != null)
            {
                foreach (CartBaseItem cit in lic)
                {
                    if (cit.CartNo == ci.CartNo && cit.ProductSku.Sid == ci.ProductSku.Sid)
                    {
                        //有数据情况 数量加
                        cit.Qty = cit.Qty + ci.Qty;
                        Cart.Itmes = lic;
                        break;
                    }
                }
            }
            //需要判断是否是会员
            //如果客户已经登录将购物车信息写入到购物车中去
            if (ci.Type == "1" && ci.CusID != "0" && !StringUtil.IsBlank(ci.CusID))
            {
                // The database write does not depend on a session line having matched, only on
                // Type "1" and a usable customer id.
                string strdataxml = "";
                Product p = ci.Product;
                ProductSku sk = ci.ProductSku;
                double subTotal = (double)ci.Qty * p.Price;
                if (p.SalePrice != 0 && p.SalePrice.ToString() != "")
                {
                    subTotal = (double)ci.Qty * p.SalePrice;
                }
                // TrnQty carries ci.Qty, the amount being added, not the line's new total, and
                // SubTotal is priced the same way as in add_cart.
                strdataxml = strdataxml + "<cart CartNo='" + XmlAttr(ci.CartNo) + "' SID='" + XmlAttr(sk.Sid) + "' CusID='" + XmlAttr(ci.CusID) + "' TrnQty='" + ci.Qty.ToString() + "' Price='" + p.Price.ToString() + "' SubTotal='" + subTotal.ToString() + "'  SalePrice='" + p.SalePrice.ToString() + "' SellType='" + XmlAttr(p.SellType) + "'></cart>";
                strdataxml = "<root>" + strdataxml + "</root>";
                Bussiness.Public.Public.SaveDataXML(strdataxml, "ocity_wahGoodsCarAdd");
            }
        }
    }
    /// <summary>
    /// 购物车属性
    /// </summary>
    public class CartBaseItem
    {
        private string cartNo;
        /// <summary>
        /// New lines start unselected ("0"), so they are left out of get_cart("1") until
        /// update_cart_ifchoose marks them.
        /// </summary>
        private string ifchoose = "0";
        private string cusID;
        private int qty;
        private string type;
        private Product product;
        private ProductSku productSku;
        public CartBaseItem()
        {

        }
        public string CartNo
        {
            get { return cartNo; }
            set { cartNo = value; }
        }

        public string CusID
        {
            get { return cusID; }
            set { cusID = value; }
        }
        public int Qty
        {
            get { return qty; }
            set { qty = value; }
        }
        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        public Product Product
        {
            get { return product; }
            set { product = value; }
        }
        public ProductSku ProductSku
        {
            get { return productSku; }
            set { productSku = value; }
        }
        public string IfChoose
        {
            get { return ifchoose; }
            set { ifchoose = value; }
        }
    }
    /// <summary>
    /// 购物车属性管理类
    /// </summary>
    public class CartBaseItemGet
    {

        /// <summary>
        /// 获取购物车属性
        /// </summary>
        /// <returns></returns>
        public static CartBaseItem CartBaseItemGetInfo(Product Product1, ProductSku ProductSku1, string CartNo1, string CusID1, int Qty1, string Type1)
        {
            // Copies the six arguments onto a new item; IfChoose keeps its default "0".
            CartBaseItem st = new CartBaseItem();
            st.Product = Product1;
            st.ProductSku = ProductSku1;
            st.CartNo = CartNo1;
            st.CusID = CusID1;
            st.Qty = Qty1;
            st.Type = Type1;
            return st;
        }
    }
}
