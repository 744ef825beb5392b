/*
 * Plain data holder for one SKU row, filled by ProductSkuGet.ProductSkuGetInfo. Each property only
 * reads or writes its backing field, with no checks.
 */
namespace Bussiness.BaseSet
{
    /// <summary>
    /// 查询商品SKU返回的实体类
    /// </summary>
    public class ProductSku
    {
        private string sid;
        private string stkID;
        private string yID;
        private string yName;
        private string cID;
        private string cName;
        private int qty;
        private int onOrderQty;
        private string imgPhotoPath;

        public ProductSku()
        {
        }

        public string Sid
        {
            get { return sid; }
            set { sid = value; }
        }
        public string StkID
        {
            get { return stkID; }
            set { stkID = value; }
        }
        public string YID
        {
            get { return yID; }
            set { yID = value; }
        }
        /// <summary>
        /// ProductSkuGet fills YName from the ECode column and CName from the ColorName column.
        /// </summary>
        public string YName
        {
            get { return yName; }
            set { yName = value; }
        }
        public string CID
        {
            get { return cID; }
            set { cID = value; }
        }
        public string CName
        {
            get { return cName; }
            set { cName = value; }
        }
        /// <summary>
        /// Qty and OnOrderQty are ints that stay 0 until set; ProductSkuGet parses both from
        /// columns of the same names.
        /// </summary>
        public int Qty
        {
            get { return qty; }
            set { qty = value; }
        }

        public int OnOrderQty
        {
            get { return onOrderQty; }
            set { onOrderQty = value; }
        }
        public string ImgPhotoPath
        {
            get { return imgPhotoPath; }
            set { imgPhotoPath = value; }
        }
    }
}
