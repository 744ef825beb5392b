/*
 * Maps sick-leave reads and saves onto stored procedures through the inherited Public helpers:
 * master rows, per-staff detail, a staff list and an XML save.
 */
namespace Bussiness.Module.Duty
{
    using Bussiness.Public;
    using System.Data;

    public class dutSickLeave : Public
    {
        public DataView GetDataM(string strDocNo, string strSearch)
        {
            return DisplayDataView(strDocNo, strSearch, "dutSickLeaveGetM");
        }

        public DataView GetDataD_Staff(string strDocNo)
        {
            return DisplayDataDetail(strDocNo, "dutSickLeaveGetD_Staff");
        }

        /// <summary>
        /// Uses the shared dutGetStaff procedure with an empty document number, as dutMoveRest and
        /// dutWheelRest also do.
        /// </summary>
        public DataView GetStaff(string strSearch)
        {
            return DisplayDataView("", strSearch, "dutGetStaff");
        }

        public string SaveData(string strParaXml)
        {
            return SaveDataXML(strParaXml, "dutSickLeaveAdd");
        }
    }
}
