namespace Bussiness.BaseSet
{
    /// <summary>
    /// 商品明细SKU信息返回的实体类
    /// </summary>
    public class StockD_SKU
    {
        /// <summary>
        /// The type declares no fields or properties, so instances carry no data.
        /// </summary>
        public StockD_SKU() { }
    }
}
