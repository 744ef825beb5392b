/*
 * Maps staff year-rest reads and saves onto stored procedures through the inherited Public
 * helpers; the master, detail and per-staff detail reads are keyed by document number.
 */
namespace Bussiness.Module.Duty
{
    using Bussiness.Public;
    using System.Data;

    public class dutStaffYearRest : Public
    {
        public DataView GetDataM(string strDocNo, string strSearch)
        {
            return DisplayDataView(strDocNo, strSearch, "dutStaffYearRestMGet");
        }

        public DataView GetDataM1(string strNo, string strSearch)
        {
            // Reads the rptDutStaffYearRestStat report through the same helper used for master
            // rows.
            return DisplayDataView(strNo, strSearch, "rptDutStaffYearRestStat");
        }

        public DataView GetStaff_EndHour(string strSearch)
        {
            // Passes "1" to dutGetStaff_EndHour, where dutWheelRest passes "0" and dutMoveRest
            // passes "2".
            return DisplayDataView("1", strSearch, "dutGetStaff_EndHour");
        }

        public DataView GetDataD(string strDocNo)
        {
            return DisplayDataDetail(strDocNo, "dutStaffYearRestDGet");
        }

        public DataView GetDataD_Staff(string strDocNo)
        {
            return DisplayDataDetail(strDocNo, "dutStaffYearRestGetD_Staff");
        }

        public string SaveData(string strParaXml)
        {
            return SaveDataXML(strParaXml, "dutStaffYearRestAdd");
        }
    }
}
