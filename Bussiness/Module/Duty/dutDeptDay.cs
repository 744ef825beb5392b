/*
 * Builds an indented group tree in a DropDownList for the daily attendance pages and exposes the
 * detail and total queries. CreateGroup picks the visible groups: administrators see all type '1'
 * groups except '01', users with attendance rights see only groups named in their comma list, and
 * anyone else gets a placeholder item. Groups with the shortest GroupNo become top-level items,
 * and LoadGroup then recurses, adding groups whose code is two characters longer than their
 * parent's. When a visible group's ancestor is not itself visible, both methods look up the
 * ancestor's name with basGetGroupsName so the tree stays connected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace Bussiness.Module.Duty
{
    /// <summary>
    /// 日统计表
    /// </summary>
    public class dutDeptDay : Public.Public
    {
        /// <summary>
        ///  创建部门
        /// </summary>
        /// <param name="ddlGroup"></param>
        public void CreateGroup(DropDownList ddlGroup, string strAdmin, string strManage, string strManDep)
        {
            DataView dvGroup = new DataView();

            //判断是否为管理员用户
            if (strAdmin == "1")
            {
                dvGroup = Public.Public.DisplayDataView("", "and a.type='1' and a.groupno <> '01'", "basGroupGet");
            }
            //判断是否有考勤权限
            else if (strManage == "1")
            {
                // strManDep is a comma-separated list of group numbers; QuoteGroupList turns it
                // into quoted SQL literals before it is put into the in (...) filter.
                string strGroupList = QuoteGroupList(strManDep);
                // An empty list would produce "in ()", so the method shows the placeholder with
                // value "0" and stops instead of querying.
                if (strGroupList.Length == 0)
                {
                    ddlGroup.Items.Add(new ListItem("无可管理的群组", "0"));
                    return;
                }
                dvGroup = Public.Public.DisplayDataView("", "and a.type='1' and a.GroupNo in (" + strGroupList + ") ", "basGroupGet");
            }
            else
            {
                // Neither the admin flag nor the manage flag equals "1", so no groups are loaded.
                ddlGroup.Items.Add(new ListItem("无可管理的群组", "0"));
                return;
            }


            //排序
            if (dvGroup.Table.Rows.Count == 0)
            {
                ddlGroup.Items.Add(new ListItem("无可管理的群组", "0"));
                return;
            }
            // Finds the shortest GroupNo, which defines the top level; for codes "02", "0201" and
            // "0305" the length is 2.
            int GroupNoLen = dvGroup.Table.Rows[0]["GroupNo"].ToString().Length;
            for (int i = 0; i < dvGroup.Table.Rows.Count; i++)
            {
                if (GroupNoLen > dvGroup.Table.Rows[i]["GroupNo"].ToString().Length)
                {
                    GroupNoLen = dvGroup.Table.Rows[i]["GroupNo"].ToString().Length;
                }
            }


            string GroupName = "";
            for (int i = 0; i < dvGroup.Table.Rows.Count; i++)
            {
                // A row at the top length becomes an item with the second column as text and the
                // first as value, and its subtree is loaded right away with the "|-" marker.
                if (dvGroup.Table.Rows[i]["GroupNo"].ToString().Length == GroupNoLen)
                {
                    ddlGroup.Items.Add(dvGroup.Table.Rows[i][1].ToString());
                    ddlGroup.Items[ddlGroup.Items.Count - 1].Value = dvGroup.Table.Rows[i][0].ToString();


                    GroupName = dvGroup.Table.Rows[i]["GroupNo"].ToString();
                    LoadGroup(GroupName, "|-", ddlGroup, strAdmin, strManage, strManDep);
                }
                else
                {
                    //判断父级群组不存在时创建
                    int addFalg = 0;
                    for (int j = 0; j < ddlGroup.Items.Count; j++)
                    {
                        if (dvGroup.Table.Rows[i][0].ToString().Substring(0, GroupNoLen) == ddlGroup.Items[j].Value.ToString())
                        {
                            addFalg = 1;
                        }
                    }
                    if (addFalg == 0)
                    {
                        // For example, "0305" with no visible "03" row leads to "03" being looked
                        // up by name, added, and then having its subtree loaded.
                        Database DataBase1 = DatabaseFactory.CreateDatabase("BusinessDb");
                        DbCommand myDbCommand = DataBase1.GetStoredProcCommand("basGetGroupsName");
                        DataBase1.AddInParameter(myDbCommand, "groupno", DbType.String, dvGroup.Table.Rows[i]["GroupNo"].ToString().Substring(0, GroupNoLen));
                        DataView dtGroups = DataBase1.ExecuteDataSet(myDbCommand).Tables[0].DefaultView;
                        // Rows[0] is read without a count check, so a lookup that returns no row
                        // raises an exception here.
                        ddlGroup.Items.Add(new ListItem(dtGroups.Table.Rows[0]["GroupName"].ToString(), dtGroups.Table.Rows[0]["GroupNo"].ToString()));

                        GroupName = dtGroups.Table.Rows[0]["GroupNo"].ToString();
                        LoadGroup(GroupName, "|-", ddlGroup, strAdmin, strManage, strManDep);
                    }
                }
            }
        }

        private void LoadGroup(string strParentNo, string strName, DropDownList ddlGroup, string strAdmin, string strManage, string strManDep)
        {
            DataView dcGroup = new DataView();
            // Single quotes in the parent code are doubled so the code can sit inside the SQL
            // string literals below.
            string strParentNoSql = strParentNo.Replace("'", "''");

            //判断是否为管理员用户
            if (strAdmin == "1")
            {
                // The like and <> filters select every descendant of the parent, not only its
                // direct children; the loop below separates the two cases.
                dcGroup = Public.Public.DisplayDataView("", "and a.type='1' and a.groupno <> '01' and a.GroupNo like '" + strParentNoSql + "%' and a.GroupNo<>'" + strParentNoSql + "'  ", "basGroupGet");
            }
            else
            {
                // Any non-admin caller gets here only after CreateGroup has found a non-empty
                // group list, so the in (...) list is not empty.
                dcGroup = Public.Public.DisplayDataView("", "and a.type='1' and a.GroupNo in (" + QuoteGroupList(strManDep) + ")  and a.GroupNo like '" + strParentNoSql + "%' and a.GroupNo<>'" + strParentNoSql + "' ", "basGroupGet");
            }

            string ds = "　" + strName;
            int iNum = dcGroup.Count;

            if (iNum != 0)
            {
                for (int i = 0; i < iNum; i++)
                {
                    string s = ds;
                    // A direct child is exactly two characters longer than its parent, as "0301"
                    // is under "03"; "030105" goes to the else branch.
                    if (dcGroup[i].Row["GroupNo"].ToString().Length == (strParentNo.Length + 2))
                    {
                        s = s + dcGroup[i].Row["GroupName"].ToString();
                        ddlGroup.Items.Add(new ListItem(s, dcGroup[i].Row["GroupNo"].ToString()));
                        LoadGroup(dcGroup[i].Row["GroupNo"].ToString(), ds, ddlGroup, strAdmin, strManage, strManDep);
                    }
                    else
                    {
                        //判断父级群组不存在时创建
                        int addFalg = 0;
                        for (int j = 0; j < ddlGroup.Items.Count; j++)
                        {
                            // Checks whether the descendant's direct-child-level prefix, such as
                            // "0301" for "030105", is already listed; if it is not, that
                            // intermediate group is fetched by name and added with its own
                            // subtree.
                            if (dcGroup[i].Row["GroupNo"].ToString().Substring(0, strParentNo.Length + 2) == ddlGroup.Items[j].Value.ToString())
                            {
                                addFalg = 1;
                            }
                        }
                        if (addFalg == 0)
                        {
                            Database DataBase1 = DatabaseFactory.CreateDatabase("BusinessDb");
                            DbCommand myDbCommand = DataBase1.GetStoredProcCommand("basGetGroupsName");
                            DataBase1.AddInParameter(myDbCommand, "groupno", DbType.String, dcGroup[i].Row[0].ToString().Substring(0, strParentNo.Length + 2));
                            DataView dtGroups = DataBase1.ExecuteDataSet(myDbCommand).Tables[0].DefaultView;

                            s = s + dtGroups.Table.Rows[0]["GroupName"].ToString();
                            ddlGroup.Items.Add(new ListItem(s, dtGroups.Table.Rows[0]["GroupNo"].ToString()));
                            LoadGroup(dtGroups.Table.Rows[0][0].ToString(), ds, ddlGroup, strAdmin, strManage, strManDep);
                        }
                    }
                }
                // Items are only ever appended, so the last item is the one most recently added
                // under this parent; its "|-" marker becomes "|_".
                ddlGroup.Items[ddlGroup.Items.Count - 1].Text = ddlGroup.Items[ddlGroup.Items.Count - 1].Text.Replace("|-", "|_");
            }
        }

        /// <summary>
        /// Normalizes a comma list into SQL literals. Each entry is trimmed, one pair of
        /// surrounding quotes is removed and doubled quotes are un-doubled, empty entries are
        /// dropped, and the value is re-quoted with inner quotes doubled. For example, "01,
        /// '02',,0'3" becomes "'01','02','0''3'", and a null or empty list gives "".
        /// </summary>
        private static string QuoteGroupList(string strList)
        {
            List<string> items = new List<string>();
            foreach (string strItem in (strList ?? "").Split(','))
            {
                string s = strItem.Trim();
                if (s.Length >= 2 && s.StartsWith("'") && s.EndsWith("'"))
                {
                    s = s.Substring(1, s.Length - 2).Replace("''", "'");
                }
                if (s.Length == 0)
                {
                    continue;
                }
                items.Add("'" + s.Replace("'", "''") + "'");
            }
            return string.Join(",", items);
        }
        /// <summary>
        /// The two-argument GetData and the GetData1 and GetData2 variants differ only in procedure
        /// name; the three-argument overloads also pass a sort clause through
        /// DisplayDataView_OrderBy.
        /// </summary>
        public DataView GetData(string strStaffNo, string strSearch)
        {
            return Public.Public.DisplayDataView(strStaffNo, strSearch, "dutDutyDetailGet");
        }
        public DataView GetData1(string strStaffNo, string strSearch)
        {
            return Public.Public.DisplayDataView(strStaffNo, strSearch, "rptDutyDayTotalGet");
        }


        public DataView GetData(string strStaffNo, string strSearch, string strOrderBy)
        {
            return Public.Public.DisplayDataView_OrderBy(strStaffNo, strSearch, strOrderBy, "dutDutyDetailGet");
        }

        public DataView GetData2(string strStaffNo, string strSearch, string strOrderBy)
        {
            return Public.Public.DisplayDataView_OrderBy(strStaffNo, strSearch, strOrderBy, "rptStaffRushDetailGet");
        }
    }
}
