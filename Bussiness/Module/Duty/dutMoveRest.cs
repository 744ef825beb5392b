/*
 * Maps move-rest reads and saves onto stored procedures through the inherited Public helpers, and
 * the saved document is passed as XML.
 */
namespace Bussiness.Module.Duty
{
    using Bussiness.Public;
    using System.Data;

    public class dutMoveRest : Public
    {
        public DataView GetDataM(string strDocNo, string strSearch)
        {
            return DisplayDataView(strDocNo, strSearch, "dutMoveRestGetM");
        }

        public DataView GetStaff(string strSearch)
        {
            return DisplayDataView("", strSearch, "dutGetStaff");
        }

        public DataView GetStaff_EndHour(string strSearch)
        {
            // Passes "2" as the document number to dutGetStaff_EndHour, where dutWheelRest passes
            // "0" and dutStaffYearRest passes "1".
            return DisplayDataView("2", strSearch, "dutGetStaff_EndHour");
        }

        public string SaveData(string strParaXml)
        {
            return SaveDataXML(strParaXml, "dutMoveRestAdd");
        }
    }
}
