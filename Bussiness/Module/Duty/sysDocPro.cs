/*
 * Returns the document types for a code and a search text as a view over the first table that
 * Public.DisplayData returns for sysDocProGet.
 */
namespace Bussiness.Module.Duty
{
    using System.Data;

    /// <summary>
    /// 单据类型(DocName, DocCode)
    /// </summary>
    public class sysDocPro
    {
        public DataView DisplayData(string chrNo, string chrSearch)
        {
            return Bussiness.Public.Public.DisplayData(chrNo, chrSearch, "sysDocProGet").Tables[0].DefaultView;
        }
    }
}
