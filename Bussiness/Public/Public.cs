/*
 * Runs stored procedures and a few raw SQL statements against the "BusinessDb" database from
 * Enterprise Library's DatabaseFactory, and fills Web Forms DropDownList controls from the
 * results. Nearly every method follows one pattern: create the Database, build a command for the
 * procedure name the caller passes in, add named parameters, then return the first result table as
 * a DataView, return the whole DataSet, or run the command and return a status string. Most read
 * methods let database errors reach the caller, while most write methods catch them and return "0"
 * or the exception message. Department dropdowns are built recursively: CreateGroup_DeptRight adds
 * the root groups and LoadSubGroup_DeptRight walks each group's children. Both filter rows by
 * sending SQL fragments through DisplayDataView's chrSearch parameter. The only state kept between
 * calls is the base-type view stored in HttpRuntime.Cache.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Microsoft.Win32;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Utility;
using System.Data.Common;

using System.Drawing;
using System.Security.Cryptography;

namespace Bussiness.Public
{
    /// <summary>
    /// Mostly static helpers. CreateGroup_DeptRight, LoadSubGroup_DeptRight, ClearManDep,
    /// QueryAllSQL and the DefineAlert methods are instance methods, so callers need a Public
    /// object to use them.
    /// </summary>
    public class Public
    {
        #region 读取excel文件转成 DataSet
        /// <summary>
        /// Loads every row of one worksheet or named range from the workbook at strPath into a
        /// DataSet, picking the OLE DB provider according to whether an Office 11.0 Excel install
        /// key is present on the server.
        /// </summary>
        public static DataSet ReadExcelVer(string strPath, string strTableName)
        {
            string strCon;
            // The check reads HKLM, so it looks at the web server's Office install and not at the
            // client's. When the key is missing, the ACE 12.0 provider is used, whichever file
            // format strPath has.
            if (Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Office\\11.0\\Excel\\InstallRoot\\") != null)
            {//对于Excel2003
                // HDR=YES takes the first sheet row as column names. IMEX=1 reads columns of mixed
                // type as text, so numbers in such columns come back as strings.
                strCon = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strPath + ";Extended Properties='Excel 8.0;HDR=YES;IMEX=1'";
            }
            else
            {//对于Excel2007\\

                strCon = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + strPath + ";Extended Properties='Excel 12.0;HDR=YES;IMEX=1'";
            }

            //HDR=ColumnHeader
            System.Data.OleDb.OleDbConnection objConn = new System.Data.OleDb.OleDbConnection(strCon);

            // The name is placed inside brackets as given, so a worksheet is passed as "Sheet1$",
            // which produces select * from [Sheet1$].
            System.Data.OleDb.OleDbDataAdapter objCom = new System.Data.OleDb.OleDbDataAdapter("select * from [" + strTableName + "]", objConn);
            System.Data.DataSet objData = new DataSet();
            try
            {
                // Fill opens the closed connection itself and closes it again when it finishes, so
                // objConn is never opened explicitly.
                objCom.Fill(objData); //OleDbDataAdapter对象用来填充DataSet对象，这种方法列名很怪
            }
            catch (Exception ex)
            {
                // Any provider, file or sheet-name error shows its message through JScript.Alert,
                // and the method returns null. Callers must check for null before using the
                // result.
                JScript.Alert(ex.Message);
                return null;
            }

            return objData;
        }
        #endregion

        #region 判断文件是否存在
        /// <summary>
        /// Delegates to OssHelper.SafeFileExists; this class adds nothing to the check.
        /// </summary>
        public static bool IfFileExists(string strPath)
        {
            return OssHelper.SafeFileExists(strPath);
        }
        #endregion
        #region 显示数据
        /// <summary>
        /// Runs the procedure with chrNo only and returns a view of its first result table. A
        /// CommandTimeout of 0 means ADO.NET waits with no time limit, which suits procedures that
        /// run long.
        /// </summary>
        public static DataView DisplayData(string strNo, string strSPName)
        {
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaCmd.CommandTimeout = 0;//设置timeout属性，默认30s
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrNo", DbType.String, strNo);
            DataSet DS = ZenrariaDb.ExecuteDataSet(ZenrariaCmd);
            if (DS != null)
            {
                return DS.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Unlike the other overloads, this one keeps the default 30-second timeout. It returns the
        /// DataSet without checking it, and database errors propagate to the caller.
        /// </summary>
        public static DataSet DisplayData(string strNo, string strSearch, string strSPName)
        {
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrNo", DbType.String, strNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrSearch", DbType.String, strSearch);
            DataSet DS = ZenrariaDb.ExecuteDataSet(ZenrariaCmd);
            return DS;
        }

        /// <summary>
        /// Same as the two-search overload, with no time limit, and it adds a VerNo string
        /// parameter that the procedure must declare.
        /// </summary>
        public static DataSet DisplayData(string strNo, string strSearch, string strSPName, string strVerNo)
        {
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaCmd.CommandTimeout = 0;//设置timeout属性，默认30s
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrNo", DbType.String, strNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrSearch", DbType.String, strSearch);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "VerNo", DbType.String, strVerNo);
            DataSet DS = ZenrariaDb.ExecuteDataSet(ZenrariaCmd);
            return DS;
        }

        /// <summary>
        /// Passes chrNo plus three search strings (chrSearch, chrSearch1, chrSearch2) with no time
        /// limit, and returns every result table.
        /// </summary>
        public static DataSet DisplayData(string strNo, string strSearch, string strSearch1, string strSearch2, string strSPName)
        {
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaCmd.CommandTimeout = 0;//设置timeout属性，默认30s
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrNo", DbType.String, strNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrSearch", DbType.String, strSearch);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrSearch1", DbType.String, strSearch1);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrSearch2", DbType.String, strSearch2);
            DataSet DS = ZenrariaDb.ExecuteDataSet(ZenrariaCmd);
            return DS;
        }

        //查询数据，返回dataset
        public static DataSet DisplayDataPaging(string strNo, string strSearch, int pageIndex, int pageSize, string strSPName)
        {
            // Paging is left to the procedure: pageIndex and pageSize are passed as Int32 values,
            // and what the first page's index is depends on the procedure. The default timeout
            // applies.
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrNo", DbType.String, strNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrSearch", DbType.String, strSearch);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "pageIndex", DbType.Int32, pageIndex);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "pageSize", DbType.Int32, pageSize);
            DataSet DS = ZenrariaDb.ExecuteDataSet(ZenrariaCmd);
            return DS;
        }

        /// <summary>
        /// Passes empty strings for strItemNo and strDocCode. Because strItemNo is empty, every
        /// child level is then loaded with the "all" filter.
        /// </summary>
        public void CreateGroup_DeptRight(DropDownList ddlDeptNo, string strAdmin, string strManage, string strManDep)
        {
            CreateGroup_DeptRight(ddlDeptNo, strAdmin, strManage, strManDep, "", "");
        }

        //ddlDeptNo绑定部门，strAdmin=1超级管理员，strManage=1系统管理员,strDeptNo管理权限
        public void CreateGroup_DeptRight(DropDownList ddlDeptNo, string strAdmin, string strManage, string strManDep, string strItemNo, string strDocCode)
        {
            // Builds a condition that is appended to basGroupGet_Simple's search text. strAdmin
            // "1" wins over strManage "1"; if neither is "1", the control is left untouched.
            string strTemp = "";
            if (strAdmin == "1")//超级管理员
            {
                // An administrator gets every active top-level group (ParentNo '01') whose type is
                // not '2'.
                strTemp = " and a.type <> '2' and a.ParentNo='01' and a.IfStop='0' ";
            }
            else if (strManage == "1")//按权限状态管理
            {
                //如果权限为空，返回空下拉框，即没有权限
                if (strManDep == "")
                {
                    // 1=2 is never true, so the query returns no rows and the dropdown gains no
                    // items.
                    strTemp = " and a.type <> '2' and 1=2 ";
                }
                else
                {
                    // strManDep must be a comma-separated list of quoted group codes, for example
                    // '0105','0203'. ClearManDep extends it so that codes nested under another
                    // listed code are not also shown as roots.
                    strTemp = " and a.type <> '2' and a.GroupNo in (" + ClearManDep(strManDep) + ") and a.IfStop='0' ";
                }
            }
            else
            {
                return;
            }

            // chrNo is empty. The procedure receives the condition text through chrSearch.
            DataView dv = DisplayDataView("", strTemp, "basGroupGet_Simple");
            int iCount = dv.Count;

            for (int i = 0; i < iCount; i++)
            {
                string strValue = dv[i].Row["GroupNo"].ToString();
                string strText = dv[i].Row["GroupName"].ToString();
                ListItem li = new ListItem();
                li.Text = strText;
                li.Value = strValue;
                ddlDeptNo.Items.Add(li);

                // With an item number the children are limited by strManDep; without one, "all"
                // turns off the child restriction, so each root shows its whole active subtree.
                if (strItemNo.Length > 0)
                    LoadSubGroup_DeptRight(ddlDeptNo, strValue, "|-", strManDep);
                else
                    LoadSubGroup_DeptRight(ddlDeptNo, strValue, "|-", "all");


            }
        }

        /// <summary>
        /// Adds the active children of strParentNo under their parent, then recurses into each
        /// child, so the list comes out in depth-first tree order with indented text.
        /// </summary>
        public void LoadSubGroup_DeptRight(DropDownList ddlDeptNo, string strParentNo, string strParentName, string strManDep)
        {
            strParentName = "\u3000" + strParentName;
            // Single quotes in the parent code are doubled by EscapeSql before the code is placed
            // inside the quoted literal.
            string strTemp = " and a.type <> '2' and a.IfStop='0' and a.ParentNo='" + EscapeSql(strParentNo) + "' ";

            // The comparison ignores case, so "ALL" also turns off the restriction. Any other
            // value, including "", applies the visibility filter below.
            if (strManDep.ToLower() != "all")
            {
                if (strManDep.Length > 0)
                {
                    // Also allows the ancestors at this level of the staff member's departments
                    // and of the user's own DeptNo. With parent '01' and a staff department
                    // '010305', left(DeptNo, len('01')+2) gives '0103', so group 0103 appears even
                    // when it is not in strManDep.
                    strTemp = strTemp + " and a.GroupNo in (" + strManDep + " union all select left(DeptNo,len('" + EscapeSql(strParentNo) + "')+2) from basStaffD_Dept where StaffNo='" + EscapeSql(UserInfo.StaffNo) + "' union all select left(GroupNo,len('" + EscapeSql(strParentNo) + "')+2) from basGroups where GroupNo='" + EscapeSql(UserInfo.DeptNo) + "') ";
                }
                else
                {
                    // With no explicit grants, only branches leading to the staff member's
                    // departments or to the user's own DeptNo are shown.
                    strTemp = strTemp + " and a.GroupNo in (select left(DeptNo,len('" + EscapeSql(strParentNo) + "')+2) from basStaffD_Dept where StaffNo='" + EscapeSql(UserInfo.StaffNo) + "' union all select left(GroupNo,len('" + EscapeSql(strParentNo) + "')+2) from basGroups where GroupNo='" + EscapeSql(UserInfo.DeptNo) + "') ";
                }
            }
            DataView dv = DisplayDataView("", strTemp, "basGroupGet_Simple");
            int iCount = dv.Count;
            // Returning here also skips the marker change below. At this point the last item in
            // the list is the parent, whose marker would otherwise be rewritten.
            if (iCount == 0)
                return;

            for (int i = 0; i < iCount; i++)
            {
                string strValue = dv[i].Row["GroupNo"].ToString();
                string strText = strParentName + dv[i].Row["GroupName"].ToString();
                ListItem li = new ListItem();
                li.Text = strText;
                li.Value = strValue;
                ddlDeptNo.Items.Add(li);
                // Recursing straight after the Add puts each child's subtree directly under it,
                // before the next sibling is added.
                LoadSubGroup_DeptRight(ddlDeptNo, strValue, strParentName, strManDep);
            }
            //改变最后的标志，使其下拉菜单好看
            ddlDeptNo.Items[ddlDeptNo.Items.Count - 1].Text = ddlDeptNo.Items[ddlDeptNo.Items.Count - 1].Text.Replace("|-", "|_");
        }

        //单引号转义，用于拼接到SQL字符串中的值
        private static string EscapeSql(string strValue)
        {
            // Doubles each single quote so the value stays inside a SQL string literal; for
            // example O'Neil becomes O''Neil. A null value becomes an empty string.
            return strValue == null ? "" : strValue.Replace("'", "''");
        }

        //查询数据（带排序），返回dataset
        public static DataSet DisplayDataPaging(string strNo, string strSearch, string strOrderBy, int pageIndex, int pageSize, string strSPName)
        {
            // Same as the other paged query, with a chrOrderBy string; the procedure decides how
            // to use it for sorting.
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrNo", DbType.String, strNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrSearch", DbType.String, strSearch);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrOrderBy", DbType.String, strOrderBy);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "pageIndex", DbType.Int32, pageIndex);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "pageSize", DbType.Int32, pageSize);
            DataSet DS = ZenrariaDb.ExecuteDataSet(ZenrariaCmd);
            return DS;
        }

        /// <summary>
        /// Adds an aTextS string parameter between the search and order-by values; the procedure
        /// decides its meaning.
        /// </summary>
        public static DataSet DisplayDataPagingRD(string strNo, string strSearch, string aTextS, string strOrderBy, int pageIndex, int pageSize, string strSPName)
        {
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrNo", DbType.String, strNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrSearch", DbType.String, strSearch);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "aTextS", DbType.String, aTextS);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrOrderBy", DbType.String, strOrderBy);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "pageIndex", DbType.Int32, pageIndex);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "pageSize", DbType.Int32, pageSize);
            DataSet DS = ZenrariaDb.ExecuteDataSet(ZenrariaCmd);
            return DS;
        }

        /// <summary>
        /// The query used by the department and dropdown builders. It runs with no time limit, has
        /// no error handling, and returns a view of the first result table.
        /// </summary>
        public static DataView DisplayDataView(string strNo, string strSearch, string strSPName)
        {
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaCmd.CommandTimeout = 0;//设置timeout属性，默认30s
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrNo", DbType.String, strNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrSearch", DbType.String, strSearch);
            DataSet DS = ZenrariaDb.ExecuteDataSet(ZenrariaCmd);
            if (DS != null)
            {
                return DS.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 数据存储
        /// <summary>
        /// 绑定下拉框，静态绑定，表名，value字段、text字段、“请选择”
        /// </summary>
        /// <param name="strSPName"></param>
        /// <param name="ddlStaff"></param>
        /// <param name="strNo"></param>
        /// <param name="strName"></param>
        /// <param name="strTitle"></param>
        public static void BindDDLValue(string strSPName, DropDownList ddlStaff, string strNo, string strName, string strTitle)
        {
            // Any exception is swallowed. If the query or the binding fails, the list keeps
            // whatever items it had at that point and the page gets no signal of the failure.
            try
            {
                DataView dsUser = DisplayDataBase(strSPName);
                ddlStaff.DataSource = dsUser;
                ddlStaff.DataValueField = strNo;
                ddlStaff.DataTextField = strName;
                ddlStaff.DataBind();
                // The title item is added after DataBind because binding rebuilds the item list
                // and would drop an item added earlier. Its empty value lets pages recognise that
                // nothing was chosen.
                ddlStaff.Items.Insert(0, new ListItem(strTitle, ""));
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same as the other overload, but strSearch is sent as the procedure's chrNo parameter
        /// through DisplayDataDetail.
        /// </summary>
        public static void BindDDLValue(string strProc, string strSearch, DropDownList ddlStaff, string strNo, string strName, string strTitle)
        {
            try
            {
                DataView dsUser = DisplayDataDetail(strSearch, strProc);
                ddlStaff.DataSource = dsUser;
                ddlStaff.DataValueField = strNo;
                ddlStaff.DataTextField = strName;
                ddlStaff.DataBind();
                ddlStaff.Items.Insert(0, new ListItem(strTitle, ""));
            }
            catch (Exception)
            {

            }
        }

        public static void BindBaseType(DropDownList ddlTemp, string strBaseType)
        {
            // The base-type list is fetched once and shared by all requests through
            // HttpRuntime.Cache under the key "frmBaseType".
            DataView dv;
            //采用服务器缓存
            if (HttpRuntime.Cache["frmBaseType"] == null)
            {
                dv = DisplayDataDetail("", "frmBaseTypeGet_Simple");
                // The entry expires 1200 seconds (20 minutes) after it is added. TimeSpan.Zero
                // means no sliding expiration, which Cache.Add requires when an absolute time is
                // given.
                HttpRuntime.Cache.Add("frmBaseType", dv, null, DateTime.Now.AddSeconds(1200), TimeSpan.Zero, System.Web.Caching.CacheItemPriority.High, null);
            }
            else
                dv = (DataView)HttpRuntime.Cache["frmBaseType"];
            // A new view over the cached table lets this request set its own RowFilter without
            // changing the shared cached view that other requests read.
            dv = new DataView(dv.Table);
            if (strBaseType.Length > 0)
                dv.RowFilter = "BaseType='" + strBaseType.Replace("'", "''") + "'";
            ddlTemp.DataSource = dv;
            ddlTemp.DataValueField = "SeqNo";
            ddlTemp.DataTextField = "TypeName";
            ddlTemp.DataBind();
            // The blank first item, with an empty value, lets the user choose nothing.
            ddlTemp.Items.Insert(0, new ListItem("", ""));
        }

        #endregion

        #region 读取数据库
        /// <summary>
        /// Runs a procedure that takes no parameters, with no time limit, and returns a view of its
        /// first table.
        /// </summary>
        public static DataView DisplayDataView(string strSPName)
        {
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaCmd.CommandTimeout = 0;//设置timeout属性，默认30s
            DataSet DS = ZenrariaDb.ExecuteDataSet(ZenrariaCmd);
            if (DS != null)
            {
                return DS.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="strNo">编号</param>
        /// <param name="strSearch">检索值</param>
        /// <param name="strSPName">对应的存储过程</param>
        /// <returns></returns>
        public static DataView DisplayDataViewPaging(string strNo, string strSearch, int pageIndex, int pageSize, string strSPName)
        {
            // Paged version of DisplayDataView with no time limit. The procedure must declare
            // pageIndex and pageSize along with chrNo and chrSearch.
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaCmd.CommandTimeout = 0;//设置timeout属性，默认30s
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrNo", DbType.String, strNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrSearch", DbType.String, strSearch);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "pageIndex", DbType.Int32, pageIndex);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "pageSize", DbType.Int32, pageSize);
            DataSet DS = ZenrariaDb.ExecuteDataSet(ZenrariaCmd);
            if (DS != null)
            {
                return DS.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 分页查询（带排序）
        /// </summary>
        /// <param name="strNo">编号</param>
        /// <param name="strSearch">检索值</param>
        /// <param name="strSPName">对应的存储过程</param>
        /// <returns></returns>
        public static DataView DisplayDataViewPaging(string strNo, string strSearch, string strOrderby, int pageIndex, int pageSize, string strSPName)
        {
            // Paged and sorted query with no time limit. The sort text is sent as chrOrderBy; the
            // procedure decides how it is applied.
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaCmd.CommandTimeout = 0;//设置timeout属性，默认30s
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrNo", DbType.String, strNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrSearch", DbType.String, strSearch);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrOrderBy", DbType.String, strOrderby);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "pageIndex", DbType.Int32, pageIndex);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "pageSize", DbType.Int32, pageSize);
            DataSet DS = ZenrariaDb.ExecuteDataSet(ZenrariaCmd);
            if (DS != null)
            {
                return DS.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 带排序查询
        /// </summary>
        /// <param name="strNo">编号</param>
        /// <param name="strSearch">检索值</param>
        /// <param name="strOrderBy">排序</param>
        /// <param name="strSPName">对应的存储过程</param>
        /// <returns></returns>
        public static DataView DisplayDataView_OrderBy(string strNo, string strSearch, string strOrderBy, string strSPName)
        {
            // Sorted query without paging, using the default command timeout.
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrNo", DbType.String, strNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrSearch", DbType.String, strSearch);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrOrderBy", DbType.String, strOrderBy);
            DataSet DS = ZenrariaDb.ExecuteDataSet(ZenrariaCmd);
            if (DS != null)
            {
                return DS.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Both branches return DS unchanged, so this behaves the same as returning DS directly.
        /// Database errors propagate.
        /// </summary>
        public static DataSet DisplayDataSet(string strNo, string strSearch, string strSPName)
        {
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrNo", DbType.String, strNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrSearch", DbType.String, strSearch);
            DataSet DS = ZenrariaDb.ExecuteDataSet(ZenrariaCmd);
            if (DS != null)
            {
                return DS;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// DisplayDataSet with an extra chrOrderBy parameter; both branches return DS unchanged.
        /// </summary>
        public static DataSet DisplayDataSet_OrderBy(string strNo, string strSearch, string strOrderBy, string strSPName)
        {
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrNo", DbType.String, strNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrSearch", DbType.String, strSearch);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrOrderBy", DbType.String, strOrderBy);
            DataSet DS = ZenrariaDb.ExecuteDataSet(ZenrariaCmd);
            if (DS != null)
            {
                return DS;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// ExecuteDataSet runs before the try, so database errors still propagate. Only a failure
        /// to read the first table is turned into a null result.
        /// </summary>
        public static DataView DisplayDataBase(string strSPName)
        {
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            DataSet DS = ZenrariaDb.ExecuteDataSet(ZenrariaCmd);

            try
            {
                if (DS != null)
                    return DS.Tables[0].DefaultView;
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Runs a procedure with no parameters and returns "1" on success or "0" on any exception;
        /// the error details are discarded.
        /// </summary>
        public static string ExecuteProp(string strSPName)
        {
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            try
            {
                ZenrariaDb.ExecuteNonQuery(ZenrariaCmd);
                return "1";
            }
            catch
            {
                return "0";
            }
        }

        /// <summary>
        /// Passes chrNo only and reports success as "1" and any failure as "0".
        /// </summary>
        public static string UpdateData(string strNo, string strSPName)
        {
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrNo", DbType.String, strNo);
            try
            {
                ZenrariaDb.ExecuteNonQuery(ZenrariaCmd);
                return "1";
            }
            catch
            {
                return "0";
            }
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="strStaffNo"></param>
        /// <param name="strCompany"></param>
        /// <param name="strSPName"></param>
        /// <returns></returns>
        public static string UpdataIfSee(string strStaffNo, string strCompany, string strSPName)
        {
            // Sends StaffNo and Company and returns "1" or "0" in the same way as UpdateData.
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "StaffNo", DbType.String, strStaffNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "Company", DbType.String, strCompany);
            try
            {
                ZenrariaDb.ExecuteNonQuery(ZenrariaCmd);
                return "1";
            }
            catch
            {
                return "0";
            }
        }

        /// <summary>
        /// The procedure's result comes back through the chrReturn output parameter (up to 100
        /// characters). Any exception gives "0", so a procedure that itself returns "0" cannot be
        /// told apart from a failure.
        /// </summary>
        public static string UpdateData(string strNo, string strData, string strOther, string strSPName)
        {
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrNo", DbType.String, strNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrSearch", DbType.String, strData);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrOther", DbType.String, strOther);
            ZenrariaDb.AddOutParameter(ZenrariaCmd, "chrReturn", DbType.String, 100);
            try
            {
                ZenrariaDb.ExecuteNonQuery(ZenrariaCmd);
                // If the procedure leaves chrReturn unset, the value is DBNull, and
                // DBNull.ToString() returns an empty string.
                return ZenrariaDb.GetParameterValue(ZenrariaCmd, "chrReturn").ToString();
            }
            catch
            {
                return "0";
            }
        }

        /// <summary>
        /// Same as ExecuteProp: no parameters, and the result is "1" or "0".
        /// </summary>
        public static string UpdateData(string strSPName)
        {
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            try
            {
                ZenrariaDb.ExecuteNonQuery(ZenrariaCmd);
                return "1";
            }
            catch
            {
                return "0";
            }
        }

        //显示数据
        public static DataView DisplayDataDetail(string strNo, string strSPName)
        {
            // Passes chrNo and returns a view of the first table, using the default timeout and no
            // error handling.
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrNo", DbType.String, strNo);
            DataSet DS = ZenrariaDb.ExecuteDataSet(ZenrariaCmd);
            if (DS != null)
            {
                return DS.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }

        // 修改  删除
        // 对应的数据表需要有：isDelete 0 未删除  1已删除
        public static string DeleteBase(string strNo, string strSPName)
        {
            // The procedure reports its outcome through the Int32 output parameter intReturn,
            // which is returned as text. On failure the exception message is returned instead, so
            // callers can only check for the expected numeric codes.
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrNo", DbType.String, strNo);
            ZenrariaDb.AddOutParameter(ZenrariaCmd, "intReturn", DbType.Int32, 4);
            try
            {
                ZenrariaDb.ExecuteNonQuery(ZenrariaCmd);
                return ZenrariaDb.GetParameterValue(ZenrariaCmd, "intReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /************加入操作人和IP参数，方便日志***********************/
        public static string DeleteBase(string strNo, string strSPName, string strStaffNo, string strComputerIP)
        {
            // Same as the two-argument DeleteBase, with the staff number and client IP added so
            // the procedure can record who deleted the row.
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrNo", DbType.String, strNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "StaffNo", DbType.String, strStaffNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "ComputerIP", DbType.String, strComputerIP);
            ZenrariaDb.AddOutParameter(ZenrariaCmd, "intReturn", DbType.Int32, 4);
            try
            {
                ZenrariaDb.ExecuteNonQuery(ZenrariaCmd);
                return ZenrariaDb.GetParameterValue(ZenrariaCmd, "intReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /*************************************************************/
        public static string AddTelCode(string strTel, string strCode, string strSPName)
        {
            // chrReturn is declared as Int32 even though the name uses the chr prefix, so the
            // result is the number's text, or the exception message on failure.
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrTel", DbType.String, strTel);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrCode", DbType.String, strCode);
            ZenrariaDb.AddOutParameter(ZenrariaCmd, "chrReturn", DbType.Int32, 4);
            try
            {
                ZenrariaDb.ExecuteNonQuery(ZenrariaCmd);
                return ZenrariaDb.GetParameterValue(ZenrariaCmd, "chrReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        public static string GetUserNameTel(string strTel, string strold)
        {
            // Calls a fixed procedure. ToLower runs before the try, so a null argument throws
            // NullReferenceException to the caller instead of returning a message.
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand("zenraria_wahRegCusUserNameTel");
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrTel", DbType.String, strTel.ToLower());
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrold", DbType.String, strold.ToLower());
            ZenrariaDb.AddOutParameter(ZenrariaCmd, "chrReturn", DbType.String, 10);
            try
            {
                ZenrariaDb.ExecuteNonQuery(ZenrariaCmd);
                return ZenrariaDb.GetParameterValue(ZenrariaCmd, "chrReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        //删除临时表
        public static string wahUserSearchUpdate(string strTempTabName)
        {
            // Returns "1" whenever DeleteBase returns, because DeleteBase reports its own database
            // errors as strings. "0" appears only when an exception escapes, such as a null table
            // name or a failure while creating the database or command.
            try
            {
                if (strTempTabName.Trim() != "")
                {
                    // A blank or whitespace-only name skips the call and still returns "1".
                    DeleteBase(strTempTabName, "wahTeTabupdate");
                }
                return "1";
            }
            catch
            {
                return "0";
            }
        }

        // 修改  删除，与产品无关的用了这个公共方法，防止业务之间互相影响
        public static string DeleteByBase(string strNo, string strOtherNo, string strSPName)
        {
            // Like DeleteBase, with a second key sent as OtherNo; the result is intReturn as text
            // or the exception message.
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrNo", DbType.String, strNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "OtherNo", DbType.String, strOtherNo);
            ZenrariaDb.AddOutParameter(ZenrariaCmd, "intReturn", DbType.Int32, 4);
            try
            {
                ZenrariaDb.ExecuteNonQuery(ZenrariaCmd);
                return ZenrariaDb.GetParameterValue(ZenrariaCmd, "intReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public static string SaveDataXML(string strXmlPara, string strSPName)
        {
            // Sends a whole XML document as the chrXML string. The procedure's result text (up to
            // 100 characters) comes back in chrReturn, or the exception message on failure.
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrXML", DbType.String, strXmlPara);
            ZenrariaDb.AddOutParameter(ZenrariaCmd, "chrReturn", DbType.String, 100);
            try
            {
                ZenrariaDb.ExecuteNonQuery(ZenrariaCmd);
                return ZenrariaDb.GetParameterValue(ZenrariaCmd, "chrReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 检验用户名是否存在
        /// </summary>
        /// <param name="strNo"></param>
        /// <param name="strSPName"></param>
        /// <returns></returns>
        public static string CheckUserIsExists(string strNo, string strSPName)
        {
            // The existence result is whatever text the procedure writes to chrReturn, so callers
            // must compare it with the procedure's own codes. Errors return the exception message.
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrNo", DbType.String, strNo);
            ZenrariaDb.AddOutParameter(ZenrariaCmd, "chrReturn", DbType.String, 100);
            try
            {
                ZenrariaDb.ExecuteNonQuery(ZenrariaCmd);
                return ZenrariaDb.GetParameterValue(ZenrariaCmd, "chrReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public static DataView DataViewByXML(string strXmlPara, string strSPName)
        {
            // Sends XML as chrXML and returns a view of the first table, with no error handling.
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrXML", DbType.String, strXmlPara);
            DataSet DS = ZenrariaDb.ExecuteDataSet(ZenrariaCmd);
            if (DS != null)
            {
                return DS.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }

        public static DataSet GetSQLDataSet(string strSql)
        {
            // Every "@@Staff" placeholder in the text is replaced with UserInfo.CusID before the
            // text is sent to the database.
            strSql=strSql.Replace("@@Staff", UserInfo.CusID);
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            // The statement text is passed as a value to the sysQuerySql procedure, which runs it;
            // the resulting tables are returned unchanged.
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand("sysQuerySql");
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrSql", DbType.String, strSql);
            ZenrariaDb.AddOutParameter(ZenrariaCmd, "chrReturn", DbType.String, 200);
            DataSet DS = ZenrariaDb.ExecuteDataSet(ZenrariaCmd);
            return DS;
        }

        // 物理删除
        public static string DeleteData(string strNo, string strSPName)
        {
            // Returns "1" on success, or the exception message, so a caller should compare the
            // result with "1".
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrNo", DbType.String, strNo);
            try
            {
                ZenrariaDb.ExecuteNonQuery(ZenrariaCmd);
                return "1";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public static string ExcuteSql(string strSql)
        {
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            // Runs the text as a plain SQL command, not as a procedure.
            DbCommand ZenrariaCmd = ZenrariaDb.GetSqlStringCommand(strSql);
            try
            {
                // ExecuteNonQuery returns the number of rows affected by INSERT, UPDATE and
                // DELETE, and -1 for other statements. The count is returned as text, and an error
                // returns its message.
                int iResult = ZenrariaDb.ExecuteNonQuery(ZenrariaCmd);
                return iResult.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        #endregion

        #region 读取图片是否存在
        public static Boolean IsImage(string path)
        {
            try
            {
                // Image.FromFile throws for a missing file or one it cannot decode, and the catch
                // turns that into false. The using block disposes the image at once, because
                // FromFile keeps the file locked until the image is disposed.
                using (System.Drawing.Image img = System.Drawing.Image.FromFile(path))
                {
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region 公共方法
        public static void BindDropDownList(DropDownList ddl, string chrNo, string Search, string SPName, string TextField, string ValueField)
        {
            // Binds without a leading blank item and without catching errors. A null view or a
            // missing field name throws to the caller.
            DataView dv = DisplayDataView(chrNo, Search, SPName);
            ddl.DataSource = dv;
            ddl.DataTextField = TextField;
            ddl.DataValueField = ValueField;
            ddl.DataBind();
        }
        
        ///<summary>
        /// 绑定年份
        /// </summary>
        /// <param name="ddlYear"></param>
        public static void BindDDLYear(DropDownList ddlYear)
        {
            try
            {
                ddlYear.Items.Clear();
                // Adds nine years: the current year Y through Y+8.
                int iCurYear = Convert.ToInt32(DateTime.Now.Year);
                for (int i = iCurYear; i < iCurYear + 9; i++)
                {
                    ddlYear.Items.Add(new ListItem(i.ToString(),i.ToString()));
                }
                // The current year is always the first entry, so it is selected by default.
                ddlYear.SelectedValue = iCurYear.ToString();
            }
            catch (Exception)
            {

            }
        }
        #endregion
        #region 绑定供应商
        public static void BindDDLVen(DropDownList ddlVen, string AddSearch)
        {
            try
            {
                // Clearing first means repeated calls replace the list instead of adding to it.
                ddlVen.Items.Clear();
                string chrNo = "";
                // Only audited vendors that are not stopped are listed. AddSearch is appended
                // after this text, so it must begin with its own "and".
                string Search=" and a.IfAudit='1' and a.IfStopUse='0' ";
                ddlVen.DataSource = DisplayDataView(chrNo, Search + AddSearch, "btcVendorMGet");
                ddlVen.DataValueField = "VID";
                ddlVen.DataTextField = "TrueName";
                ddlVen.DataBind();
                // The first entry has the value "-1". Its text is left exactly as written in the
                // code.
                ddlVen.Items.Insert(0, new ListItem("无", "-1"));
            }
            catch (Exception)
            {

            }
          }
        #endregion

        #region 充值会员卡
        /// <summary>
        ///  充值转账表会员卡
        /// </summary>
        /// <param name="strchrDocNo">单据号</param>
        /// <param name="strType">类型</param>
        /// <returns></returns>
        public static string wahRechargeSave(string strchrDocNo, string strType)
        {
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            // Calls the wahRechargeAutoUpdate procedure with the document number and type.
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand("wahRechargeAutoUpdate");
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrDocNo",DbType.String, strchrDocNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrType",DbType.String, strType);
            // The name "chrRetrurn" is used both here and when reading the value, and it must
            // match the procedure's parameter name exactly as spelled.
            ZenrariaDb.AddOutParameter(ZenrariaCmd, "chrRetrurn",DbType.String, 200);
            try
            {
                ZenrariaDb.ExecuteNonQuery(ZenrariaCmd);
                return ZenrariaDb.GetParameterValue(ZenrariaCmd, "chrRetrurn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        
        #endregion
        #region 权限
        public static string CheckAuth(string strStaffNo, string strItemNo, string strSearchType)
        {
            string tempCode = "";
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand("basRightGetAll");
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrStaffNo", DbType.String, strStaffNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrItemNo", DbType.String, strItemNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrSearchType", DbType.String, strSearchType);
            // No error handling: database errors reach the caller, and a result without any table
            // throws when Tables[0] is read.
            DataSet DS = ZenrariaDb.ExecuteDataSet(ZenrariaCmd);

            //当查到权限数据时，取第一行第一列的数据编码，作为返回值
            if (DS.Tables[0].Rows.Count > 0)
            {
                tempCode = DS.Tables[0].Rows[0][0].ToString();
            }
            else
            {
                // "-1" signals that no permission row exists. Otherwise the first column of the
                // first row is returned as text.
                tempCode = "-1";
            }

            return tempCode;
        }
        #endregion

        #region 日志
        public static string WriteLog(string strUserID, string strIP, string strAction)
        {
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand("basLogAdd");
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrUserID", DbType.String, strUserID);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrIP", DbType.String, strIP);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrAction", DbType.String, strAction);
            try
            {
                // Unlike most writers here, success is an empty string and failure is the
                // exception message, so callers check for "".
                ZenrariaDb.ExecuteNonQuery(ZenrariaCmd);
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 记录会员积分信息
        /// </summary>
        /// <param name="MID"></param>
        /// <param name="action"></param>
        /// <param name="type"></param>
        /// <param name="JF"></param>
        public static void JFRecord(string MID, string action, string type, int JF)
        {
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            // The VALUES list is positional, so the five values must match the column order of
            // JF_Record.
            DbCommand ZenrariaCmd = ZenrariaDb.GetSqlStringCommand("insert into JF_Record values(@MID,@action,@type,@JF,@RecordTime)");
            ZenrariaDb.AddInParameter(ZenrariaCmd, "MID", DbType.String, MID);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "action", DbType.String, action);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "type", DbType.String, type);
            // The score goes in as its string form, for example 15 becomes "15".
            ZenrariaDb.AddInParameter(ZenrariaCmd, "JF", DbType.String, JF.ToString());
            // The timestamp uses DateTime.ToString(), which formats in the server's current
            // culture. Failures are swallowed, so nothing tells the caller that the record was
            // lost.
            ZenrariaDb.AddInParameter(ZenrariaCmd, "RecordTime", DbType.String, System.DateTime.Now.ToString());
            try
            {
                ZenrariaDb.ExecuteNonQuery(ZenrariaCmd);
            }
            catch (Exception)
            {
            }

        }

        public static string WriteLog(string strAction)
        {
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand("basLogAdd");
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrUserID", DbType.String, UserInfo.UserID);
            // This overload reads the user and IP from the current web request.
            // HttpContext.Current is null outside a request, and these lines run before the try,
            // so such a call throws.
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrIP", DbType.String, System.Web.HttpContext.Current.Request.UserHostAddress);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrAction", DbType.String, strAction);
            try
            {
                ZenrariaDb.ExecuteNonQuery(ZenrariaCmd);
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        #endregion
        #region 施工资料
        //查询数据，返回dataset
        public static DataSet DisplayDataPagingSGBD(string strNo, int pageIndex, int pageSize, string strSPName, string test1,string test2,string DocNo)
        {
            // Paged query that passes test1, test2 and DocNo to the procedure along with chrNo and
            // the page values.
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrNo", DbType.String, strNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "test1", DbType.String, test1);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "test2", DbType.String, test2);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "DocNo", DbType.String, DocNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "pageIndex", DbType.Int32, pageIndex);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "pageSize", DbType.Int32, pageSize);
            DataSet DS = ZenrariaDb.ExecuteDataSet(ZenrariaCmd);
            return DS;
        }
        #endregion
        #region 我的工地
        //查询数据，返回dataset
        public static DataSet DisplayDataPagingMyConstructionSite(string strNo, string SiteState, string InformationType, int pageIndex, int pageSize, string strSPName, string test1, string test2,string Title)
        {
            // Paged query with site state, information type, test1, test2 and title filters.
            // Parameter names must match the procedure's declarations.
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrNo", DbType.String, strNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "SiteState", DbType.String, SiteState);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "InformationType", DbType.String, InformationType);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "test1", DbType.String, test1);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "test2", DbType.String, test2);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "Title", DbType.String, Title);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "pageIndex", DbType.Int32, pageIndex);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "pageSize", DbType.Int32, pageSize);
            DataSet DS = ZenrariaDb.ExecuteDataSet(ZenrariaCmd);
            return DS;
        }
        //查询数据，返回dataset(计算施工的工地数)
        public static DataSet DisplayDataPagingMyConstructionSitelogin(string strNo, int pageIndex, int pageSize, string strSPName)
        {
            // Paged query with chrNo, pageIndex and pageSize only; the result tables are returned
            // unchanged.
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrNo", DbType.String, strNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "pageIndex", DbType.Int32, pageIndex);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "pageSize", DbType.Int32, pageSize);
            DataSet DS = ZenrariaDb.ExecuteDataSet(ZenrariaCmd);
            return DS;
        }
        #endregion
        #region 信息定义
        /**************************************************************************/
        public void DefineAlertAdd(string strAlertNo, string strAlertName, string strAlertContent, string strAlertStaff, string strIfStopUse, string strIfAutoAlert, string strVerFlag)
        {
            // No try: database errors propagate. intAlertNo is sent as a string even though the
            // name uses the int prefix.
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand("basDefineAlertAdd");
            ZenrariaDb.AddInParameter(ZenrariaCmd, "intAlertNo", DbType.String, strAlertNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrAlertName", DbType.String, strAlertName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrAlertContent", DbType.String, strAlertContent);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrAlertStaff", DbType.String, strAlertStaff);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrIfStopUse", DbType.String, strIfStopUse);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrIfAutoAlert", DbType.String, strIfAutoAlert);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrVerFlag", DbType.String, strVerFlag);
            ZenrariaDb.ExecuteNonQuery(ZenrariaCmd);
        }

        public void DefineAlertAdd(string strAlertNo, string strAlertName, string strAlertContent, string strAlertStaff, string strOrderBy, string strIfStopUse, string strIfAutoAlert, string strIfAlwaysShow, string strVerFlag, string strChartStyle, string strIfStaff)
        {
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            // Calls the same procedure as the shorter overload with four more parameters. The
            // shorter call only works if the procedure gives those extra parameters defaults.
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand("basDefineAlertAdd");
            ZenrariaDb.AddInParameter(ZenrariaCmd, "intAlertNo", DbType.String, strAlertNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrAlertName", DbType.String, strAlertName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrAlertContent", DbType.String, strAlertContent);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrAlertStaff", DbType.String, strAlertStaff);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrOrderby", DbType.String, strOrderBy);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrIfStopUse", DbType.String, strIfStopUse);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrIfAutoAlert", DbType.String, strIfAutoAlert);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrIfAlwaysShow", DbType.String, strIfAlwaysShow);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrVerFlag", DbType.String, strVerFlag);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrChartStyle", DbType.String, strChartStyle);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrIfStaff", DbType.String, strIfStaff);
            ZenrariaDb.ExecuteNonQuery(ZenrariaCmd);
        }

        /// <summary>
        /// Passes the alert number to the delete procedure; errors propagate.
        /// </summary>
        public void DefineAlertDel(string strAlertNo)
        {
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand("basDefineAlertDel");
            ZenrariaDb.AddInParameter(ZenrariaCmd, "intAlertNo", DbType.String, strAlertNo);
            ZenrariaDb.ExecuteNonQuery(ZenrariaCmd);
        }

        public DataView DefineAlertGet(string strQuery)
        {
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand("basDefineAlertGet");
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrQuery", DbType.String, strQuery);

            // Returns a view of the first table directly, with no null check or error handling.
            return ZenrariaDb.ExecuteDataSet(ZenrariaCmd).Tables[0].DefaultView;
        }


        #endregion

        #region 系统日志管理
        public static string WahLogInfoInsert(string strStaffName,string strUserHostAddress,string strAction)
        {
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand("wahLogInfoInsert");
            ZenrariaDb.AddInParameter(ZenrariaCmd, "StaffName", DbType.String, strStaffName);
            // The time is formatted as text with a 24-hour clock, for example yyyy/MM/dd 14:05:09,
            // and not sent as a date value.
            ZenrariaDb.AddInParameter(ZenrariaCmd, "LogTime", DbType.String,System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
            ZenrariaDb.AddInParameter(ZenrariaCmd, "IP", DbType.String, strUserHostAddress);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "Action", DbType.String, strAction);

            try
            {
                ZenrariaDb.ExecuteNonQuery(ZenrariaCmd);
                return "1";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }


        //删除操作日志
        public static string WahLogInfoDel(string strLogInfoID)
        {
            // Returns "1" on success, or the exception message.
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand("wahLogInfoDel");
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrID", DbType.String, strLogInfoID);
            try
            {
                ZenrariaDb.ExecuteNonQuery(ZenrariaCmd);
                return "1";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        #endregion

        #region 单据锁定关系
        public static string CheckTrade(string strTblName, string strFldName, string strFldValue)
        {
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand("basGetRelation");
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrTblName", DbType.String, strTblName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrFldName", DbType.String, strFldName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrFldValue", DbType.String, strFldValue);
            // The output holds one character, so the procedure's answer is a single-character
            // code.
            ZenrariaDb.AddOutParameter(ZenrariaCmd, "chrReturn", DbType.String, 1);
            string strRet = "";
            try
            {
                ZenrariaDb.ExecuteNonQuery(ZenrariaCmd);
                strRet = ZenrariaDb.GetParameterValue(ZenrariaCmd, "chrReturn").ToString();
            }
            catch
            {
                // Any failure is reported as "1", the same as a "1" answer from the procedure, so
                // callers cannot tell an error from that result.
                strRet = "1";
            }

            return strRet;
        }
        #endregion

        #region 绑定物流公司下拉框
        /// <summary>
        /// 绑定物流公司下拉框
        /// </summary>
        /// <param name="ddlExpCom">物流公司下拉框控件</param>
        public static void BindExpCom(DropDownList ddlExpCom)
        {
            ddlExpCom.Items.Clear();
            // The condition text is passed as chrSearch. If no rows match, the list stays empty,
            // because it was cleared first.
            DataView dv = DisplayDataView("", "and IfOpen='0'", "trafficCompanyGet");
            if (dv.Count > 0)
            {
                ddlExpCom.DataTextField = "Company";
                ddlExpCom.DataValueField = "ID";
                ddlExpCom.DataSource = dv;
                ddlExpCom.DataBind();
            }
        }
        #endregion

        #region 执行SQL语句
        public DataView QueryAllSQL(string strSQL)
        {
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            // The statement text goes to the basQueryAll procedure as chrSql, and a view of the
            // first table it returns is given back without error handling.
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand("basQueryAll");
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrSql", DbType.String, strSQL);

            return ZenrariaDb.ExecuteDataSet(ZenrariaCmd).Tables[0].DefaultView;
        }
        #endregion

        #region 清理部门权限
        public string ClearManDep(string strManDep)
        {
            //处理权限，防止出现下面这样的情况： '0105','010501'
            return strManDep + " and left(GroupNo,len(GroupNo)-2) not in (" + strManDep + ") and left(GroupNo,len(GroupNo)-4) not in (" + strManDep + ") and left(GroupNo,case when len(GroupNo)-6>=0 then len(GroupNo)-6 else 0 end) not in (" + strManDep + ") and left(GroupNo,case when len(GroupNo)-8>=0 then len(GroupNo)-8 else 0 end) not in (" + strManDep + ")";
        }
        #endregion


        /// <summary>
        /// 查询详细信息
        /// </summary>
        /// <param name="strNo">编号</param>
        /// <param name="strSearch">检索值</param>
        /// <param name="strType">类型</param>
        /// <param name="strOrderBy">排序</param>
        /// <param name="strSPName">对应的存储过程</param>
        /// <returns></returns>
        public static DataView wahCommonSectionGet(string strNo, string strSearch, string strType, string strOrderBy, string strSPName)
        {
            // Passes number, search, type and order strings and returns a view of the first table;
            // database errors propagate.
            Database ZenrariaDb;
            ZenrariaDb = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand ZenrariaCmd = ZenrariaDb.GetStoredProcCommand(strSPName);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrNo", DbType.String, strNo);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrSearch", DbType.String, strSearch);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrType", DbType.String, strType);
            ZenrariaDb.AddInParameter(ZenrariaCmd, "chrOrderBy", DbType.String, strOrderBy);
            DataSet DS = ZenrariaDb.ExecuteDataSet(ZenrariaCmd);
            if (DS != null)
            {
                return DS.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }
    }
}
