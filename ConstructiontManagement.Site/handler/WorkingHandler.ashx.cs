/*
 * Serves the employee table on Transfer.aspx. A request with Method=GetGDBranchTableEmployee gets
 * one page of accounts from the selectBranchEmployee procedure, keyed on the session's StaffNo, as
 * layui table JSON {code, msg, count, data}. Any other Method gets an empty body.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Web;
using System.Web.SessionState;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Utility;

/// <summary>
/// 工地转发的员工列表(Transfer.aspx 的 layui 表格)
/// </summary>
public class WorkingHandler : IHttpHandler, IRequiresSessionState
{
    public void ProcessRequest(HttpContext context)
    {
        context.Response.ContentType = "text/plain";
        string returnValue = "";
        if (context.Request["Method"] == "GetGDBranchTableEmployee")
        {
            returnValue = GetGDBranchTableEmployee(context);
        }
        context.Response.Write(returnValue);
    }

    /// <summary>
    /// 同一公司的其他账户(父账户及其子账户),分页
    /// </summary>
    private string GetGDBranchTableEmployee(HttpContext context)
    {
        Database db = DatabaseFactory.CreateDatabase("BusinessDb");
        DbCommand cmd = db.GetStoredProcCommand("selectBranchEmployee");
        db.AddInParameter(cmd, "staffNo", DbType.String, UserInfo.StaffNo);
        // page and limit are the names the layui table uses for its paging request, and they are
        // passed to the procedure as integers.
        db.AddInParameter(cmd, "pageIndex", DbType.Int32, context.Request["page"].ToInt());
        db.AddInParameter(cmd, "pageSize", DbType.Int32, context.Request["limit"].ToInt());
        DataSet ds = db.ExecuteDataSet(cmd);
        // The procedure's first result set holds the total count and its second holds the rows of
        // the page. The count is placed into the JSON without quotes, so it has to be a number.
        string count = ds.Tables[0].Rows[0]["Count"].ToStr();
        return "{\"code\":0,\"msg\":\"\",\"count\":" + count + ",\"data\":" + ds.Tables[1].ToJson() + "}";
    }

    public bool IsReusable
    {
        get
        {
            return false;
        }
    }
}
