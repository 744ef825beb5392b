/*
 * Wraps the stored procedures for contact records and their related staff, comment, file, visit
 * and hide rows, one public method per procedure on the BusinessDb connection. Every method builds
 * its own Database and command, binds its arguments as named input parameters, and runs the
 * command. Queries return the first result table as a DataView, or null when no DataSet comes
 * back, and let exceptions through. Writes return true when the call completes and false when it
 * throws, and the exception is discarded. The only state an instance holds is the contactType
 * helper that fills the category drop-down.
 */
using System;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Bussiness.Public;

namespace Bussiness.Module.BaseSet
{
    /// <summary>
    /// Each method opens its own database objects and keeps nothing between calls, so one instance
    /// can serve many calls in sequence.
    /// </summary>
    public class contact : Bussiness.Public.Public
    {
        /// <summary>
        /// Created with each contact instance and used only by BindContactCatalog.
        /// </summary>
        private contactType m_Type = new contactType();

        //绑定报告类别
        public void BindContactCatalog(System.Web.UI.WebControls.DropDownList ddlContact)
        {
            // The argument "0" goes to funNoticeSortGet as chrType. The view's Sort column becomes
            // the item text and SeqNo the item value, so the result must contain both columns or
            // DataBind throws.
            DataView dv = m_Type.FunNoticeSortGet("0");

            ddlContact.DataSource = dv;
            ddlContact.DataTextField = "Sort";
            ddlContact.DataValueField = "SeqNo";
            ddlContact.DataBind();
        }
        /// <summary>
        /// 检索记录
        /// </summary>
        /// <param name="strType">记录类型</param>
        /// <param name="strStaffNo">职员工号</param>
        /// <param name="strWhere">SQL语句的WHERE部分</param>
        /// <returns></returns>
        public DataView ContactGet(string strType, string strStaffNo, string strWhere)
        {
            // DatabaseFactory resolves the named connection "BusinessDb" from configuration on
            // each call, and every method in this class repeats this step.
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("funContactGet");

            // strWhere goes through as one string parameter, so the stored procedure alone decides
            // how it filters. The parameter names here must match the ones funContactGet declares.
            db.AddInParameter(cmd, "chrType", DbType.String, strType);
            db.AddInParameter(cmd, "chrStaffNo", DbType.String, strStaffNo);
            db.AddInParameter(cmd, "chrWhere", DbType.String, strWhere);

            // Query methods have no try/catch, so connection or procedure errors reach the caller
            // as exceptions, unlike the write methods below, which turn them into false.
            DataSet ds = db.ExecuteDataSet(cmd);

            // Only the first table is returned. Example: a procedure that ends with two SELECTs
            // gives a DataSet with two tables, and the second is dropped. A DataSet with no tables
            // would make Tables[0] throw rather than return null.
            if (ds != null)
            {
                return ds.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 检阅明细帐
        /// </summary>
        /// <param name="strDocNo">记录编号</param>
        /// <returns></returns>
        public DataView ContactGet1(string strDocNo)
        {
            // Same shape as ContactGet, but the query is keyed by one document number through
            // funContactView.
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("funContactView");

            db.AddInParameter(cmd, "chrDocNo", DbType.String, strDocNo);
            DataSet ds = db.ExecuteDataSet(cmd);

            if (ds != null)
            {
                return ds.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 检阅阅读者
        /// </summary>
        /// <param name="strDocNo">记录编号</param>
        /// <returns></returns>
        public DataView FunContactReadStaffGet(string strDocNo)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("funContactReadStaffGet");

            // An unknown document number gives an empty view rather than null, as long as the
            // procedure still returns a table.
            db.AddInParameter(cmd, "chrDocNo", DbType.String, strDocNo);
            DataSet ds = db.ExecuteDataSet(cmd);

            if (ds != null)
            {
                return ds.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 检阅附件
        /// </summary>
        /// <param name="strDocNo">记录编号</param>
        /// <returns></returns>
        public DataView FunContactFileGet(string strDocNo)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("funContactFileGet");

            // Queried by the same chrDocNo key that FunContactFileAdd and FunContactFileSeqnoGet
            // send to their procedures.
            db.AddInParameter(cmd, "chrDocNo", DbType.String, strDocNo);
            DataSet ds = db.ExecuteDataSet(cmd);

            if (ds != null)
            {
                return ds.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 检阅回复
        /// </summary>
        /// <param name="strDocNo">记录编号</param>
        /// <returns></returns>
        public DataView FunContactCommentGet(string strDocNo)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("funContactCommentGet");

            // FunContactCommentAdd and FunContactD_CommentDel pass this same document key to their
            // own procedures.
            db.AddInParameter(cmd, "chrDocNo", DbType.String, strDocNo);
            DataSet ds = db.ExecuteDataSet(cmd);

            if (ds != null)
            {
                return ds.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 检阅访问人员
        /// </summary>
        /// <param name="strDocNo">记录编号</param>
        /// <returns></returns>
        public DataView FunContactVisitGet(string strDocNo)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("funContactVisitGet");

            // Same query pattern as the other document lookups, against funContactVisitGet.
            db.AddInParameter(cmd, "chrDocNo", DbType.String, strDocNo);
            DataSet ds = db.ExecuteDataSet(cmd);

            if (ds != null)
            {
                return ds.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 改变通讯录状态
        /// </summary>
        /// <param name="strDocNo">记录编号</param>
        /// <param name="strStaffNo">职员工号</param>
        /// <returns></returns>
        public Boolean FunContactStatusChange(string strDocNo, string strStaffNo)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("funContactStatusChange");

            // Only the document and staff numbers are sent; what status changes is decided inside
            // funContactStatusChange.
            db.AddInParameter(cmd, "chrDocNo", DbType.String, strDocNo);
            db.AddInParameter(cmd, "chrStaffNo", DbType.String, strStaffNo);
            // True only means ExecuteNonQuery finished without an exception. The affected-row
            // count is ignored, so a call that matches no rows still returns true.
            try
            {
                // No connection is passed in, so ExecuteNonQuery opens and closes one for this
                // command alone.
                db.ExecuteNonQuery(cmd);
                return true;
            }
            catch
            {
                // Any exception, including a missing connection string or procedure, is swallowed
                // and reported only as false, so the cause cannot be recovered from the return
                // value.
                return false;
            }
        }
        /// <summary>
        /// 添加回复记录
        /// </summary>
        /// <param name="strStaffNo">发表人工号</param>
        /// <param name="strDocNo">记录编号</param>
        /// <param name="strTitle">标题</param>
        /// <param name="strContent">内容</param>
        /// <param name="strComputerIP">计算机IP</param>
        /// <returns></returns>
        public Boolean FunContactCommentAdd(string strStaffNo, string strDocNo, string strTitle, string strContent, string strComputerIP)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("funContactCommentAdd");

            db.AddInParameter(cmd, "chrStaffNo", DbType.String, strStaffNo);
            db.AddInParameter(cmd, "chrDocNo", DbType.String, strDocNo);
            db.AddInParameter(cmd, "varTitle", DbType.String, strTitle);
            db.AddInParameter(cmd, "varContent", DbType.String, strContent);
            // strComputerIP goes through unchanged as varComputerIP, so the caller has to supply
            // the client address it wants sent.
            db.AddInParameter(cmd, "varComputerIP", DbType.String, strComputerIP);
            try
            {
                db.ExecuteNonQuery(cmd);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 添加读者
        /// </summary>
        /// <param name="strStaffNo">员工号</param>
        /// <param name="strDocNo">记录编号</param>
        /// <returns></returns>
        public Boolean FunContactNewStaffAdd(string strStaffNo, string strDocNo)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("funContactNewStaffAdd");

            db.AddInParameter(cmd, "chrStaffNo", DbType.String, strStaffNo);
            db.AddInParameter(cmd, "chrDocNo", DbType.String, strDocNo);
            try
            {
                // A staff–document pair that the procedure or a table constraint rejects, such as
                // a duplicate, surfaces here only as false.
                db.ExecuteNonQuery(cmd);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 检阅姓名
        /// </summary>
        /// <param name="strStaffNo">员工号</param>
        /// <returns></returns>
        public DataView BasGetStaffName(string strStaffNo)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("basGetStaffName");

            // Uses a bas-prefixed procedure on the same BusinessDb connection. An unknown staff
            // number comes back as an empty view, not null, provided a table is returned.
            db.AddInParameter(cmd, "chrStaffNo", DbType.String, strStaffNo);
            DataSet ds = db.ExecuteDataSet(cmd);

            if (ds != null)
            {
                return ds.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 检阅新增员工
        /// </summary>
        /// <param name="strDocNo">记录编号</param>
        /// <param name="strStaffNo">员工号</param>
        /// <param name="strType">检索记录类型</param>
        /// <param name="strGroupNo">检索员工组号</param>
        /// <returns></returns>
        public DataView FunContactNewStaffGet(string strDocNo, string strStaffNo, string strType, string strGroupNo)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("funContactNewStaffGet");

            db.AddInParameter(cmd, "chrDocNo", DbType.String, strDocNo);
            db.AddInParameter(cmd, "chrStaffNo", DbType.String, strStaffNo);
            db.AddInParameter(cmd, "chrType", DbType.String, strType);
            // The group filter goes in as varGroupNo, a var-prefixed name beside chr-prefixed
            // ones. Each name must match the procedure's declaration exactly, or the call fails.
            db.AddInParameter(cmd, "varGroupNo", DbType.String, strGroupNo);
            DataSet ds = db.ExecuteDataSet(cmd);

            if (ds != null)
            {
                return ds.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 保存隐藏人员
        /// </summary>
        /// <param name="strDocNo">记录编号</param>
        /// <param name="strStaffNo">员工号</param>
        /// <param name="strIfHide">是否隐藏</param>
        /// <returns></returns>
        public Boolean FunContactIfHideSave(string strDocNo, string strStaffNo, string strIfHide)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("funContactIfHideSave");

            db.AddInParameter(cmd, "chrDocNo", DbType.String, strDocNo);
            db.AddInParameter(cmd, "chrStaffNo", DbType.String, strStaffNo);
            // strIfHide is sent as text, and the values it accepts are defined by
            // funContactIfHideSave. FunContactIfHideGet reads back by the same document and staff
            // pair.
            db.AddInParameter(cmd, "chrIfHide", DbType.String, strIfHide);
            try
            {
                db.ExecuteNonQuery(cmd);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 检阅员工
        /// </summary>
        /// <param name="strDocNo"></param>
        /// <returns></returns>
        public DataView ContactStaffGet(string strDocNo)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("funContactStaffGet");

            // Queried by the same chrDocNo that FunContactStaffAdd and FunContactStaffDel send.
            db.AddInParameter(cmd, "chrDocNo", DbType.String, strDocNo);
            DataSet ds = db.ExecuteDataSet(cmd);

            if (ds != null)
            {
                return ds.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 删除员工通讯录
        /// </summary>
        /// <param name="strDocNo"></param>
        /// <returns></returns>
        public Boolean ContactDel(string strDocNo)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("funContactDel");

            // Deletes by document number only. Whether related staff, comment and file rows are
            // removed too depends on funContactDel.
            db.AddInParameter(cmd, "chrDocNo", DbType.String, strDocNo);
            try
            {
                db.ExecuteNonQuery(cmd);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 提取一天编码最大值
        /// </summary>
        /// <param name="strDate"></param>
        /// <returns></returns>
        public DataView FunContactMaxNoGet(string strDate)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("funContactMaxNoGet");

            // strDate is sent as a string, so it must already be in whatever format
            // funContactMaxNoGet compares against.
            db.AddInParameter(cmd, "chrDate", DbType.String, strDate);
            DataSet ds = db.ExecuteDataSet(cmd);

            if (ds != null)
            {
                return ds.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 提取附件最大编号
        /// </summary>
        /// <param name="strDocNo"></param>
        /// <returns></returns>
        public DataView FunContactFileSeqnoGet(string strDocNo)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("funContactFileSeqnoGet");

            // Another per-document query, this one through funContactFileSeqnoGet.
            db.AddInParameter(cmd, "chrDocNo", DbType.String, strDocNo);
            DataSet ds = db.ExecuteDataSet(cmd);

            if (ds != null)
            {
                return ds.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 添加或修改通讯录
        /// </summary>
        /// <param name="StaffNo"></param>
        /// <param name="strDocNo"></param>
        /// <param name="strTitle"></param>
        /// <param name="intCategoryNo"></param>
        /// <param name="strInstancy"></param>
        /// <param name="strSecret"></param>
        /// <param name="strContent"></param>
        /// <param name="strIfAddUser"></param>
        /// <param name="strComputerIP"></param>
        /// <returns></returns>
        public Boolean FunContactSave(string StaffNo, string strDocNo, string strTitle, Int32 intCategoryNo, string strInstancy, string strSecret, string strContent, string strIfAddUser, string strComputerIP)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("funContactSave");

            // Takes the same nine parameters, in the same order, as FunContactUpdate; only the
            // procedure name differs.
            db.AddInParameter(cmd, "chrStaffNo", DbType.String, StaffNo);
            db.AddInParameter(cmd, "chrDocNo", DbType.String, strDocNo);
            db.AddInParameter(cmd, "varTitle", DbType.String, strTitle);
            // intCategoryNo is the only non-text input. A drop-down filled by BindContactCatalog
            // holds SeqNo as a string value, which the caller must convert to Int32 before passing
            // it here.
            db.AddInParameter(cmd, "intCategoryNo", DbType.Int32, intCategoryNo);
            db.AddInParameter(cmd, "chrInstancy", DbType.String, strInstancy);
            db.AddInParameter(cmd, "chrSecret", DbType.String, strSecret);
            db.AddInParameter(cmd, "varContent", DbType.String, strContent);
            db.AddInParameter(cmd, "chrIFAddUser", DbType.String, strIfAddUser);
            db.AddInParameter(cmd, "varComputerIP", DbType.String, strComputerIP);
            try
            {
                db.ExecuteNonQuery(cmd);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 更新通讯录
        /// </summary>
        /// <param name="StaffNo"></param>
        /// <param name="strDocNo"></param>
        /// <param name="strTitle"></param>
        /// <param name="intCategoryNo"></param>
        /// <param name="strInstancy"></param>
        /// <param name="strSecret"></param>
        /// <param name="strContent"></param>
        /// <param name="strIfAddUser"></param>
        /// <param name="strComputerIP"></param>
        /// <returns></returns>
        public Boolean FunContactUpdate(string StaffNo, string strDocNo, string strTitle, Int32 intCategoryNo, string strInstancy, string strSecret, string strContent, string strIfAddUser, string strComputerIP)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            // Mirrors FunContactSave parameter for parameter, but calls funContactUpdate instead.
            DbCommand cmd = db.GetStoredProcCommand("funContactUpdate");

            db.AddInParameter(cmd, "chrStaffNo", DbType.String, StaffNo);
            db.AddInParameter(cmd, "chrDocNo", DbType.String, strDocNo);
            db.AddInParameter(cmd, "varTitle", DbType.String, strTitle);
            db.AddInParameter(cmd, "intCategoryNo", DbType.Int32, intCategoryNo);
            db.AddInParameter(cmd, "chrInstancy", DbType.String, strInstancy);
            db.AddInParameter(cmd, "chrSecret", DbType.String, strSecret);
            db.AddInParameter(cmd, "varContent", DbType.String, strContent);
            // strIfAddUser travels as chrIFAddUser text; its effect on the update is decided in
            // the procedure.
            db.AddInParameter(cmd, "chrIFAddUser", DbType.String, strIfAddUser);
            db.AddInParameter(cmd, "varComputerIP", DbType.String, strComputerIP);
            try
            {
                db.ExecuteNonQuery(cmd);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 删除人员
        /// </summary>
        /// <param name="strDocNo"></param>
        /// <param name="strSql"></param>
        /// <param name="intCount"></param>
        /// <returns></returns>
        public Boolean FunContactStaffDel(string strDocNo, string strSql, Int32 intCount)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("funContactStaffDel");

            db.AddInParameter(cmd, "chrDocNo", DbType.String, strDocNo);
            // strSql and intCount are passed as plain parameters. How they select the staff rows
            // to delete is up to funContactStaffDel.
            db.AddInParameter(cmd, "varSql", DbType.String, strSql);
            db.AddInParameter(cmd, "intCount", DbType.Int32, intCount);
            try
            {
                db.ExecuteNonQuery(cmd);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 删除回复记录
        /// </summary>
        /// <param name="strDocNo"></param>
        /// <param name="intSeqno"></param>
        /// <returns></returns>
        public Boolean FunContactD_CommentDel(string strDocNo, Int32 intSeqno)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("funContactD_CommentDel");

            db.AddInParameter(cmd, "chrDocNo", DbType.String, strDocNo);
            // The target row is identified by the pair of document number and intSeqno. A pair
            // that matches nothing still returns true, because no row count is checked.
            db.AddInParameter(cmd, "intSeqno", DbType.Int32, intSeqno);
            try
            {
                db.ExecuteNonQuery(cmd);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 添加附件
        /// </summary>
        /// <param name="strStaff"></param>
        /// <param name="strDocNo"></param>
        /// <param name="strFilePath"></param>
        /// <param name="strFileName"></param>
        /// <param name="intFileSize"></param>
        /// <param name="strFileMemo"></param>
        /// <returns></returns>
        public Boolean FunContactFileAdd(string strStaff, string strDocNo, string strFilePath, string strFileName, Int32 intFileSize, string strFileMemo)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("funContactFileAdd");

            // strStaff is bound to chrStaffNo. intFileSize is an Int32, so sizes above
            // 2,147,483,647 bytes cannot be passed.
            db.AddInParameter(cmd, "chrStaffNo", DbType.String, strStaff);
            db.AddInParameter(cmd, "chrDocNo", DbType.String, strDocNo);
            // The path and name are only forwarded to the procedure; no file is read or written
            // here.
            db.AddInParameter(cmd, "varFilePath", DbType.String, strFilePath);
            db.AddInParameter(cmd, "varFileName", DbType.String, strFileName);
            db.AddInParameter(cmd, "intFileSize", DbType.Int32, intFileSize);
            db.AddInParameter(cmd, "varFileMemo", DbType.String, strFileMemo);
            try
            {
                db.ExecuteNonQuery(cmd);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 添加员工的通讯录人员关联
        /// </summary>
        /// <param name="strStaff"></param>
        /// <param name="strDocNo"></param>
        /// <param name="strFlag"></param>
        /// <returns></returns>
        public Boolean FunContactStaffAdd(string strStaff, string strDocNo, string strFlag)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("funContactStaffAdd");

            db.AddInParameter(cmd, "chrStaffNo", DbType.String, strStaff);
            db.AddInParameter(cmd, "chrDocNo", DbType.String, strDocNo);
            // strFlag is forwarded as chrFlag, and its meaning lies in funContactStaffAdd.
            db.AddInParameter(cmd, "chrFlag", DbType.String, strFlag);
            try
            {
                db.ExecuteNonQuery(cmd);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 通讯录-文章上下一步内容
        /// </summary>
        /// <param name="strType"></param>
        /// <param name="strDocNo"></param>
        /// <param name="strFldDocNo"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataView FunsysReadPrvNext(string strType, string strDocNo, string strFldDocNo, string strWhere)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            // Calls sysReadPrvNext, a procedure without the fun prefix. All four text arguments
            // are passed through unchanged, and any ordering or filtering of the result comes from
            // the procedure.
            DbCommand cmd = db.GetStoredProcCommand("sysReadPrvNext");

            db.AddInParameter(cmd, "chrType", DbType.String, strType);
            db.AddInParameter(cmd, "chrDocNo", DbType.String, strDocNo);
            db.AddInParameter(cmd, "chrFldDocNo", DbType.String, strFldDocNo);
            db.AddInParameter(cmd, "chrWhere", DbType.String, strWhere);
            DataSet ds = db.ExecuteDataSet(cmd);

            if (ds != null)
            {
                return ds.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取是否隐藏
        /// </summary>
        /// <param name="strDocNo"></param>
        /// <param name="strStaffNo"></param>
        /// <returns></returns>
        public DataView FunContactIfHideGet(string strDocNo, string strStaffNo)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("funContactIfHideGet");

            // Reads per document and staff number, the same pair that FunContactIfHideSave sends.
            db.AddInParameter(cmd, "chrDocNo", DbType.String, strDocNo);
            db.AddInParameter(cmd, "chrStaffNo", DbType.String, strStaffNo);
            DataSet ds = db.ExecuteDataSet(cmd);

            if (ds != null)
            {
                return ds.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 检阅桌面信息
        /// </summary>
        /// <param name="strStaffNo"></param>
        /// <returns></returns>
        public DataView FunDeskContact(string strStaffNo)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand cmd = db.GetStoredProcCommand("funDeskContact");

            // The staff parameter here is named varStaffNo, not chrStaffNo as elsewhere. The name
            // must match funDeskContact's declaration, or ExecuteDataSet throws to the caller.
            db.AddInParameter(cmd, "varStaffNo", DbType.String, strStaffNo);
            DataSet ds = db.ExecuteDataSet(cmd);

            if (ds != null)
            {
                return ds.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }
    }
}
