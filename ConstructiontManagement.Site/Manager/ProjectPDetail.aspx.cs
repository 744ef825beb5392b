/*
 * Serves a back-office project detail page and a page method that deletes a project. On first
 * load, Page_Load requires a back-office staff name in session and an ID request value, then
 * copies the staff number and ID into public fields. DelProject runs a stored procedure with the
 * session staff number. When that procedure reports "0", DelProject also removes the project's
 * local directory after SetReadOnly resets file attributes.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Data.SqlClient;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using Utility;
using System.IO;

public partial class Manager_ProjectPDetail : System.Web.UI.Page
{
    /// <summary>
    /// These stay null on postbacks and on requests rejected by the checks below.
    /// </summary>
    public string staffNo;
    public string id;

    protected void Page_Load(object sender, EventArgs e)
    {

        if (IsPostBack)
        {
            return;
        } 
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
        staffNo = UserInfo.StaffNo_BS;
        id = Request["ID"].ToStr();
    }

    [WebMethod(EnableSession = true)]
    public static string DelProject(string id)
    {
        Database db = DatabaseFactory.CreateDatabase("BusinessDb");
        DbCommand oCmd = db.GetStoredProcCommand("deleteSGBD_Admin");
        db.AddInParameter(oCmd, "staffNo", DbType.Int32, UserInfo.StaffNo_BS);
        db.AddInParameter(oCmd, "id", DbType.Int32, id);
        db.AddOutParameter(oCmd, "chrReturn", DbType.String, 100);
        try
        {
            DataSet ds = db.ExecuteDataSet(oCmd);
            // Only an output code of "0" leads to reading ProjectPath from the first row of the
            // first result set; any other code goes back to the caller unchanged.
            if (db.GetParameterValue(oCmd, "chrReturn").ToString() == "0")
            {
                DataTable dt = ds.Tables[0];
                // An empty path still counts as success ("1") and nothing is removed from disk.
                if (String.IsNullOrEmpty(dt.Rows[0]["ProjectPath"].ToStr()))
                {
                    return "1";
                }
                string delDir = dt.Rows[0]["ProjectPath"].ToStr();
                // The stored path passes through OssHelper before the existence check, and a
                // missing directory still returns "1".
                delDir = OssHelper.EnsureLocalProjectDirectory(delDir);
                if (Directory.Exists(delDir))
                {
                    SetReadOnly(delDir);
                    Directory.Delete(delDir, true);
                }
                return "1";
            }

            return db.GetParameterValue(oCmd, "chrReturn").ToString();
        }
        catch (Exception ex)
        {
            // Any failure comes back as the exception message rather than a status code, including
            // a deletion error after the procedure has run.
            return ex.Message;
        }
    }

    private static void SetReadOnly(string dirPath)
    {
        string[] dirs = System.IO.Directory.GetDirectories(dirPath, "*.*",
        System.IO.SearchOption.AllDirectories);
        string[] files = System.IO.Directory.GetFiles(dirPath, "*.*",
        System.IO.SearchOption.AllDirectories);
        foreach (string dir in dirs)
        {
            System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(dir);
            dirInfo.Attributes = FileAttributes.Normal & FileAttributes.Directory;
        }
        // Setting each file to Normal clears read-only flags, which would otherwise make the
        // recursive Directory.Delete throw.
        foreach (string file in files)
        {
            System.IO.File.SetAttributes(file, FileAttributes.Normal);
        }
    }
}
