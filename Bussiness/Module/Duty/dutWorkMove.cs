/*
 * Maps work-move reads and saves onto stored procedures through the inherited Public helpers, and
 * fills a duty-cycle drop-down from dutCycle.GetDutyCycle.
 */
namespace Bussiness.Module.Duty
{
    using Bussiness.Public;
    using System.Data;
    using System.Web.UI.WebControls;

    public class dutWorkMove : Public
    {
        public DataView GetDataM(string strDocNo, string strSearch)
        {
            return DisplayDataView(strDocNo, strSearch, "dutWorkMoveGetM");
        }

        public DataView GetDataD_Staff(string strDocNo)
        {
            return DisplayDataDetail(strDocNo, "dutWorkMoveGetD_Staff");
        }

        public string SaveData(string strParaXml)
        {
            return SaveDataXML(strParaXml, "dutWorkMoveAdd");
        }

        public void BindCycleNo(DropDownList ddlCycle)
        {
            dutCycle cycle = new dutCycle();
            DataView dutyCycle = cycle.GetDutyCycle();
            ddlCycle.DataSource = dutyCycle;
            ddlCycle.DataTextField = "CycleName";
            ddlCycle.DataValueField = "CycleNo";
            ddlCycle.DataBind();
            // Inserting after DataBind keeps the blank first entry. Its text and value are both
            // empty, unlike the "0" value used in dutStatItem.BindStatItem.
            ddlCycle.Items.Insert(0, "");
        }
    }
}
