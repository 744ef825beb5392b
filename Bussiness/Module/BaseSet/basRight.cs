/*
 * Reads permission tree items, staff, titles, roles and departments for the rights pages and saves
 * rights as XML. Most reads call a Public display helper by procedure name; the Bind methods set
 * the view as DataSource with fixed value and text columns and call DataBind. These binders insert
 * no blank leading item, so in the drop-down lists the first database row is the initial
 * selection. GetObjRight builds its own command for one object's rights on one item.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;

namespace Bussiness.Module.BaseSet
{
    public class basRight : Bussiness.Public.Public
    {
        public DataView GetRootItem()
        {
            return Bussiness.Public.Public.DisplayDataBase("basRightGetRootItem");
        }
        /// <summary>
        /// Children of one tree node, fetched by parent number through DisplayDataDetail.
        /// </summary>
        public DataView GetChidItem(string strParentNo)
        {
            return Bussiness.Public.Public.DisplayDataDetail(strParentNo, "basRightGetChildItem");
        }
        public DataView GetStaffInfo()
        {
            return Bussiness.Public.Public.DisplayDataBase("basRightGetStaff");
        }
        public void BindStaff(DropDownList ddlStaff)
        {
            DataView dv = GetStaffInfo();
            ddlStaff.DataSource = dv;
            ddlStaff.DataValueField = "StaffNo";
            ddlStaff.DataTextField = "StaffName";
            ddlStaff.DataBind();
        }
        private DataView GetTitleInfo()
        {
            return Bussiness.Public.Public.DisplayDataBase("basRightGetTitleInfo");
        }
        public void BindTitle(DropDownList ddlTitle)
        {
            DataView dv = GetTitleInfo();
            ddlTitle.DataSource = dv;
            ddlTitle.DataValueField = "TitleNo";
            ddlTitle.DataTextField = "TitleName";
            ddlTitle.DataBind();
        }
        public void BindRole(DropDownList ddlRole)
        {
            DataView dv = Bussiness.Public.Public.DisplayDataBase("basRightGetRoleInfo");
            ddlRole.DataSource = dv;
            ddlRole.DataValueField = "RoleNo";
            ddlRole.DataTextField = "RoleName";
            ddlRole.DataBind();
        }
        /// <summary>
        /// Same role procedure as the parameterless overload, with strSearch passed through
        /// DisplayDataView.
        /// </summary>
        public void BindRole(DropDownList ddlRole,string strSearch)
        {
            DataView dv = Bussiness.Public.Public.DisplayDataView("", strSearch, "basRightGetRoleInfo");
            ddlRole.DataSource = dv;
            ddlRole.DataValueField = "RoleNo";
            ddlRole.DataTextField = "RoleName";
            ddlRole.DataBind();
        }
        public DataView GetDeptInfo()
        {
            return Bussiness.Public.Public.DisplayDataBase("basRightGetDept");
        }
        /// <summary>
        /// Same procedure as the parameterless overload, but called through DisplayDataDetail with
        /// strManDep.
        /// </summary>
        public DataView GetDeptInfo(string strManDep)
        {
            return Bussiness.Public.Public.DisplayDataDetail(strManDep, "basRightGetDept");
        }
        public void BindDept(CheckBoxList cblDept)
        {
            DataView dv = GetDeptInfo();
            cblDept.DataSource = dv;
            cblDept.DataValueField = "GroupNo";
            cblDept.DataTextField = "GroupName";
            cblDept.DataBind();
        }
        /// <summary>
        /// Binds a table the caller already holds, with no database read.
        /// </summary>
        public void BindDept(CheckBoxList cblDept, DataTable dt)
        {
            cblDept.DataSource = dt;
            cblDept.DataValueField = "GroupNo";
            cblDept.DataTextField = "GroupName";
            cblDept.DataBind();
        }
        public DataView GetObjRight(string strObjType, string strObjNo, string strItemNo)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            System.Data.Common.DbCommand cm = db.GetStoredProcCommand("basRightGetObjRight");
            db.AddInParameter(cm, "chrObjType", DbType.String, strObjType);
            db.AddInParameter(cm, "chrObjNo", DbType.String, strObjNo);
            db.AddInParameter(cm, "chrItemNo", DbType.String, strItemNo);
            // Returns null when no DataSet comes back, otherwise the first table's view;
            // exceptions from ExecuteDataSet are not caught here and reach the caller.
            DataSet ds = db.ExecuteDataSet(cm);
            if (ds != null)
            {
                return ds.Tables[0].DefaultView;
            }
            return null;
        }
        public string SaveData(string strParaXml)
        {
            return Bussiness.Public.Public.SaveDataXML(strParaXml, "basRightSave");
        }
    }
}
