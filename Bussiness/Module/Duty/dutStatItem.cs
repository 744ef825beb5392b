/*
 * Binds attendance statistic items to Web Forms drop-down lists and saves or deletes those items.
 * Item types come from sysDocPro rows with VerFlag 'dut'. Statistic items come from
 * dutStatItemGet, filtered by document code and the first four characters of the current user's
 * department. Unlike the other classes here, it does not derive from Public and calls Public by
 * type name.
 */
namespace Bussiness.Module.Duty
{
    using Bussiness.Module.BaseSet;
    using Bussiness.Public;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Web.UI.WebControls;
    using Utility;

    public class dutStatItem
    {
        public void BindItemType(DropDownList ddlItemType)
        {
            sysDocPro pro = new sysDocPro();
            DataView view = pro.DisplayData("", " and a.VerFlag='dut' ");
            ddlItemType.DataSource = view;
            ddlItemType.DataTextField = "DocName";
            ddlItemType.DataValueField = "DocCode";
            ddlItemType.DataBind();
            // These fixed entries are added after DataBind, because DataBind rebuilds the item
            // list and would clear them. They follow the bound document types and have the values
            // 0 to 3 and 5.
            ddlItemType.Items.Add(new ListItem("出勤", "0"));
            ddlItemType.Items.Add(new ListItem("缺勤", "1"));
            ddlItemType.Items.Add(new ListItem("迟到", "2"));
            ddlItemType.Items.Add(new ListItem("早退", "3"));
            ddlItemType.Items.Add(new ListItem("换卡", "5"));
        }

        public void BindItemType1(DropDownList ddlItemType)
        {
            sysDocPro pro = new sysDocPro();
            DataView view = pro.DisplayData("", " and a.VerFlag='dut' ");
            ddlItemType.DataSource = view;
            ddlItemType.DataTextField = "DocName";
            ddlItemType.DataValueField = "DocCode";
            ddlItemType.DataBind();
        }

        public DataView DisplayData()
        {
            return Public.DisplayDataBase("dutStatItemGet");
        }

        public DataView DisplayData(string strItemNo, string strSearch)
        {
            return Public.DisplayDataView(strItemNo, strSearch, "dutStatItemGet");
        }

        public void BindStatItem(DropDownList ddlStatItem, string strDocCode)
        {
            // Substring needs DeptNo to have at least four characters, or it throws
            // ArgumentOutOfRangeException; for "01020304" the prefix is "0102".
            string strDeptNo = UserInfo.DeptNo.Substring(0, 4);
            // Null becomes empty and each single quote is doubled, so "O'K" becomes "O''K" and the
            // code stays inside its quoted literal.
            string strSafeDocCode = (strDocCode ?? "").Replace("'", "''");
            // With the example values this builds the condition " and b.DocCode='O''K' and
            // a.DeptNo='0102' ".
            DataView view = this.DisplayData("", " and b.DocCode='" + strSafeDocCode + "' and a.DeptNo='" + strDeptNo + "' ");
            ddlStatItem.DataSource = view;
            ddlStatItem.DataTextField = "ItemName";
            ddlStatItem.DataValueField = "ItemNo";
            ddlStatItem.DataBind();
            // The blank entry at index 0 has the value "0", so an empty choice reads as 0.
            ddlStatItem.Items.Insert(0, new ListItem("", "0"));
        }

        public string SaveData(string strItemNo, string strItemName, string strTypeNo, string strUnit, string strDutCode, string strMemo, string strFlag, string strDeptNo)
        {
            Database database = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand storedProcCommand = database.GetStoredProcCommand("dutStatItemAdd");
            // ItemNo and TypeNo are typed Int32 though they are given as strings, so they must
            // hold integer text.
            database.AddInParameter(storedProcCommand, "ItemNo", DbType.Int32, strItemNo);
            database.AddInParameter(storedProcCommand, "ItemName", DbType.String, strItemName);
            database.AddInParameter(storedProcCommand, "TypeNo", DbType.Int32, strTypeNo);
            database.AddInParameter(storedProcCommand, "Unit", DbType.String, strUnit);
            database.AddInParameter(storedProcCommand, "DutCode", DbType.String, strDutCode);
            database.AddInParameter(storedProcCommand, "Memo", DbType.String, strMemo);
            database.AddInParameter(storedProcCommand, "chrFlag", DbType.String, strFlag);
            database.AddOutParameter(storedProcCommand, "intReturn", DbType.Int32, 4);
            database.AddInParameter(storedProcCommand, "chrDeptNo", DbType.String, strDeptNo);
            try
            {
                database.ExecuteNonQuery(storedProcCommand);
                // The result is the integer output's digits as text, or the exception message when
                // execution fails.
                return database.GetParameterValue(storedProcCommand, "intReturn").ToString();
            }
            catch (Exception exception)
            {
                return exception.Message;
            }
        }

        public string DeleteBase(string strItemNo)
        {
            return Public.DeleteBase(strItemNo, "dutStatItemDel");
        }
    }
}
