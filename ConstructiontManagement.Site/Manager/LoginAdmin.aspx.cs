/*
 * Admin login page whose only server work is a session-enabled page method called from script: it
 * looks up a staff row by mobile number, hashed password and userType 3, records the match in
 * UserInfo, and returns a status string.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Data.SqlClient;
using SqlConnection = Stubs.SqlClient.SqlConnection;
using SqlCommand = Stubs.SqlClient.SqlCommand;
using SqlDataAdapter = Stubs.SqlClient.SqlDataAdapter;
using Utility;
using System.Data;
using System.Web.Services;

public partial class Maneger_LoginAdmin : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// EnableSession lets this static method reach session state while it runs.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static string checkPwd(string telephone, string pwd)
    {
        SqlConnection conn = null;
        try
        {
            conn = new SqlConnection(ConfigurationManager.ConnectionStrings["BusinessDb"].ToString());
            SqlCommand cmd = new SqlCommand("select * from basstaff where MobileTel=@telephone and Password=@pwd and userType=3", conn) { Parameters = { { "@telephone", SqlDbType.VarChar }, { "@pwd", SqlDbType.VarChar } } };
            cmd.Parameters["@telephone"].Value = telephone;

            // The password is hashed with PassWordMd5 before comparing, so a match needs the
            // Password column to hold that hashed form.
            cmd.Parameters["@pwd"].Value = Bussiness.Public.Cookies.PassWordMd5(pwd);
            SqlDataAdapter sda = new SqlDataAdapter(cmd);
            DataSet ds = new DataSet();
            sda.Fill(ds);
            // Exactly one row is success; zero or duplicate matches are not.
            if (ds.Tables[0].Rows.Count == 1)
            {
                UserInfo.StaffNo_BS = ds.Tables[0].Rows[0]["staffno"].ToString();
                // StaffName_BS receives the mobile number, not a name column.
                UserInfo.StaffName_BS = ds.Tables[0].Rows[0]["MobileTel"].ToString();
                return "1";
            }
            else
            {
                // Returns the row count, e.g. "0" for no match or "2" for duplicates.
                return ds.Tables[0].Rows.Count.ToString();
            }
        }
        catch (Exception ex)
        {
            // Any other text is an error message, so callers treat everything except "1" as
            // failure.
            return ex.Message;
        }
        finally
        {
            conn.Dispose();
            conn.Close();
        }
    }
}
