/*
 * Backs a manager page for one project and deletes that project through a page method. On first
 * load, Page_Load requires a back-office session name and an ID request value, otherwise alerts
 * and sends the browser back. It then exposes the staff number and project id as public fields.
 * DelProject runs a stored procedure, then removes the project's local folder after SetReadOnly
 * resets attributes, returning "1", the procedure's message, or an exception's text.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Web.Services;
using Utility;

public partial class Manager_ProjectDetail : System.Web.UI.Page,System.Web.SessionState.IRequiresSessionState
{    public string staffNo;//员工编号
     public string id;//项目Id

        
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request, so on postbacks staffNo and id stay null.
        if (!IsPostBack)
        {
            if (String.IsNullOrEmpty(UserInfo.StaffName_BS))
            {
                JScript.Alert("无后台操作权限!");
                JScript.GoHistory(-1);
                return;
            }

            if (String.IsNullOrEmpty(Request["ID"]))
            {
                JScript.Alert("未能获取用户编号!");
                JScript.GoHistory(-1);
                return;
            }

            // Both values come from session and request, so each request re-reads them.
            this.staffNo = UserInfo.StaffNo_BS;
            this.id = Request["ID"].ToStr();
        }
    }

    /// <summary>
    /// 删除项目
    /// </summary>
    /// <param name="id">项目Id</param>
    [WebMethod(EnableSession = true)]
    public static string DelProject(string id)
    {
        Database db = DatabaseFactory.CreateDatabase("BusinessDb");
        DbCommand deletecmd = db.GetStoredProcCommand("deleteProject_Admin");
        // The staff number comes from the session, not from the caller.
        db.AddInParameter(deletecmd, "staffNo", DbType.Int32, UserInfo.StaffNo_BS);
        db.AddInParameter(deletecmd, "id", DbType.Int32, id);
        db.AddOutParameter(deletecmd, "chrReturn", DbType.String, 100);

        try
        {
            DataSet ds = db.ExecuteDataSet(deletecmd);
            
            // An output of "0" means the procedure accepted the delete; any other value is passed
            // back to the caller as is.
            if (db.GetParameterValue(deletecmd, "chrReturn").ToString() == "0")
            {
                DataTable dt = ds.Tables[0];
                // Reads only the first row of the first result table, so the procedure must return
                // at least one row on success.
                if (String.IsNullOrEmpty(dt.Rows[0]["ProjectPath"].ToStr()))
                {
                    return "1";
                }
                else
                {
                    //删除文件夹中文件
                    string strPath = dt.Rows[0]["ProjectPath"].ToStr();
                    strPath = Utility.OssHelper.EnsureLocalProjectDirectory(strPath);
                    if (Directory.Exists(strPath))
                    {
                        // Recursive Directory.Delete fails on read-only files, so attributes are
                        // reset first.
                        SetReadOnly(strPath);
                        Directory.Delete(strPath, true);
                    }
                    return "1";
                }
            }
            else
            {
                return db.GetParameterValue(deletecmd, "chrReturn").ToString();
            }
        }
        catch (Exception ex)
        {
            // Failures reach the client as message text rather than as an exception.
            return ex.Message;
        }
    }
    private static void SetReadOnly(string dirPath)
    {
        //取得所有文件夹
        string[] directoryName = Directory.GetDirectories(dirPath, "*.*", SearchOption.AllDirectories);
        //取得所有文件
        string[] fileName = Directory.GetFiles(dirPath, "*.*", SearchOption.AllDirectories);
        //设置文件夹属性
        foreach (var dir in directoryName)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(dir);
            dirInfo.Attributes = FileAttributes.Normal & FileAttributes.Directory;
        }
        //设置文件属性
        foreach (var file in fileName)
        {
            // Normal clears read-only and every other attribute on each file.
            File.SetAttributes(file, FileAttributes.Normal);
        }
    }
}
