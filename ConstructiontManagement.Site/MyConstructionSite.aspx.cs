/*
 * Code-behind for a page showing the signed-in staff member's construction sites, with page
 * methods that delete one or several of them. Page_Load, on first load, sends users with no staff
 * number to the login page; otherwise it stores that number in the hidden StaffNo field and the
 * user type in right. Both delete methods call the DeleteConstructionSite procedure with the
 * session's staff number and the given id text. They then remove each returned project path,
 * through OssHelper when it is enabled and from disk otherwise.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Utility;
using Bussiness.Public;
using System.Data.SqlClient;
using System.Data;
using System.Web.Services;
using System.IO;

public class MyConstructionSite : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlInputHidden StaffNo;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    public string right;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Checked only on the first request; on postbacks this block is skipped and right
            // stays null.
            if (string.IsNullOrEmpty(UserInfo.StaffNo))
            {
                JScript.AlertAndRedirect("请先登录查看！", "LoginNew.aspx");
                return;
            }
            StaffNo.Value = UserInfo.StaffNo;
            right = UserInfo.UserType;
        }
    }
    [WebMethod(EnableSession = true)]
    public static string MyConstructionSite_delID(string id)
    {
        AccessDB mydb = new AccessDB();
        SqlParameter[] Param ={ new SqlParameter("@staffNo", SqlDbType.Int),new SqlParameter("@id", SqlDbType.VarChar, 500) };
        // The staff number comes from the session, not from the caller, and the procedure matches
        // the id against it.
        Param[0].Value = UserInfo.StaffNo;
        Param[1].Value = id;
        try
        {
            // The procedure deletes the site and returns its project path; no row when the id is
            // not this account's site.
            DataSet ds = mydb.GetDataSet("DeleteConstructionSite", Param);
            if (ds.Tables[0].Rows.Count == 0)
            {
                return "账户与素材编号不匹配!";
            }
            // Only the first row is read.
            string path = ds.Tables[0].Rows[0]["ProjectPath"].ToStr();
            // An empty path means nothing is stored for the site, so success "1" is returned at
            // once.
            if (path == "")
            {
                return "1";
            }
            if (OssHelper.Enabled)
            {
                OssHelper.DeleteOssPrefix(path);
            }
            else
            {
                // A physical folder that does not exist still counts as success.
                path = OssHelper.MapPath(path);
                if (Directory.Exists(path))
                {
                    SetReadOnly(path);
                    Directory.Delete(path, true);
                }
            }
            return "1";
        }
        catch (Exception ex)
        {
            // A procedure error whose message is exactly "0" becomes the mismatch reply; any other
            // error goes to the caller.
            if (ex.Message == "0")
                return "账户与素材编号不匹配!";
            throw ex;
        }

    }
    [WebMethod(EnableSession = true)]
    public static string MyConstructionSite_delIDs(string ids)
    {
        AccessDB mydb = new AccessDB();
        SqlParameter[] Param ={ new SqlParameter("@staffNo", SqlDbType.Int),new SqlParameter("@id", SqlDbType.VarChar, 500) };
        Param[0].Value = UserInfo.StaffNo;
        // The whole ids text goes unsplit into the 500-character @id parameter.
        Param[1].Value = ids;
        try
        {
            DataSet ds = mydb.GetDataSet("DeleteConstructionSite", Param);
            string path = "";
            // Each row is one deleted site; rows with an empty path are skipped but still counted.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                path = dr["ProjectPath"].ToStr();
                if (path != "")
                {
                    if (OssHelper.Enabled)
                    {
                        OssHelper.DeleteOssPrefix(path);
                    }
                    else
                    {
                        path = System.Web.HttpContext.Current.Server.MapPath(path);
                        if (Directory.Exists(path))
                        {
                            SetReadOnly(path);
                            Directory.Delete(path, true);
                        }
                    }
                }
            }
            // Returns the row count as text, e.g. three deleted sites give "3".
            return ds.Tables[0].Rows.Count.ToStr();
        }
        catch (Exception ex)
        {
            // An error with message "0" gives the same reply "0" as when no rows come back.
            if (ex.Message == "0")
                return "0";
            throw ex;
        }

    }

    /// <summary>
    /// Visits every file and subfolder under dirPath before the recursive Directory.Delete that
    /// follows each call.
    /// </summary>
    private static void SetReadOnly(string dirPath)
    {
        string[] files = Directory.GetFiles(dirPath, "*.*", SearchOption.AllDirectories);
        string[] dirs = Directory.GetDirectories(dirPath, "*.*", SearchOption.AllDirectories);
        foreach (string dir in dirs)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(dir);
            dirInfo.Attributes = FileAttributes.Normal & FileAttributes.Directory;
        }
        foreach (string file in files)
        {
            // Normal replaces all of the file's attributes, clearing read-only.
            File.SetAttributes(file, FileAttributes.Normal);
        }
    }
}
