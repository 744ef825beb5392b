/*
 * Two static lookups pass their number and search text to Public.DisplayDataView along with a
 * fixed procedure name, and return its DataView unchanged. The two methods differ only in that
 * procedure name.
 */
using Microsoft.Practices.EnterpriseLibrary.Data; //引入企业库的命名控制器
using System.Data.Common;
using System.Data;
namespace Bussiness.BaseSet
{
    public class ClothSuit
    {
        /// <summary>
        /// 获取商品信息
        /// </summary>
        public static DataView wanSetMGet(string chrNo, string chrSearch)
        {

            return Bussiness.Public.Public.DisplayDataView(chrNo, chrSearch, "ocity_wahSetMGet");

        }
        /// <summary>
        /// 组合成列的商品信息(有规格的)
        /// </summary>
        public static DataView wanSetDGet(string chrNo, string chrSearch)
        {
            return Bussiness.Public.Public.DisplayDataView(chrNo, chrSearch, "ocity_wahSetDGet");
        }
    }
}
