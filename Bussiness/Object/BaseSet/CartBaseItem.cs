using System;

namespace Bussiness.Object.BaseSet
{
    /// <summary>
    /// 购物车基本元素
    /// </summary>
    public class CartBaseItem
    {
        /// <summary>
        /// Simple holder for one cart line; there is no validation of any field.
        /// </summary>
        private string cartNo;//购物车编码
        /// <summary>
        /// "0" means not logged in, and add_cart then skips the database write.
        /// </summary>
        private string cusID;//客户内码（0则代表未登陆）
        private int qty;//新增数量
        /// <summary>
        /// add_cart writes to the database only when Type is "1".
        /// </summary>
        private string type;//加入类型：1-无购物车 2-有购物车
        private Product product;
        private ProductSku productSku;

        public CartBaseItem()
        { 

        }

        /// <summary>
        /// 购物车编码
        /// </summary>
        public string CartNo
        {
            get { return cartNo; }
            set { cartNo = value; }
        }

        /// <summary>
        /// 客户内码
        /// </summary>
        public string CusID
        {
            get { return cusID; }
            set { cusID = value; }
        }

        /// <summary>
        /// 新增数量
        /// </summary>
        public int Qty
        {
            get { return qty; }
            set { qty = value; }
        }

        /// <summary>
        /// 加入类型
        /// </summary>
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// 购物车产品对象
        /// </summary>
        public Product Product
        {
            get { return product; }
            set { product = value; }
        }

        /// <summary>
        /// SKU对象
        /// </summary>
        public ProductSku ProductSku
        {
            get { return productSku; }
            set { productSku = value; }
        }
    }



    /// <summary>
    /// 购物车基本元素获取
    /// </summary>
    public class CartBaseItemGet
    {
        /// <summary>
        /// 输出购物车基本元素对象
        /// </summary>
        /// <param name="Product1">产品对象</param>
        /// <param name="ProductSku1">SKU对象</param>
        /// <param name="CartNo1">购物车编码</param>
        /// <param name="CusID1">客户内码</param>
        /// <param name="Qty1">新增数量</param>
        /// <param name="Type1">加入类型</param>
        /// <returns>CartBaseItem</returns>
        public static CartBaseItem CartBaseItemGetInfo(Product Product1, ProductSku ProductSku1, string CartNo1, string CusID1, int Qty1, string Type1)
        {
            // Copies the arguments as given; the product and SKU may be null here and will fail
            // later when a price or SID is read.
            CartBaseItem sd = new CartBaseItem();
            sd.Product = Product1;
            sd.ProductSku = ProductSku1;
            sd.CartNo = CartNo1;
            sd.CusID = CusID1;
            sd.Qty = Qty1;
            sd.Type = Type1;
            return sd;
        }
    }
}
