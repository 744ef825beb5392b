/*
 * Serves the cycle pages. It reads cycle headers, details and class lists, saves and deletes
 * cycles, and fills DropDownLists, all through static Public.Public helpers keyed by a procedure
 * name. BindClass binds a DataTable that the caller has already fetched, for example from
 * GetClassInfo, while BindCycleName fetches its own rows. Both binders put an empty item at index
 * 0 after binding, so the list opens with no real choice selected.
 */
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Bussiness.Module.Duty
{
    public class dutCycle
    {
        /// <summary>
        /// 获取周期类型
        /// </summary>
        /// <returns></returns>
        public DataView GetDutyCycle()
        {
            // DisplayDataBase takes only the procedure name, with no key or search filter.
            return Public.Public.DisplayDataBase("basGetDutyCycle");
        }

        /// <summary>
        /// 获取主模块资料
        /// </summary>
        /// <param name="strCycleNo"></param>
        /// <param name="strSearch"></param>
        /// <returns></returns>
        public DataView GetDataM(string strCycleNo, string strSearch)
        {
            return Public.Public.DisplayDataView(strCycleNo, strSearch, "dutCycleGetM");
        }

        /// <summary>
        /// Returns the detail rows for one cycle number through DisplayDataDetail, which takes a
        /// key but no search text.
        /// </summary>
        public DataView GetDataD(string strCycleNo)
        {
            return Public.Public.DisplayDataDetail(strCycleNo, "dutCycleGetD");
        }

        /// <summary>
        ///  获取班次资料
        /// </summary>
        /// <returns></returns>
        public DataView GetClassInfo()
        {
            return Public.Public.DisplayDataBase("dutCycleGetClassInfo");
        }

        /// <summary>
        /// Uses the same procedure as the parameterless overload, but passes a department number as
        /// the detail key.
        /// </summary>
        public DataView GetClassInfo(string strDeptNo)
        {
            return Public.Public.DisplayDataDetail(strDeptNo, "dutCycleGetClassInfo");
        }

        /// <summary>
        ///  绑定班次资料 DropDownList
        /// </summary>
        /// <param name="ddlClass"></param>
        /// <param name="dt"></param>
        public void BindClass(DropDownList ddlClass, DataTable dt)
        {
            ddlClass.DataSource = dt;
            ddlClass.DataTextField = "ClassName";
            ddlClass.DataValueField = "ClassNo";
            ddlClass.DataBind();
            // The blank item is inserted after DataBind because binding rebuilds the Items
            // collection and would drop an item added earlier, unless AppendDataBoundItems is set.
            ddlClass.Items.Insert(0, "");
        }

        /// <summary>
        ///  保存数据
        /// </summary>
        /// <param name="strParaXml"></param>
        /// <returns></returns>
        public string SaveData(string strParaXml)
        {
            return Public.Public.SaveDataXML(strParaXml, "dutCycleAdd");
        }

        /// <summary>
        ///  删除数据
        /// </summary>
        /// <param name="strCycleNo"></param>
        /// <returns></returns>
        public string DeleteBase(string strCycleNo)
        { 
            return Public.Public.DeleteBase(strCycleNo, "dutCycleDel");
        }

        /// <summary>
        ///  保存排班到员工
        /// </summary>
        /// <param name="strParaXml"></param>
        /// <returns></returns>
        public string DutCycleSave_StaffBatch(string strParaXml)
        {
            // Sends the caller's XML unchanged to a separate batch procedure and returns the
            // helper's string result.
            return Public.Public.SaveDataXML(strParaXml, "dutCycleSave_StaffBatch");
        }

        #region 静态方法
        public static void BindCycleName(DropDownList ddlClass)
        {
            // Reuses the header query with no key or filter, so every row the procedure returns
            // becomes an option.
            DataView dvClass = Public.Public.DisplayDataBase("dutCycleGetM");
            ddlClass.DataSource = dvClass;
            ddlClass.DataTextField = "CycleName";
            ddlClass.DataValueField = "CycleNo";
            ddlClass.DataBind();
            ddlClass.Items.Insert(0, "");
        }
        #endregion
    }
}
