/*
 * Reads the master rows of rest-turn applications and saves one from XML through the inherited
 * Public helpers.
 */
using Bussiness.Public;
using System.Data;

namespace Bussiness.Module.Duty
{
    /// <summary>
    /// The full name is needed here: the using directive sits outside the namespace, so a bare
    /// Public would resolve to the namespace Bussiness.Public.
    /// </summary>
    public class dutRestTurnApply : Bussiness.Public.Public
    {
        #region 取年假调休申请单主栏
        /// <summary>
        /// 取年假调休申请单主栏
        /// </summary>
        /// <param name="strDocNo"></param>
        /// <returns></returns>
        public DataView GetDataM(string strDocNo, string strSearch)
        {
            return DisplayDataView(strDocNo, strSearch, "dutRestTurnApplyGetM");
        }
        #endregion

        #region 保存单据

        /// <summary>
        /// 保存单据
        /// </summary>
        /// <param name="strParaXml">单据信息XML</param>
        public string SaveData(string strParaXml)
        {
            return SaveDataXML(strParaXml, "dutRestTurnApplyAdd");
        }
        #endregion 
    }
}
