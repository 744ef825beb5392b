using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Bussiness.Module.Duty
{
    /// <summary>
    ///  事假条
    /// </summary>
    public class dutAffairLeave : Public.Public
    {
        /// <summary>
        ///  获取事假条
        /// </summary>
        /// <param name="strDocNo"></param>
        /// <param name="strSearch"></param>
        /// <returns></returns>
        public DataView DutAffairLeaveGet(string strDocNo, string strSearch)
        {
            // Pass-through to the shared query helper with the leave-note procedure; strSearch is
            // forwarded as given.
            return DisplayDataView(strDocNo, strSearch, "dutAffairLeaveGet");
        }

        /// <summary>
        ///  获取详细资料
        /// </summary>
        /// <param name="strDocNo"></param>
        /// <returns></returns>
        public DataView GetDataD_Staff(string strDocNo)
        {
            // Returns detail rows for one document number.
            return DisplayDataDetail(strDocNo, "dutAffairLeaveGetD_Staff");
        }

        /// <summary>
        ///  保存事假条
        /// </summary>
        /// <param name="strParaXml"></param>
        /// <returns></returns>
        public string DutAffairLeaveSave(string strParaXml)
        {
            // Returns the procedure's result string, which callers compare against "1".
            return SaveDataXML(strParaXml, "dutAffairLeaveAdd");
        }
    }
}
