/*
 * A page that requires a logged-in staff member and offers two session-aware web methods that
 * delete material records through the DeleteSGBD stored procedure. Page_Load copies the session
 * staff number into a hidden field for client script. Both web methods send that same staff number
 * plus the id text. Each image path returned is then removed, either from object storage when
 * OssHelper manages the key, or from the site's disk.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bussiness.Public;
using System.Data;
using System.Data.SqlClient;
using Utility;
using System.IO;
using System.Web.Services;

public class ConsForm_SGBDList : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlInputHidden StaffNo;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Without a session staff number the user is redirected to the login page and the hidden
        // field is left unset.
        if (string.IsNullOrEmpty(UserInfo.StaffNo))
        {
            Utility.JScript.AlertAndRedirect("请先登录查看！", "../LoginNew.aspx");
            return;
        }
        StaffNo.Value = UserInfo.StaffNo;
    }

    /// <summary>
    /// 删除静态编辑器素材表ID
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static string SGBD_delID(string id)
    {
        var AD = new AccessDB();
        // @staffNo is typed Int, so the session staff number must convert to an integer; @id
        // carries up to 500 characters.
        SqlParameter[] paras = { new SqlParameter("@staffNo", SqlDbType.Int), new SqlParameter("@id", SqlDbType.VarChar, 500) };
        paras[0].Value = UserInfo.StaffNo;
        paras[1].Value = id;
        try
        {
            var reader = AD.GetDataSet("DeleteSGBD", paras);
            // The second table has the order deleted; none when it is not this account's.
            if (reader.Tables[1].Rows.Count == 0)
            {
                return "账户与素材编号不匹配!";
            }
            var imgPath = "";
            if (reader.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in reader.Tables[0].Rows)
                {
                    imgPath = row["imgPath"].ToStr();
                    // Keys that OssHelper recognises are deleted remotely while OSS is enabled;
                    // any other path is treated as relative to the site root.
                    if (OssHelper.Enabled && OssHelper.IsManagedKey(imgPath))
                    {
                        OssHelper.DeleteObject(imgPath);
                    }
                    else
                    {
                        imgPath = HttpContext.Current.Server.MapPath("~/" + imgPath);
                        if (File.Exists(imgPath))
                        {
                            // Resetting the attributes first lets Delete succeed on a read-only
                            // file.
                            File.SetAttributes(imgPath, FileAttributes.Normal);
                            System.IO.File.Delete(imgPath);
                        }
                    }
                }
            }
            return "1";
        }
        catch (Exception e)
        {
            // An exception whose message is exactly "0" is read as an account mismatch; any other
            // error is rethrown to the caller.
            if (e.Message == "0")
            {
                return "账户与素材编号不匹配!";
            }
            else throw e;
        }
    }

    /// <summary>
    /// 删除静态编辑器素材表多个个ID
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static string SGBD_delIDs(string ids)
    {
        var AD = new AccessDB();
        SqlParameter[] paras = { new SqlParameter("@staffNo", SqlDbType.Int), new SqlParameter("@id", SqlDbType.VarChar, 500) };
        paras[0].Value = UserInfo.StaffNo;
        paras[1].Value = ids;
        try
        {
            // Unlike SGBD_delID, this method returns no mismatch message; an empty second table
            // just yields "0".
            var reader = AD.GetDataSet("DeleteSGBD", paras);
            var imgPath = "";
            if (reader.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in reader.Tables[0].Rows)
                {
                    imgPath = row["imgPath"].ToStr();
                    if (OssHelper.Enabled && OssHelper.IsManagedKey(imgPath))
                    {
                        OssHelper.DeleteObject(imgPath);
                    }
                    else
                    {
                        imgPath = HttpContext.Current.Server.MapPath("~/" + imgPath);
                        if (File.Exists(imgPath))
                        {
                            File.SetAttributes(imgPath, FileAttributes.Normal);
                            System.IO.File.Delete(imgPath);
                        }
                    }
                }
            }
            // The reply is the row count of the second table as text, so three rows give "3".
            return reader.Tables[1].Rows.Count.ToStr();
        }
        catch (Exception e)
        {
            // Here the "0" error maps to a count of "0" rather than to a message.
            if (e.Message == "0")
            {
                return "0";
            }
            else throw e;
        }
    }
}
