/*
 * Reads and saves city and area records through stored procedures on the "BusinessDb" database,
 * and fills a drop-down list with the area hierarchy drawn as an indented tree. The static members
 * either hand a procedure name to shared helpers in Bussiness.Public.Public or build the command
 * themselves. CreateArea walks the area tree depth first. It goes through LoadSubNode, which calls
 * AreaGet once per node, and it keeps its list position and current indent in two instance fields.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Web.UI.WebControls;
using Bussiness.Public;
using Utility;

namespace Bussiness.Module.BaseSet
{
    public class City
    {
        public static DataView GetData(string strNo, string strSearch)
        {
            return Bussiness.Public.Public.DisplayDataView(strNo, strSearch, "basCityGet");
        }
        /// <summary>
        /// On success the result is "1" followed by the number the procedure writes to chrReturnNo
        /// (up to 10 characters), so "0005" comes back as "10005". Any exception is caught and its
        /// message returned instead, so the caller reads the outcome from the string.
        /// </summary>
        public static string SaveData(string strCityNo, string strCityName, string strParentNo, string strMemo, string strOtherNo,string strFlag)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand dbCommand = db.GetStoredProcCommand("basCitySave");
            db.AddInParameter(dbCommand, "chrCityNo", DbType.String, strCityNo);
            db.AddInParameter(dbCommand, "chrCityName", DbType.String, strCityName);
            db.AddInParameter(dbCommand, "chrParentNo", DbType.String, strParentNo);
            db.AddInParameter(dbCommand, "chrMemo", DbType.String, strMemo);
            db.AddInParameter(dbCommand, "chrFlag", DbType.String, strFlag);
            db.AddInParameter(dbCommand, "chrOtherNo", DbType.String, strOtherNo);
            db.AddOutParameter(dbCommand, "chrReturnNo", DbType.String, 10);
            try
            {
                db.ExecuteNonQuery(dbCommand);
                return "1" + db.GetParameterValue(dbCommand, "chrReturnNo").ToString();
            }
            catch (Exception err)
            {
                return err.Message;
            }
        }
        /// <summary>
        /// Same save, sending "0" as chrOtherNo.
        /// </summary>
        public static string SaveData(string strCityNo, string strCityName, string strParentNo, string strMemo, string strFlag)
        {
            return SaveData(strCityNo, strCityName, strParentNo, strMemo,"0", strFlag);
        }
        public static string DelData(string strNo)
        {
            return Bussiness.Public.Public.DeleteData(strNo, "basCityDel");
        }

        public static DataView GetAreaData(string strNo, string strSearch)
        {
            return Bussiness.Public.Public.DisplayDataView(strNo, strSearch, "baeAreaGet");
        }

        /// <summary>
        /// Returns the direct children of strParentNo from baeAreaTreeGet as a view of the first
        /// result table. CreateArea passes an empty string to get the top level.
        /// </summary>
        public DataView AreaGet(string strParentNo)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand dbCommand = db.GetStoredProcCommand("baeAreaTreeGet");
            db.AddInParameter(dbCommand, "chrParentNo", DbType.String, strParentNo);
            DataSet ds = db.ExecuteDataSet(dbCommand);
            if (ds != null)
                return ds.Tables[0].DefaultView;
            else
                return null;
        }
        /// <summary>
        /// Unlike SaveData there is no output number: the result is exactly "1" on success or the
        /// exception message.
        /// </summary>
        public static string SaveAreaData(string strAreaNo, string strAreaName, string strParentNo, string strMemo, string strFlag)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand dbCommand = db.GetStoredProcCommand("baeAreaSave");
            db.AddInParameter(dbCommand, "chrAreaNo", DbType.String, strAreaNo);
            db.AddInParameter(dbCommand, "chrAreaName", DbType.String, strAreaName);
            db.AddInParameter(dbCommand, "chrParentNo", DbType.String, strParentNo);
            db.AddInParameter(dbCommand, "chrMemo", DbType.String, strMemo);
            db.AddInParameter(dbCommand, "chrFlag", DbType.String, strFlag);
            try
            {
                db.ExecuteNonQuery(dbCommand);
                return "1";
            }
            catch (Exception err)
            {
                return err.Message;
            }
        }
        public static string DelAreaData(string strNo)
        {
            return Bussiness.Public.Public.DeleteData(strNo, "baeAreaDel");
        }

        /// <summary>
        /// m_intRow is the index of the next item to be added and is used to set each new item's
        /// Value. It starts at zero and is never reset, so it lines up only when the list starts
        /// empty and CreateArea runs once per instance. m_strPlace holds the indent prefix for the
        /// current depth.
        /// </summary>
        private int m_intRow = 0;
        private string m_strPlace = "";

        public void CreateArea(DropDownList ddlAreaNo)
        {
            DataView dv = AreaGet("");
            if (dv.Table.Rows.Count > 0)
            {
                string strAreaNo = "";
                for (int i = 0; i < dv.Table.Rows.Count; i++)
                {
                    ddlAreaNo.Items.Add(dv.Table.Rows[i]["AreaName"].ToString());
                    strAreaNo = dv.Table.Rows[i]["AreaNo"].ToString();
                    ddlAreaNo.Items[m_intRow].Value = strAreaNo;
                    m_intRow++;
                    LoadSubNode(ddlAreaNo, strAreaNo);
                    // Each top-level area starts its subtree again from no indent.
                    m_strPlace = "";
                }
                string strText = ddlAreaNo.Items[m_intRow - 1].Text;
                // Changes the branch marker "|-" to "|_" on the list's final item. If that item is
                // a top-level area it has no marker, and its text is unchanged.
                ddlAreaNo.Items[ddlAreaNo.Items.Count - 1].Text = ddlAreaNo.Items[ddlAreaNo.Items.Count - 1].Text.Replace("|-", "|_");
            }
        }
        private void LoadSubNode(DropDownList ddlAreaNo, string strAreaNo)
        {
            DataView dv = AreaGet(strAreaNo);
            if (dv.Table.Rows.Count > 0)
            {
                string strString = m_strPlace;
                m_strPlace = m_strPlace + '　';
                for (int i = 0; i < dv.Table.Rows.Count; i++)
                {
                    ddlAreaNo.Items.Add(m_strPlace + "|-" + dv.Table.Rows[i]["AreaName"].ToString());
                    string strClassNo = dv.Table.Rows[i]["AreaNo"].ToString();
                    ddlAreaNo.Items[m_intRow].Value = strClassNo;
                    m_intRow++;
                    LoadSubNode(ddlAreaNo, strClassNo);
                }
                // Restores the caller's indent so later siblings of this node are drawn at their
                // own depth.
                m_strPlace = strString;
                // Marks with "|_" the item now last in the list, which is the last row added
                // anywhere beneath this node.
                ddlAreaNo.Items[ddlAreaNo.Items.Count - 1].Text = ddlAreaNo.Items[ddlAreaNo.Items.Count - 1].Text.Replace("|-", "|_");
            }
        }
    }
}
