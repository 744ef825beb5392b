/*
 * Wraps the area stored procedures of the BusinessDb database for the area management pages.
 * Listing and count methods hand an area number, search text and a procedure name to the shared
 * Public.Public helper and return the first table's default view, and DeleteBase also goes through
 * that helper. SaveData, Update and Delete each build their own stored-procedure command on a new
 * Database object for every call, so the class keeps no state between calls. BindCycle loads the
 * duty cycle list into a page drop-down.
 */
#region 引用
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
#endregion

namespace Bussiness.Module.BaseSet
{
    public class basAreas
    {
        #region 公共函数

        #region 页面显示
        /// <summary>
        /// 页面显示
        /// </summary>
        /// <param name="strAreaNo">区域号</param>
        /// <param name="strSearch">查询内容</param>
        public static DataView DisplayData(string strAreaNo, string strSearch)
        {
            // Only the first result table is used. If the helper's DataSet has no tables,
            // Tables[0] throws instead of giving an empty view. The four count views below work
            // the same way and differ only in the procedure they name.
            return Public.Public.DisplayData(strAreaNo, strSearch, "basAreaGet").Tables[0].DefaultView;

        }

        /// <summary>
        /// 区域管理中显示职位数量
        /// </summary>
        /// <param name="strAreaNo"></param>
        /// <param name="strSearch"></param>
        /// <returns></returns>
        public static DataView DisplayDataByCarCount(string strAreaNo, string strSearch)
        {
            return Public.Public.DisplayData(strAreaNo, strSearch, "basAreaGet_CarCount").Tables[0].DefaultView;

        }

        /// <summary>
        /// 区域管理中显示在职人员数量
        /// </summary>
        /// <param name="strAreaNo"></param>
        /// <param name="strSearch"></param>
        /// <returns></returns>
        public static DataView DisplayDataByStaffCount(string strAreaNo, string strSearch)
        {
            return Public.Public.DisplayData(strAreaNo, strSearch, "basAreaGet_StaffCount").Tables[0].DefaultView;

        }

        /// <summary>
        /// 区域管理中显示离职人员数量
        /// </summary>
        /// <param name="strAreaNo"></param>
        /// <param name="strSearch"></param>
        /// <returns></returns>
        public static DataView DisplayDataBySysStaffCount(string strAreaNo, string strSearch)
        {
            return Public.Public.DisplayData(strAreaNo, strSearch, "basAreaGet_SysStaffCount").Tables[0].DefaultView;

        }

        /// <summary>
        /// 区域管理中显示在职编制数
        /// </summary>
        /// <param name="strAreaNo"></param>
        /// <param name="strSearch"></param>
        /// <returns></returns>
        public static DataView DisplayDataByCarStaffCount(string strAreaNo, string strSearch)
        {
            return Public.Public.DisplayData(strAreaNo, strSearch, "basAreaGet_CarStaffCount").Tables[0].DefaultView;

        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="strAreaNo">区域号</param>
        public static string DeleteBase(string strAreaNo)
        {
            // Returns the helper's string result for basAreaDel. Delete below is a separate path:
            // it calls pro_basAreas_Delete and returns nothing.
            return Public.Public.DeleteBase(strAreaNo, "basAreaDel");

        }
        #endregion

        #region 查询SQL 返回DATETABLE

        /// <summary>
        /// 获取排班班次
        /// </summary>
        /// <returns></returns>
        public static DataView GetDutyCycle()
        {
            // Only the procedure name is passed. There is no area or search filter.
            return Bussiness.Public.Public.DisplayDataBase("basGetDutyCycle");
        }
        #endregion
        #endregion

        /// <summary>
        /// This is an instance method, unlike the rest of the class, so callers need a basAreas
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
            // The blank entry is inserted after DataBind because binding replaces the list's items
            // and would drop it if it were added first. The entry has empty text and an empty
            // value, so choosing it gives an empty cycle number.
            ddlCycleNo.Items.Insert(0,"");
        }

        /// <summary>
        /// 保存区域
        /// </summary>
        /// <param name="strAreaNo">区域号</param>
        /// <param name="strAreaName">名称</param>
        /// <param name="strParentNo">上级编号</param>
        /// <param name="strType">性质</param>
        /// <param name="strSaveType">保存类型</param>
        /// <returns></returns>

        public static string SaveData(string strAreaNo, string strAreaName, string strParentNo, string strType, string strAddress, string strTel, string strFaxNo, string strPostalCode, string strEmail, string strWorkFunction, string strMemo, string strSaveType, string strCycleNo, string strOndutyAhead, string strOffdutyDelay, string strLateMinute, string strLeaveMinute, string strIfAccessMid, string strOneDayBrush, string strBrushSpace, string strAheadOvertime, string strDelayOvertime, string strOvertimeMin, string strIfDocCheck, string strOneDayTime, string strIfShowInCar)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            // One procedure, basAreaAdd, serves this save. strSaveType is passed through unchanged
            // as chrSaveType, and its meaning is decided by the procedure.
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("basAreaAdd");
            db.AddInParameter(dbCommand, "AreaNo", DbType.String, strAreaNo);
            db.AddInParameter(dbCommand, "AreaName", DbType.String, strAreaName);
            db.AddInParameter(dbCommand, "ParentNo", DbType.String, strParentNo);
            db.AddInParameter(dbCommand, "Type", DbType.String, strType);
            db.AddInParameter(dbCommand, "Address", DbType.String, strAddress);
            db.AddInParameter(dbCommand, "Tel", DbType.String, strTel);
            db.AddInParameter(dbCommand, "FaxNo", DbType.String, strFaxNo);
            db.AddInParameter(dbCommand, "PostalCode", DbType.String, strPostalCode);
            db.AddInParameter(dbCommand, "Email", DbType.String, strEmail);
            db.AddInParameter(dbCommand, "WorkFunction", DbType.String, strWorkFunction);
            db.AddInParameter(dbCommand, "Memo", DbType.String, strMemo);
            db.AddInParameter(dbCommand, "chrSaveType", DbType.String, strSaveType);
            // The 251-character output parameter carries the text that becomes this method's
            // normal return value after the command runs.
            db.AddOutParameter(dbCommand, "chrReturn", DbType.String, 251);
          
            db.AddInParameter(dbCommand, "CycleNo",DbType.String, strCycleNo);
            // These scheduling values arrive as strings but are declared Int32, so conversion
            // happens when the command executes. For example, "10" is sent as 10. An empty or
            // non-numeric string fails inside the try below and comes back as an exception
            // message.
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
                // Both outcomes reach the caller as a plain string: the chrReturn text on success,
                // or the exception message on any failure, so callers cannot tell them apart by
                // type. A DBNull output becomes an empty string through ToString.
                db.ExecuteNonQuery(dbCommand);
                return db.GetParameterValue(dbCommand, "chrReturn").ToString();
            }
            catch (System.Exception e)
            {
                return e.Message;

            }
        }

        public static void Update(Bussiness.Object.System.basAreas basAreas)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            // Only the descriptive fields are taken from the object. The scheduling settings, save
            // type and result text are not part of this call.
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("pro_basAreas_Update");
            db.AddInParameter(dbCommand, "AreaNo", DbType.String, basAreas.AreaNo);
            db.AddInParameter(dbCommand, "AreaName", DbType.String, basAreas.AreaName);
            db.AddInParameter(dbCommand, "ParentNo", DbType.String, basAreas.ParentNo);
            db.AddInParameter(dbCommand, "Type", DbType.String, basAreas.Type);
            db.AddInParameter(dbCommand, "Address", DbType.String, basAreas.Address);
            db.AddInParameter(dbCommand, "Tel", DbType.String, basAreas.Tel);
            db.AddInParameter(dbCommand, "FaxNo", DbType.String, basAreas.FaxNo);
            db.AddInParameter(dbCommand, "PostalCode", DbType.String, basAreas.PostalCode);
            db.AddInParameter(dbCommand, "Email", DbType.String, basAreas.Email);
            db.AddInParameter(dbCommand, "WorkFunction", DbType.String, basAreas.WorkFunction);
            db.AddInParameter(dbCommand, "Memo", DbType.String, basAreas.Memo);
            // There is no try/catch here, so database errors propagate to the caller instead of
            // coming back as text as in SaveData.
            db.ExecuteNonQuery(dbCommand);
        }


        public static void Delete(Bussiness.Object.System.basAreas basAreas)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("pro_basAreas_Delete");
            // Only AreaNo is read from the object, so its other fields can be left empty.
            db.AddInParameter(dbCommand, "AreaNo", DbType.String, basAreas.AreaNo);
            db.ExecuteNonQuery(dbCommand);
        }
    }
}
