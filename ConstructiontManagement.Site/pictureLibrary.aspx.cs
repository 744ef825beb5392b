/*
 * Lists the current staff member's source library items in a repeater and offers a page method
 * that deletes one item together with its stored file. On first load the page needs a staff
 * number, sending the user to the login page if there is none, and then getPictureLibrary reads
 * that staff member's rows, rewrites each path through OssHelper.ResolveUrl and binds them.
 * Source_delID runs a stored procedure that returns the deleted item's path, then removes the file
 * from object storage or from local disk.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using SqlConnection = Stubs.SqlClient.SqlConnection;
using SqlCommand = Stubs.SqlClient.SqlCommand;
using SqlDataAdapter = Stubs.SqlClient.SqlDataAdapter;
using System.IO;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

public class pictureLibrary : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected global::System.Web.UI.WebControls.Repeater repeater1;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected new global::System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return ((global::System.Web.HttpApplication)(this.Context.ApplicationInstance));
        }
    }

    /// <summary>
    /// Only the initial request checks login and binds, so postbacks neither check the staff number
    /// again nor rebind.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (String.IsNullOrEmpty(Utility.UserInfo.StaffNo))
            {
                Utility.JScript.AlertAndRedirect("请先登陆!", "LoginNew.aspx");
                // Returning here keeps the query from running with an empty staff number.
                return;
            }
            getPictureLibrary();
        }
    }

    /// <summary>
    /// EnableSession gives this static page method session state during the client call.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static string Source_delID(string id)
    {
        Database db = DatabaseFactory.CreateDatabase("BusinessDb");
        System.Data.Common.DbCommand cmd = db.GetStoredProcCommand("deleteSourceByID");

        db.AddInParameter(cmd, "staffNo", DbType.String, Utility.UserInfo.StaffNo);
        db.AddInParameter(cmd, "id", DbType.String, id);
        // The procedure hands back the removed item's stored path in chrReturn, up to 100
        // characters.
        db.AddOutParameter(cmd, "chrReturn", DbType.String, 100);

        try
        {
            db.ExecuteNonQuery(cmd);
            var url = db.GetParameterValue(cmd, "chrReturn").ToString();
            // Backslashes become forward slashes, so "upload\a.jpg" becomes "upload/a.jpg" before
            // the key check and path mapping.
            url = url.Replace('\\', '/');
            // Paths recognised as managed keys are deleted from object storage, and any other path
            // is mapped to a local file.
            if (Utility.OssHelper.Enabled && Utility.OssHelper.IsManagedKey(url))
            {
                Utility.OssHelper.DeleteObject(url);
            }
            else
            {
                string fullPath = Utility.OssHelper.MapPath(url);
                if (System.IO.File.Exists(fullPath))
                {
                    // Attributes such as read-only are cleared first so that the delete can go
                    // through.
                    System.IO.File.SetAttributes(fullPath, FileAttributes.Normal);
                    System.IO.File.Delete(fullPath);
                }
            }

            // The client script treats "1" as success.
            return "1";
        }
        catch (Exception ex)
        {
            // A message of exactly "0" from the procedure means the id doesn't belong to this
            // staff member and comes back as a text reply, while every other error is rethrown.
            if (ex.Message == "0")
            {
                return "账户与素材编号不匹配!";
            }

            throw ex;
        }
    }

    public void getPictureLibrary()
    {
        SqlConnection conn = null;
        try
        {
            conn = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["BusinessDb"].ToString());
            // Rows with sourceType 1 show a fixed sound icon in place of their own path, and the
            // alias sourcepath is the column the loop below rewrites.
            var cmd = new SqlCommand(" select case when sourceType=1 then 'images/sounds.png' else  sourcePath end sourcepath ,sourceName,sourceID  from sourceLibrary where staffNo=@staffno", conn)
            {
                Parameters =
                { 
                    {"@staffno",SqlDbType.Int}              
                }
            };
            cmd.Parameters["@staffno"].Value = Utility.UserInfo.StaffNo; 
            SqlDataAdapter adapter = new SqlDataAdapter(cmd);
            DataSet ds = new DataSet();
            adapter.Fill(ds);
            foreach (DataRow rowv in ds.Tables[0].Rows)
            {
                // Every path, the icon path included, goes through ResolveUrl before binding.
                rowv["sourcepath"] = Utility.OssHelper.ResolveUrl(rowv["sourcepath"].ToString());
            }
            repeater1.DataSource = ds;
            repeater1.DataBind();
        }
        catch (Exception ex)
        {
            throw ex;
        }
        finally
        {
            conn.Dispose();
            conn.Close();
        }
    }
 
}
