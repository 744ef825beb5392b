/*
 * Looks up one MyConstructionSite row by ID, matched also on StaffNo, so a site that belongs to
 * another account comes back the same as a missing one. Both values are bound as string parameters
 * on the BusinessDb connection.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Bussiness.ConstructionSiteHandle
{
    /// <summary>
    /// 工地详情读取(与 ConstructionSiteDetailed 相同的 MyConstructionSite 行)
    /// </summary>
    public class ConstructionSiteDetailedHandle
    {
        /// <summary>
        /// 读取当前账户的一个工地,不存在或不属于该账户时为 null
        /// </summary>
        public DataRow GetSite(string id, string staffNo)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetSqlStringCommand("SELECT * FROM MyConstructionSite WHERE ID=@ID AND StaffNo=@StaffNo");
            db.AddInParameter(cmd, "ID", DbType.String, id);
            db.AddInParameter(cmd, "StaffNo", DbType.String, staffNo);
            DataTable table = db.ExecuteDataSet(cmd).Tables[0];
            // Only the first row is used, and an empty result gives null.
            return table.Rows.Count > 0 ? table.Rows[0] : null;
        }
    }
}
