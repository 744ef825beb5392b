/*
 * Maps outing documents onto stored procedures through the inherited Public helpers: master rows
 * by document number and search text, per-staff detail by document number, and saving from an XML
 * string.
 */
namespace Bussiness.Module.Duty
{
    using Bussiness.Public;
    using System.Data;

    public class dutOut : Public
    {
        public DataView GetDataM(string strDocNo, string strSearch)
        {
            return DisplayDataView(strDocNo, strSearch, "dutOutGetM");
        }

        public DataView GetDataD_Staff(string strDocNo)
        {
            return DisplayDataDetail(strDocNo, "dutOutGetD_Staff");
        }

        public string SaveData(string strParaXml)
        {
            return SaveDataXML(strParaXml, "dutOutAdd");
        }
    }
}
