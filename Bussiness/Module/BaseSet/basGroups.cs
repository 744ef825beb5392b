/*
 * Wraps the department stored procedures of the BusinessDb database for the department management
 * pages. Listing and count methods pass a department number, search text, a procedure name and
 * sometimes a version number to the shared Public.Public helper, and return the first table's
 * default view. Both DeleteBase overloads go through that helper, and one also passes the
 * operator's staff number and computer IP. Three SaveData overloads, told apart only by their
 * number of string arguments, call basGroupAdd with different parameter sets. Update and Delete
 * use their own procedures with a basGroups object, and BindCycle fills a drop-down with duty
 * cycles.
 */
#region 引用
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Web.UI.WebControls;
using System.Data.Common;
#endregion

namespace Bussiness.Module.BaseSet
{
    /// <summary>
    /// 部门基本管理
    /// </summary>
    public class basGroups
    {
        #region 公共函数

        #region 页面显示
        /// <summary>
        /// 页面显示
        /// </summary>
        /// <param name="strGroupNo">部门号</param>
        /// <param name="strSearch">查询内容</param>
        public static DataView DisplayData(string strGroupNo, string strSearch)
        {
            // Only the first result table is used. A DataSet with no tables makes Tables[0] throw
            // instead of giving an empty view. The count views below follow the same pattern with
            // other procedure names.
            return Public.Public.DisplayData(strGroupNo, strSearch, "basGroupGet").Tables[0].DefaultView;

        }

       
      

        public static DataView DisplayData(string strGroupNo, string strSearch, string strVerNo)
        {
            // Uses the same procedure as the two-argument overload, with strVerNo passed to the
            // helper as an extra argument. How it affects the rows is decided by the helper and
            // the procedure.
            return Public.Public.DisplayData(strGroupNo, strSearch, "basGroupGet",strVerNo).Tables[0].DefaultView;

        }

        /// <summary>
        /// 部门管理中显示职位数量
        /// </summary>
        /// <param name="strGroupNo"></param>
        /// <param name="strSearch"></param>
        /// <returns></returns>
        public static DataView DisplayDataByCarCount(string strGroupNo, string strSearch)
        {
            return Public.Public.DisplayData(strGroupNo, strSearch, "basGroupGet_CarCount").Tables[0].DefaultView;

        }

        /// <summary>
        /// 部门管理中显示在职人员数量
        /// </summary>
        /// <param name="strGroupNo"></param>
        /// <param name="strSearch"></param>
        /// <returns></returns>
        public static DataView DisplayDataByStaffCount(string strGroupNo, string strSearch)
        {
            return Public.Public.DisplayData(strGroupNo, strSearch, "basGroupGet_StaffCount").Tables[0].DefaultView;

        }
      
      
        /// <summary>
        /// Like the version-aware DisplayData, this adds strVerNo as an extra helper argument. The
        /// other count views have no such overload.
        /// </summary>
        public static DataView DisplayDataByStaffCount(string strGroupNo, string strSearch,string strVerNo)
        {
            return Public.Public.DisplayData(strGroupNo, strSearch, "basGroupGet_StaffCount", strVerNo).Tables[0].DefaultView;

        }


        /// <summary>
        /// 部门管理中显示离职人员数量
        /// </summary>
        /// <param name="strGroupNo"></param>
        /// <param name="strSearch"></param>
        /// <returns></returns>
        public static DataView DisplayDataBySysStaffCount(string strGroupNo, string strSearch)
        {
            return Public.Public.DisplayData(strGroupNo, strSearch, "basGroupGet_SysStaffCount").Tables[0].DefaultView;

        }

        /// <summary>
        /// 部门管理中显示在职编制数
        /// </summary>
        /// <param name="strGroupNo"></param>
        /// <param name="strSearch"></param>
        /// <returns></returns>
        public static DataView DisplayDataByCarStaffCount(string strGroupNo, string strSearch)
        {
            return Public.Public.DisplayData(strGroupNo, strSearch, "basGroupGet_CarStaffCount").Tables[0].DefaultView;

        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="strGroupNo">部门号</param>
        public static string DeleteBase(string strGroupNo)
        {
            // Returns the helper's string result for basGroupDel. Delete below is a separate path
            // through pro_basGroups_Delete that returns nothing.
            return Public.Public.DeleteBase(strGroupNo, "basGroupDel");

        }
        #endregion

        public static string DeleteBase(string strGroupNo, string strStaffNo, string strComputerIP)
        {
            // Calls the same procedure but also passes the operator's staff number and computer
            // IP, as the longer SaveData overloads do.
            return Public.Public.DeleteBase(strGroupNo, "basGroupDel", strStaffNo, strComputerIP);

        }

        #region 查询SQL 返回DATETABLE

        /// <summary>
        /// 获取排班班次
        /// </summary>
        /// <returns></returns>
        public static DataView GetDutyCycle()
        {
            // Only the procedure name is passed. There is no department or search filter.
            return Bussiness.Public.Public.DisplayDataBase("basGetDutyCycle");
        }
        #endregion
        #endregion

        /// <summary>
        /// This is an instance method, unlike the rest of the class, so callers need a basGroups
        /// object even though the method reads no instance state. The list shows CycleName and
        /// posts back CycleNo.
        /// </summary>
        public void BindCycle(System.Web.UI.WebControls.DropDownList ddlCycleNo)
        { 
            System.Data.DataView dvCycle = GetDutyCycle();
            ddlCycleNo.DataSource = dvCycle;
            ddlCycleNo.DataTextField = "CycleName";
            ddlCycleNo.DataValueField = "CycleNo";
            ddlCycleNo.DataBind();
            // The blank entry is inserted after DataBind because binding replaces the items and
            // would drop an entry added earlier. Its text and value are both empty, so choosing it
            // gives an empty cycle number.
            ddlCycleNo.Items.Insert(0,"");
        }

        /// <summary>
        /// 保存部门
        /// </summary>
        /// <param name="strGroupNo">部门号</param>
        /// <param name="strGroupName">名称</param>
        /// <param name="strParentNo">上级编号</param>
        /// <param name="strType">性质</param>
        /// <param name="strSaveType">保存类型</param>
        /// <returns></returns>

        public static string SaveData(string strGroupNo, string strGroupName, string strParentNo, string strType, string strAddress, string strTel, string strFaxNo, string strPostalCode, string strEmail, string strWorkFunction, string strMemo, string strSaveType, string strCycleNo, string strOndutyAhead, string strOffdutyDelay, string strLateMinute, string strLeaveMinute, string strIfAccessMid, string strOneDayBrush, string strBrushSpace, string strAheadOvertime, string strDelayOvertime, string strOvertimeMin, string strIfDocCheck, string strOneDayTime, string strIfShowInCar)
        {
            // This 26-argument overload sends the core fields, the duty cycle and lateness
            // settings, and a block of clocking and overtime settings. It sends no operator
            // number, computer IP, or the extra department fields of the longer overloads.
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("basGroupAdd");
            //GroupNo
            db.AddInParameter(dbCommand, "GroupNo", DbType.String, strGroupNo);

            //GroupName
            db.AddInParameter(dbCommand, "GroupName", DbType.String, strGroupName);

            //ParentNo
            db.AddInParameter(dbCommand, "ParentNo", DbType.String, strParentNo);

            //Type
            db.AddInParameter(dbCommand, "Type", DbType.String, strType);


            db.AddInParameter(dbCommand, "Address", DbType.String, strAddress);
            db.AddInParameter(dbCommand, "Tel", DbType.String, strTel);
            db.AddInParameter(dbCommand, "FaxNo", DbType.String, strFaxNo);
            db.AddInParameter(dbCommand, "PostalCode", DbType.String, strPostalCode);
            db.AddInParameter(dbCommand, "Email", DbType.String, strEmail);
            db.AddInParameter(dbCommand, "WorkFunction", DbType.String, strWorkFunction);
            db.AddInParameter(dbCommand, "Memo", DbType.String, strMemo);

            db.AddInParameter(dbCommand, "chrSaveType", DbType.String, strSaveType);
            // The 251-character output parameter carries the text returned after the command
            // succeeds.
            db.AddOutParameter(dbCommand, "chrReturn", DbType.String, 251);

            //排班引用
            db.AddInParameter(dbCommand, "CycleNo",DbType.String, strCycleNo);
            // These values are strings declared as Int32, so they are converted when the command
            // executes. For example, "5" becomes 5. An empty or non-numeric value fails inside the
            // try below and is returned as the exception message.
            db.AddInParameter(dbCommand, "OndutyAhead", DbType.Int32, strOndutyAhead);
            db.AddInParameter(dbCommand, "OffdutyDelay", DbType.Int32, strOffdutyDelay);
            db.AddInParameter(dbCommand, "LateMinute", DbType.Int32, strLateMinute);
            db.AddInParameter(dbCommand, "LeaveMinute", DbType.Int32, strLeaveMinute);

           

            db.AddInParameter(dbCommand, "IfAccessMid", DbType.String, strIfAccessMid);
            db.AddInParameter(dbCommand, "OneDayBrush", DbType.Int32, strOneDayBrush);
            db.AddInParameter(dbCommand, "BrushSpace", DbType.Int32, strBrushSpace);
            db.AddInParameter(dbCommand, "AheadOvertime", DbType.Int32, strAheadOvertime);
            db.AddInParameter(dbCommand, "DelayOvertime", DbType.Int32, strDelayOvertime);
            db.AddInParameter(dbCommand, "OvertimeMin", DbType.Int32, strOvertimeMin);

            db.AddInParameter(dbCommand, "IfDocCheck", DbType.Int32, strIfDocCheck);
            db.AddInParameter(dbCommand, "OneDayTime", DbType.Int32, strOneDayTime);
            db.AddInParameter(dbCommand, "IfShowInCar", DbType.String, strIfShowInCar);

            try
            {
                // The caller gets either the chrReturn text or an exception message, both as plain
                // strings, so the two cannot be told apart by type. A DBNull output becomes an
                // empty string through ToString.
                db.ExecuteNonQuery(dbCommand);
                return db.GetParameterValue(dbCommand, "chrReturn").ToString();
            }
            catch (System.Exception e)
            { 
                return e.Message;

            }
           
        }

        public static void Update(Bussiness.Object.System.basGroups basgroups)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            // Only the descriptive fields are sent from the object. No save type, scheduling
            // settings, operator details or result text are involved.
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("pro_basGroups_Update");
            db.AddInParameter(dbCommand, "GroupNo", DbType.String, basgroups.GroupNo);
            db.AddInParameter(dbCommand, "GroupName", DbType.String, basgroups.GroupName);
            db.AddInParameter(dbCommand, "ParentNo", DbType.String, basgroups.ParentNo);
            db.AddInParameter(dbCommand, "Type", DbType.String, basgroups.Type);
            db.AddInParameter(dbCommand, "Address", DbType.String, basgroups.Address);
            db.AddInParameter(dbCommand, "Tel", DbType.String, basgroups.Tel);
            db.AddInParameter(dbCommand, "FaxNo", DbType.String, basgroups.FaxNo);
            db.AddInParameter(dbCommand, "PostalCode", DbType.String, basgroups.PostalCode);
            db.AddInParameter(dbCommand, "Email", DbType.String, basgroups.Email);
            db.AddInParameter(dbCommand, "WorkFunction", DbType.String, basgroups.WorkFunction);
            db.AddInParameter(dbCommand, "Memo", DbType.String, basgroups.Memo);
            // There is no try/catch, so database errors propagate to the caller instead of being
            // returned as text.
            db.ExecuteNonQuery(dbCommand);
        }


        public static void Delete(Bussiness.Object.System.basGroups basgroups)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("pro_basGroups_Delete");
            // Only GroupNo is read from the object.
            db.AddInParameter(dbCommand, "GroupNo", DbType.String, basgroups.GroupNo);
            db.ExecuteNonQuery(dbCommand);
        }
        /// <summary>
        /// 保存部门
        /// </summary>
        /// <param name="strGroupNo">部门号</param>
        /// <param name="strGroupName">名称</param>
        /// <param name="strParentNo">上级编号</param>
        /// <param name="strType">性质</param>
        /// <param name="strSaveType">保存类型</param>
        /// <param name="strStaffNo">操作人工号</param>
        /// <param name="strComputerIP">操作电脑IP</param>
        /// <returns></returns>

        public static string SaveData(string strGroupNo, string strGroupName, string strTitleType, string strParentTitle, string strDeptSeqno, string strParentNo, string strType, string strAddress, string strTel, string strFaxNo, string strPostalCode, string strEmail, string strWorkFunction, string strMemo, string strSaveType, string strStaffNo, string strComputerIP, string strCycleNo, string strOndutyAhead, string strOffdutyDelay, string strLateMinute, string strLeaveMinute, string strPrincipal, string strShortName, string strManageLeader, string strCodeNo, string strCatalogNo, string strDirNo, string strBaoType, string strFarenStaff, string strIfGH, string strIfAccount, string strIfStop, string strFlowCodeParent, string strIfBudStaff)
        {
            // This 35-argument overload orders its arguments differently from the 26-argument one.
            // strTitleType, strParentTitle and strDeptSeqno come before strParentNo, so ParentNo
            // is the sixth argument here but the third there. Because every argument is a string,
            // passing values in the wrong order still compiles and shifts each value into the
            // wrong field.
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("basGroupAdd");
            //GroupNo
            db.AddInParameter(dbCommand, "GroupNo", DbType.String, strGroupNo);

            //GroupName
            db.AddInParameter(dbCommand, "GroupName", DbType.String, strGroupName);
            // TitleType, ParentTitle and DeptSeqno are sent only by the two longer overloads.
            db.AddInParameter(dbCommand, "TitleType", DbType.String, strTitleType);
            db.AddInParameter(dbCommand, "ParentTitle", DbType.String, strParentTitle);
            db.AddInParameter(dbCommand, "DeptSeqno", DbType.String, strDeptSeqno);
            //ParentNo
            db.AddInParameter(dbCommand, "ParentNo", DbType.String, strParentNo);

            //Type
            db.AddInParameter(dbCommand, "Type", DbType.String, strType);

            db.AddInParameter(dbCommand, "Address", DbType.String, strAddress);
            db.AddInParameter(dbCommand, "Tel", DbType.String, strTel);
            db.AddInParameter(dbCommand, "FaxNo", DbType.String, strFaxNo);
            db.AddInParameter(dbCommand, "PostalCode", DbType.String, strPostalCode);
            db.AddInParameter(dbCommand, "Email", DbType.String, strEmail);
            db.AddInParameter(dbCommand, "WorkFunction", DbType.String, strWorkFunction);
            db.AddInParameter(dbCommand, "Memo", DbType.String, strMemo);
            db.AddInParameter(dbCommand, "chrSaveType", DbType.String, strSaveType);
            // StaffNo and ComputerIP carry the operator's staff number and machine IP, as the
            // documentation above describes.
            db.AddInParameter(dbCommand, "StaffNo", DbType.String, strStaffNo);
            db.AddInParameter(dbCommand, "ComputerIP", DbType.String, strComputerIP);
            db.AddOutParameter(dbCommand, "chrReturn", DbType.String, 251);


            //排班引用
            db.AddInParameter(dbCommand, "CycleNo", DbType.String, strCycleNo);
            // These are Int32 parameters filled from strings, as in the 26-argument overload, so a
            // non-numeric value makes execution fail and the message is returned.
            db.AddInParameter(dbCommand, "OndutyAhead", DbType.Int32, strOndutyAhead);
            db.AddInParameter(dbCommand, "OffdutyDelay", DbType.Int32, strOffdutyDelay);
            db.AddInParameter(dbCommand, "LateMinute", DbType.Int32, strLateMinute);
            db.AddInParameter(dbCommand, "LeaveMinute", DbType.Int32, strLeaveMinute);

           
            // This overload adds the principal, naming, code, catalogue and status fields. It does
            // not send IfAccessMid, OneDayBrush, BrushSpace, AheadOvertime, DelayOvertime,
            // OvertimeMin, IfDocCheck, OneDayTime or IfShowInCar, which the 26-argument overload
            // does send. The set of values basGroupAdd receives therefore depends on which
            // overload runs.
            db.AddInParameter(dbCommand, "Principal", DbType.String, strPrincipal);
            db.AddInParameter(dbCommand, "ShortName", DbType.String, strShortName);
            db.AddInParameter(dbCommand, "ManageLeader ", DbType.String, strManageLeader);
            db.AddInParameter(dbCommand, "CodeNo ", DbType.String, strCodeNo);
            db.AddInParameter(dbCommand, "chrCatalogNo ", DbType.String, strCatalogNo);

            db.AddInParameter(dbCommand, "DirNo", DbType.String, strDirNo);
            db.AddInParameter(dbCommand, "BaoType", DbType.String, strBaoType);
            db.AddInParameter(dbCommand, "FarenStaff", DbType.String, strFarenStaff);
            db.AddInParameter(dbCommand, "IfGH", DbType.String, strIfGH);
            db.AddInParameter(dbCommand, "IfAccount", DbType.String, strIfAccount);

            db.AddInParameter(dbCommand, "IfStop", DbType.String, strIfStop);
            db.AddInParameter(dbCommand, "FlowCodeParent", DbType.String, strFlowCodeParent);
            db.AddInParameter(dbCommand, "IfBudStaff", DbType.String, strIfBudStaff);

            try
            {
                // The result is the same as in the other overloads: the chrReturn text on success,
                // or the exception message on any failure.
                db.ExecuteNonQuery(dbCommand);
                return db.GetParameterValue(dbCommand, "chrReturn").ToString();
            }
            catch (System.Exception e)
            {
                return e.Message;

            }
           
        }



        /// <summary>
        /// 保存部门
        /// </summary>
        /// <param name="strGroupNo">部门号</param>
        /// <param name="strGroupName">名称</param>
        /// <param name="strParentNo">上级编号</param>
        /// <param name="strType">性质</param>
        /// <param name="strSaveType">保存类型</param>
        /// <param name="strStaffNo">操作人工号</param>
        /// <param name="strComputerIP">操作电脑IP</param>
        /// <returns></returns>

        public static string SaveData(string strGroupNo, string strGroupName, string strTitleType, string strParentTitle, string strDeptSeqno, string strParentNo, string strType, string strAddress, string strTel, string strFaxNo, string strPostalCode, string strEmail, string strWorkFunction, string strMemo, string strSaveType, string strStaffNo, string strComputerIP, string strCycleNo, string strOndutyAhead, string strOffdutyDelay, string strLateMinute, string strLeaveMinute, string strPrincipal, string strShortName, string strManageLeader, string strCodeNo, string strCatalogNo, string strDirNo, string strBaoType, string strFarenStaff, string strIfGH, string strIfAccount, string strIfStop, string strFlowCodeParent, string strIfBudStaff,string strGroupNameEng,string strPrincipalID)
        {
            // This 37-argument overload matches the 35-argument one except for two extra
            // arguments, strGroupNameEng and strPrincipalID, which come last in the argument list.
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("basGroupAdd");
            //GroupNo
            db.AddInParameter(dbCommand, "GroupNo", DbType.String, strGroupNo);

            //GroupName
            db.AddInParameter(dbCommand, "GroupName", DbType.String, strGroupName);
            db.AddInParameter(dbCommand, "TitleType", DbType.String, strTitleType);
            db.AddInParameter(dbCommand, "ParentTitle", DbType.String, strParentTitle);
            db.AddInParameter(dbCommand, "DeptSeqno", DbType.String, strDeptSeqno);
            //ParentNo
            db.AddInParameter(dbCommand, "ParentNo", DbType.String, strParentNo);

            //Type
            db.AddInParameter(dbCommand, "Type", DbType.String, strType);

            db.AddInParameter(dbCommand, "Address", DbType.String, strAddress);
            db.AddInParameter(dbCommand, "Tel", DbType.String, strTel);
            db.AddInParameter(dbCommand, "FaxNo", DbType.String, strFaxNo);
            db.AddInParameter(dbCommand, "PostalCode", DbType.String, strPostalCode);
            db.AddInParameter(dbCommand, "Email", DbType.String, strEmail);
            db.AddInParameter(dbCommand, "WorkFunction", DbType.String, strWorkFunction);
            db.AddInParameter(dbCommand, "Memo", DbType.String, strMemo);
            db.AddInParameter(dbCommand, "chrSaveType", DbType.String, strSaveType);
            db.AddInParameter(dbCommand, "StaffNo", DbType.String, strStaffNo);
            db.AddInParameter(dbCommand, "ComputerIP", DbType.String, strComputerIP);
            db.AddOutParameter(dbCommand, "chrReturn", DbType.String, 251);


            //排班引用
            db.AddInParameter(dbCommand, "CycleNo", DbType.String, strCycleNo);
            db.AddInParameter(dbCommand, "OndutyAhead", DbType.Int32, strOndutyAhead);
            db.AddInParameter(dbCommand, "OffdutyDelay", DbType.Int32, strOffdutyDelay);
            db.AddInParameter(dbCommand, "LateMinute", DbType.Int32, strLateMinute);
            db.AddInParameter(dbCommand, "LeaveMinute", DbType.Int32, strLeaveMinute);


            db.AddInParameter(dbCommand, "Principal", DbType.String, strPrincipal);
            // PrincipalID is added next to Principal in the command, although the caller passes it
            // as the final argument, after strGroupNameEng.
            db.AddInParameter(dbCommand, "PrincipalID", DbType.String, strPrincipalID);
            db.AddInParameter(dbCommand, "ShortName", DbType.String, strShortName);
            db.AddInParameter(dbCommand, "ManageLeader ", DbType.String, strManageLeader);
            db.AddInParameter(dbCommand, "CodeNo ", DbType.String, strCodeNo);
            db.AddInParameter(dbCommand, "chrCatalogNo ", DbType.String, strCatalogNo);

            db.AddInParameter(dbCommand, "DirNo", DbType.String, strDirNo);
            db.AddInParameter(dbCommand, "BaoType", DbType.String, strBaoType);
            db.AddInParameter(dbCommand, "FarenStaff", DbType.String, strFarenStaff);
            db.AddInParameter(dbCommand, "IfGH", DbType.String, strIfGH);
            db.AddInParameter(dbCommand, "IfAccount", DbType.String, strIfAccount);

            db.AddInParameter(dbCommand, "IfStop", DbType.String, strIfStop);
            db.AddInParameter(dbCommand, "FlowCodeParent", DbType.String, strFlowCodeParent);
            db.AddInParameter(dbCommand, "IfBudStaff", DbType.String, strIfBudStaff);
            // GroupNameEng is sent only by this overload.
            db.AddInParameter(dbCommand, "GroupNameEng", DbType.String, strGroupNameEng);

            try
            {
                // The caller receives either the chrReturn text or the exception message, and both
                // arrive as a plain string.
                db.ExecuteNonQuery(dbCommand);
                return db.GetParameterValue(dbCommand, "chrReturn").ToString();
            }
            catch (System.Exception e)
            {
                return e.Message;

            }

        }
    }
}
