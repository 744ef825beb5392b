/*
 * Holds one product's ID, name, number, prices, sell type and catalog as plain get/set properties.
 * Price and SalePrice are rounded to two decimals by their getters, while the stored fields keep
 * full precision.
 */
using System;

namespace Bussiness.BaseSet
{
    public class Product
    {
        private string stkID;

        private string stkName;

        private string stkNo;

        private double price;

        private double saleprice;

        private string selltype;

        private string catalogNo;

        private string catalogName;
        public Product()
        {
        }

        public string StkID
        {
            get { return stkID; }
            set { stkID = value; }
        }
        public string StkName
        {
            get { return stkName; }
            set { stkName = value; }
        }
        public string StkNo
        {
            get { return stkNo; }
            set { stkNo = value; }
        }
        public double Price
        {
            // Math.Round(double, int) rounds midpoints to even; a stored 9.999, for example, reads
            // back as 10.
            get { return Math.Round(price, 2); }
            set { price = value; }
        }
        public double SalePrice
        {
            get { return Math.Round(saleprice, 2); }
            set { saleprice = value; }
        }
        public string SellType
        {
            get { return selltype; }
            set { selltype = value; }
        }
        public string CatalogNo
        {
            get { return catalogNo; }
            set { catalogNo = value; }
        }
        public string CatalogName
        {
            get { return catalogName; }
            set { catalogName = value; }
        }
  }
}
