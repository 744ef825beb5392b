/*
 * Prices a shopping cart held as a two-table DataSet, joining header rows in Tables[0] to item
 * rows in Tables[1] on CartNo, and pricing headers whose CartNo contains "/" as groups through the
 * set rules. GetSalePrice() returns one discounted total, while GetSalePrice(DataSet) writes a
 * discounted amount and memo into each item row and returns the DataSet it was given. Both split
 * non-set items by whether the SalePrice text is "0.00" and by SellType "4". Every rate is chosen
 * from the static Utility.UserInfo.CusType at call time, so it must be set before either method
 * runs.
 */
using System;
using System.Linq;

using Utility;
using System.Data;

namespace Bussiness.BaseSet
{
    public class Pay
    {
        /// <summary>
        /// Returns 0 when the DataSet from CartEvent.get_cart_dst("1") is null or has other than
        /// two tables. The queries are deferred, so each Count, Select and loop below re-runs the
        /// join over both tables.
        /// </summary>
        public double GetSalePrice() {
            var dst = CartEvent.get_cart_dst("1");
            double lastdouble = 0;
            if (dst != null && dst.Tables.Count == 2)
            {
                // Columns.Add with only a name creates string columns, which match the
                // Field<string> reads and writes. The item table must not already hold these
                // names, or Add throws DuplicateNameException.
                dst.Tables[1].Columns.Add("ZAmount");
                dst.Tables[1].Columns.Add("TotalMemo");
                // Pairs every header row with every item row and keeps the items whose CartNo
                // matches a header without "/". Two headers that share one CartNo would yield
                // their items twice.
                var q = from M in dst.Tables[0].AsEnumerable()
                        from D in dst.Tables[1].AsEnumerable()
                        where M.Field<string>("CartNo") == D.Field<string>("CartNo")
                        where !M.Field<string>("CartNo").Contains("/")
                        select D;

                // SalePrice is compared as text, so only the exact string "0.00" counts as no sale
                // price. This group is priced as type "0", q2 as type "1" and q3 (SellType "4") as
                // type "3".
                var q1 = q.Where(r => r["SellType"].ToString() != "4" && r["SalePrice"].ToString() == "0.00");
                var q2 = q.Where(r => r["SellType"].ToString() != "4" && r["SalePrice"].ToString() != "0.00");
                var q3 = q.Where(r => r["SellType"].ToString() == "4");

                int Qty = 0;
                int TQty = 0;
                int SAQty = 0;
                double SubTotal = 0;
                double SaleSubTotal = 0;
                double TAmount = 0;
                double ZKPrice = 0;
                if (q1 != null && q1.Count() > 0)
                {
                    SubTotal = q1.Select(dd => double.Parse(dd.Field<string>("SubTotal"))).Sum();

                    Qty = q1.Select(dd => int.Parse(dd.Field<string>("TrnQty"))).Sum();
                    // The ref overload also reports the rate it applied, and the loop writes that
                    // rate into each row. Example with CusType "1": 3 items totalling 300 give 240
                    // at rate 0.8, 2 items give 270 at 0.9, and 1 item gives 300 at 1.
                    lastdouble += GetSignle(Qty, SubTotal, "0",ref ZKPrice);

                    foreach (var tt in q1)
                    {
                        // ZAmount here is SubTotal multiplied by quantity and by the rate. For
                        // example, SubTotal 100, quantity 2 and rate 0.8 give "160".
                        tt.SetField<string>("ZAmount", (double.Parse(tt.Field<string>("SubTotal")) * int.Parse(tt.Field<string>("TrnQty")) * ZKPrice).ToString());
                        // The memo embeds the rate times ten, so a rate of 0.8 puts the digit 8
                        // between the two characters.
                        tt.SetField<string>("TotalMemo", "打"+(ZKPrice * 10).ToString()+"折");
                    }
                }
                if (q2 != null && q2.Count() > 0)
                {
                    SaleSubTotal = q2.Select(dd => double.Parse(dd.Field<string>("SubTotal"))).Sum();

                    TQty = q2.Select(dd => int.Parse(dd.Field<string>("TrnQty"))).Sum();

                    // For type "1" and type "3", every branch of GetSignle returns Sum unchanged,
                    // so q2 and q3 add their subtotals at full value.
                    lastdouble += GetSignle(TQty, SaleSubTotal, "1");
                }
                if (q3 != null && q3.Any())
                {
                    TAmount = q3.Select(dd => double.Parse(dd.Field<string>("SubTotal"))).Sum();

                    SAQty = q3.Select(dd => int.Parse(dd.Field<string>("TrnQty"))).Sum();

                    lastdouble += GetSignle(SAQty, TAmount, "3");
                }
                // Set items are grouped by set cart number. SaleSub sums TrnQty times SalePrice,
                // so it stays 0 only when every item in the set has a zero sale price.
                var totalSuitprice = (from M in dst.Tables[0].AsEnumerable()
                                      from D in dst.Tables[1].AsEnumerable()
                                      where M.Field<string>("CartNo") == D.Field<string>("CartNo")
                                      where M.Field<string>("CartNo").Contains("/")
                                      select D).
                GroupBy(abc => abc.Field<string>("CartNo")).Select(g => new { Key = g.Key,  TCount = g.Sum(p => int.Parse(p.Field<string>("TrnQty"))), SubTotal = g.Sum (p=>double.Parse(p.Field<string>("SubTotal"))),SaleSub = g.Sum(p => int.Parse(p.Field<string>("TrnQty"))*double.Parse(p.Field<string>("SalePrice"))) }).ToList();
                foreach (var tt in totalSuitprice)
                {
                    // Example with CusType "1": a set of 3 items with subtotal 500 and SaleSub 0
                    // adds 350, but if any item has a sale price the full 500 is added.
                    lastdouble += GetSuit(tt.TCount, tt.SubTotal, tt.SaleSub);
                }
            }
            return lastdouble;
        }
        /// <summary>
        /// 单品计折扣
        /// </summary>
        /// <param name="qty">订单商品数量</param>
        /// <param name="Sum">金额</param>
        /// <param name="strType">0-代销商品 1-优卡促销 3-优卡商品</param>
        /// <returns></returns>
        private double GetSignle(int qty,double Sum,string strType)
        {
            double last = 0;
            // Only type "0" is ever discounted. With CusType "1", 3 or more items give 0.8,
            // exactly 2 items give 0.9, and fewer give no discount. Any other CusType gives 0.6
            // whatever the quantity.
            switch (Utility.UserInfo.CusType)
            {
                case "1":
                    if (qty >= 3 && strType == "0")
                    {
                        last = Sum * 0.8;
                    }
                    else
                    {
                        if (qty >= 2 && strType == "0")
                        {
                            last = Sum * 0.9;
                        }
                        else
                        {
                            last = Sum;
                        }
                    }
                    break;
                case "2":
                    if (strType == "0")
                    {
                        last = Sum * 0.6;
                    }
                    else
                    {
                        last = Sum;
                    }
                    break;
                default:
                    if (strType == "0")
                    {
                        last = Sum * 0.6;
                    }
                    else
                    {
                        last = Sum;
                    }
                    break;

            }
            return last;
        }
        /// <summary>
        /// 单品计折扣（返回折扣比）
        /// </summary>
        /// <param name="qty">订单商品数量</param>
        /// <param name="Sum">金额</param>
        /// <param name="strType">0-代销商品 1-优卡促销 3-优卡商品</param>
        /// <returns></returns>
        private double GetSignle(int qty, double Sum, string strType,ref double dZK)
        {
            double last = 0;
            // dZK starts at 1 so that every undiscounted path reports rate 1. The branches and
            // rates match the three-argument overload case by case.
            dZK = 1;
            switch (Utility.UserInfo.CusType)
            {
                case "1":
                    if (qty >= 3 && strType == "0")
                    {
                        last = Sum * 0.8;
                        dZK = (double)0.8;
                    }
                    else
                    {
                        if (qty >= 2 && strType == "0")
                        {
                            last = Sum * 0.9;
                            dZK = (double)0.9;
                        }
                        else
                        {
                            last = Sum;
                        }
                    }
                    break;
                case "2":
                    if (strType == "0")
                    {
                        last = Sum * 0.6;
                        dZK = (double)0.6;
                    }
                    else
                    {
                        last = Sum;
                    }
                    break;
                default:
                    if (strType == "0")
                    {
                        last = Sum * 0.6;
                        dZK = (double)0.6;
                    }
                    else
                    {
                        last = Sum;
                    }
                    break;

            }
            return last;
        }
        /// <summary>
        /// 单品计折扣（返回折扣比）
        /// </summary>
        /// <param name="qty">订单商品数量</param>
        /// <param name="strType">0-代销商品 1-优卡促销 3-优卡商品</param>
        private void getSignleZK(int qty,  string strType, ref double dZK)
        {
            // Sets only the rate, with the same branches and values as the ref overload of
            // GetSignle, and overwrites the caller's dZK on every path.
            switch (Utility.UserInfo.CusType)
            {
                case "1":
                    if (qty >= 3 && strType == "0")
                    {
                        dZK = (double)0.8;
                    }
                    else
                    {
                        if (qty >= 2 && strType == "0")
                        {
                            dZK = (double)0.9;
                        }
                        else
                        {
                            dZK = (double)1;
                        }
                    }
                    break;
                case "2":
                    if (strType == "0")
                    {
                        dZK = (double)0.6;
                    }
                    else
                    {
                        dZK = (double)1;
                    }
                    break;
                default:
                    if (strType == "0")
                    {
                        dZK = (double)0.6;
                    }
                    else
                    {
                        dZK = (double)1;
                    }
                    break;

            }
        }
        /// <summary>
        /// 套装计折
        /// </summary>
        /// <param name="qty">订单件数</param>
        /// <param name="Sum">代销订单总额</param>
        /// <param name="SaleSum">促销订单总额</param>
        /// <returns></returns>
        private double GetSuit(int qty, double Sum,double SaleSum)
        {
            double last = 0;
            // For CusType "1" the rate is 0.7 from 3 items and 0.9 at 2, and no discount applies
            // whenever SaleSum is nonzero. Every other CusType takes 0.6, even for one item or a
            // promotional set; for example, CusType "2" turns a subtotal of 500 into 300.
            switch (Utility.UserInfo.CusType)
            {
                case "1":
                    if (qty >= 3 && SaleSum == 0)
                    {
                        last = Sum * 0.7;
                    }
                    else
                    {
                        if (qty >= 2 && SaleSum == 0)
                        {
                            last = Sum * 0.9;
                        }
                        else
                        {
                            last = Sum;
                        }
                    }
                    break;
                case "2":
                       last = Sum * 0.6;
                    break;
                default:
                     last = Sum * 0.6;
                    break;

            }
            return last;
        }
        /// <summary>
        /// IfFree is written to Rows[0] before any check, so the header table must have at least
        /// one row.
        /// </summary>
        public DataSet GetSalePrice(DataSet dst)
        {
            dst.Tables[1].Columns.Add("ZAmount");
            dst.Tables[1].Columns.Add("ZMemo");
            dst.Tables[0].Columns.Add("IfFree");
            dst.Tables[0].Rows[0]["IfFree"] = "0";
            // For CusType "3" the view must have at least one row. If FreeACount is below 8,
            // FreeCount is below 2 and all item subtotals add up to at most 1200, the order is
            // flagged free and returned early with undiscounted ZAmount and ZMemo left unset. A
            // total of 1200 qualifies, while 1200.01 does not.
            if (Utility.UserInfo.CusType == "3")
            {
                var view = Bussiness.Public.Public.DisplayDataView(Utility.UserInfo.CusID, "", "zenraria_wahCusOrderIfFreeGet");
                var doubleSum = dst.Tables[1].AsEnumerable().Select(M => { return double.Parse(M.Field<string>("SubTotal")); }).Sum();
                foreach (DataRow dr in dst.Tables[1].Rows)
                {
                    // These undiscounted amounts are kept only on the free path; otherwise the
                    // loops below overwrite them.
                    dr["ZAmount"] = double.Parse(dr["Price"].ToString()) * int.Parse(dr["TrnQty"].ToString());
                }
                if (int.Parse(view[0]["FreeACount"].ToString())<8 && int.Parse(view[0]["FreeCount"].ToString()) <2 && doubleSum <= 1200)
                {
                    dst.Tables[0].Rows[0]["IfFree"]="1";
                    return dst;
                }
            }
            var q = from M in dst.Tables[0].AsEnumerable()
                    from D in dst.Tables[1].AsEnumerable()
                    where M.Field<string>("CartNo") == D.Field<string>("CartNo")
                    where !M.Field<string>("CartNo").Contains("/")
                    select D;

            var q1 = q.Where(r => r["SellType"].ToString() != "4" && r["SalePrice"].ToString() == "0.00");
            // && binds tighter than ||, so q2 holds every non-set item that is not in q1, meaning
            // it has SellType "4" or a SalePrice other than "0.00". Each non-set item therefore
            // lands in exactly one of q1 and q2.
            var q2 = q.Where(r => r["SellType"].ToString() != "4" && r["SalePrice"].ToString() != "0.00"||r["SellType"].ToString()=="4");


            double tmpPrice = 0;
            int sumQty = 0;
            sumQty = q1.Select(d => int.Parse(d.Field<string>("TrnQty"))).Sum();
            // All q1 items share one rate based on their combined quantity. With no q1 items,
            // sumQty is 0 and the loop does nothing.
            tmpPrice = GetZheKou(sumQty, "0");
            foreach (DataRow dr in q1)
            {   
                // Example: Price 100, TrnQty 2 and rate 0.9 give "180.00".
                dr.SetField<string>("ZAmount", (double.Parse(dr.Field<string>("Price")) * int.Parse(dr.Field<string>("TrnQty")) * tmpPrice).ToString("0.00"));
                // A rate of exactly 1 means no discount, so the memo stays empty rather than
                // showing 10.
                if (tmpPrice == 1)
                {
                    dr.SetField<string>("ZMemo", "");
                }
                else
                {
                    dr.SetField<string>("ZMemo", "尊享" + (tmpPrice * 10).ToString() + "折");
                }
            }
            foreach (DataRow dr in q2)
            {
                dr.SetField<string>("ZAmount", (double.Parse(dr.Field<string>("Price")) * int.Parse(dr.Field<string>("TrnQty"))).ToString("0.00"));
                dr.SetField<string>("ZMemo", "");
            }
            foreach (DataRow drM in dst.Tables[0].AsEnumerable().Where(M => M.Field<string>("CartNo").Contains("/")))
            {
                var drsuit = dst.Tables[1].AsEnumerable().Where(D => D.Field<string>("CartNo") == drM.Field<string>("CartNo"));
                // A set is discounted only when all of its items have SalePrice "0.00". A single
                // promotional item keeps the whole set at Price times TrnQty.
                if (dst.Tables[1].AsEnumerable().Where(D => D.Field<string>("CartNo") == drM.Field<string>("CartNo")).Where(D => D.Field<string>("SalePrice") != "0.00").Count() > 0)
                {
                    foreach (DataRow dr in drsuit)
                    {
                        dr.SetField<string>("ZAmount", (double.Parse(dr.Field<string>("Price")) * int.Parse(dr.Field<string>("TrnQty"))).ToString("0.00"));
                        dr.SetField<string>("ZMemo", "");
                    }
                }
                else
                {

                    // The quantity passed is the number of items in the set.
                    tmpPrice = GetZheKou(drsuit.Sum(D => int.Parse(D.Field<string>("TrnQty"))), "1");
                    foreach (DataRow dr in drsuit)
                    {
                        dr.SetField<string>("ZAmount", (double.Parse(dr.Field<string>("Price")) * int.Parse(dr.Field<string>("TrnQty")) * tmpPrice).ToString("0.00"));
                        dr.SetField<string>("ZMemo", "尊享" + (tmpPrice * 10).ToString() + "折");
                    }
                }
            }
            return dst;
        }

        /// <summary>
        /// For CusType "0" or "1", 3 or more items give 0.8 for type "0" and 0.7 for type "1",
        /// exactly 2 items give 0.9 for either type, and anything else gives 1. Every other
        /// CusType, including "3", gets 0.6 whatever the quantity.
        /// </summary>
        private double GetZheKou(int qty,string strType)
        {
            double tmpDouble = 1;
            if (Utility.UserInfo.CusType == "0" || Utility.UserInfo.CusType == "1")
            {
                if (qty >= 3 && strType == "0")
                {
                    tmpDouble = 0.8;
                }
                else if (qty >= 3 && strType == "1")
                {
                    tmpDouble = 0.7;
                }
                else if (qty == 2)
                {
                    tmpDouble = 0.9;
                }
                else
                {
                    tmpDouble = 1;
                }
            }
            else
            {
                tmpDouble = 0.6;
            }
            return tmpDouble;
        }
    }
}
