/*
 * Reads, deletes and saves shift-class records by handing a key, search text or XML string to
 * static Public.Public helpers along with a procedure name.
 */
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Bussiness.Module.Duty
{
    public class DutClass
    {
        /// <summary>
        /// 获取班制
        /// </summary>
        /// <param name="strClassNo"></param>
        /// <returns></returns>
        public DataView GetClass(string strClassNo, string strSearch)
        {
            // The helper returns a DataSet, and only its first table's default view is handed
            // back.
            return Public.Public.DisplayData(strClassNo, strSearch, "dutClassGet").Tables[0].DefaultView;

        }

        /// <summary>
        /// 删除班制
        /// </summary>
        /// <param name="strClassNo"></param>
        /// <returns></returns>
        public string ClassDel(string strClassNo)
        {
            // The helper's string result is returned unchanged for the caller to interpret.
            return Public.Public.DeleteBase(strClassNo,"dutClassDel");
        }

        public string SaveClass(string strParaXml)
        {
            return Public.Public.SaveDataXML(strParaXml,"dutClassAdd");
        }
    }
}
