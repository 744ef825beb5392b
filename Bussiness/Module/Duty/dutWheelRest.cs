/*
 * Maps wheel-rest reads and saves onto stored procedures through the inherited Public helpers:
 * master rows, per-staff detail, two staff lists and an XML save.
 */
namespace Bussiness.Module.Duty
{
    using Bussiness.Public;
    using System.Data;

    public class dutWheelRest : Public
    {
        public DataView GetDataM(string strDocNo, string strSearch)
        {
            return DisplayDataView(strDocNo, strSearch, "dutWheelRestGetM");
        }

        public DataView GetDataD_Staff(string strDocNo)
        {
            return DisplayDataDetail(strDocNo, "dutWheelRestGetD_Staff");
        }

        public DataView GetStaff(string strSearch)
        {
            return DisplayDataView("", strSearch, "dutGetStaff");
        }

        public DataView GetStaff_EndHour(string strSearch)
        {
            // Passes "0" to dutGetStaff_EndHour, where dutStaffYearRest passes "1" and dutMoveRest
            // passes "2".
            return DisplayDataView("0", strSearch, "dutGetStaff_EndHour");
        }

        public string SaveData(string strParaXml)
        {
            return SaveDataXML(strParaXml, "dutWheelRestAdd");
        }
    }
}
