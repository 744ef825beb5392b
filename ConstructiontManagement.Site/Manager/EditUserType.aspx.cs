/*
 * Backs an admin page that edits one user type. On the first GET it checks the logged-in staff
 * number and the ID query value, then LoginBang reads that type's row and fills the text inputs
 * and radio pairs. Saving is done by the static page method EditUserType, which builds one XML
 * element from the posted values and passes it to Public.SaveDataXML with "userTypeAdd_admin".
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using Bussiness.Public;
using Utility;
using System.Data.SqlClient;

public class Manager_EditUserType : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    #region 帐号

    protected System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    /// <summary>
    /// Receives the row's userType column, so the ID of the type being edited goes back to the
    /// client with the form.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlInputText userNo;

    protected System.Web.UI.HtmlControls.HtmlInputText typeName;

    protected System.Web.UI.HtmlControls.HtmlInputText projectlimit;

    protected System.Web.UI.HtmlControls.HtmlInputText childlimit;

    /// <summary>
    /// The radios work as three 0/1 pairs: radio1/radio2 for ifDownload, radio3/radio4 for
    /// ifTransfer, radio5/radio6 for ifChildAccount.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlInputRadioButton radio1;

    protected System.Web.UI.HtmlControls.HtmlInputRadioButton radio2;

    protected System.Web.UI.HtmlControls.HtmlInputRadioButton radio3;

    protected System.Web.UI.HtmlControls.HtmlInputRadioButton radio4;

    protected System.Web.UI.HtmlControls.HtmlInputRadioButton radio5;

    protected System.Web.UI.HtmlControls.HtmlInputRadioButton radio6;

    protected System.Web.UI.HtmlControls.HtmlForm form1;

    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip loading, so values the user has changed are not overwritten from the
        // database.
        if (IsPostBack)
        {
            return;
        }
        if (string.IsNullOrEmpty(Utility.UserInfo.StaffNo_BS))
        {
            JScript.AlertAndRedirect("请重新登陆", "LoginAdmin.aspx");
            return;
        }
        // Without an ID there is nothing to load, so the user is alerted and sent back one page in
        // history.
        if (string.IsNullOrEmpty(Request["ID"]))
        {
            JScript.Alert("未能获取子账号ID");
            JScript.GoHistory(-1);
            return;
        }

        LoginBang(Request["ID"]);
    }

    public void LoginBang(string ID)
    {
        AccessDB condb = new AccessDB();
        // Both parameters are typed Int even though their values are strings (StaffNo_BS and the
        // query ID).
        SqlParameter[] parms = new SqlParameter[] {
                new SqlParameter("@staffNo",System.Data.SqlDbType.Int),
                new SqlParameter("@userType",System.Data.SqlDbType.Int)
                                               };
        parms[0].Value = UserInfo.StaffNo_BS;
        parms[1].Value = ID;
        try
        {
            // Only row 0 of table 0 is read. If there is no row, Rows[0] throws and the catch
            // below shows the no-permission alert.
            DataSet ds = condb.GetDataSet("loginBandDate_adminEditUserType", parms);

            userNo.Value = ds.Tables[0].Rows[0]["userType"].ToStr();
            typeName.Value = ds.Tables[0].Rows[0]["typeName"].ToStr();
            projectlimit.Value = ds.Tables[0].Rows[0]["projectlimit"].ToStr();
            childlimit.Value = ds.Tables[0].Rows[0]["childlimit"].ToStr();
            // A value other than "0" or "1" leaves both radios of the pair unchecked. ifTransfer
            // and ifChildAccount are handled the same way.
            if (ds.Tables[0].Rows[0]["ifDownload"].ToStr() == "0")
            {
                radio1.Checked = true;
            }
            else if (ds.Tables[0].Rows[0]["ifDownload"].ToStr() == "1")
            {
                radio2.Checked = true;
            }
            if (ds.Tables[0].Rows[0]["ifTransfer"].ToStr() == "0")
            {
                radio3.Checked = true;
            }
            else if (ds.Tables[0].Rows[0]["ifTransfer"].ToStr() == "1")
            {
                radio4.Checked = true;
            }
            if (ds.Tables[0].Rows[0]["ifChildAccount"].ToStr() == "0")
            {
                radio5.Checked = true;
            }
            else if (ds.Tables[0].Rows[0]["ifChildAccount"].ToStr() == "1")
            {
                radio6.Checked = true;
            }
        }
        catch (Exception)
        {
            JScript.Alert("无编辑权限!");
            JScript.GoHistory(-1);
        }
    }

    /// <summary>
    /// EnableSession lets this static call read the session-based staff number.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static string EditUserType(string userType, string typeName, string projectlimit, string childlimit, string ifDownload, string ifTransfer, string ifChildAccount)
    {
        // An empty string is returned instead of saving when no staff number is present.
        if (string.IsNullOrEmpty(UserInfo.StaffNo_BS))
            return string.Empty;

        // Each value goes through SecurityElement.Escape so quotes, ampersands and angle brackets
        // cannot break the single-quoted attributes. Flag is always '2' here.
        return Public.SaveDataXML("<root><basUserType userType='" + System.Security.SecurityElement.Escape(userType) + "' typeName='" + System.Security.SecurityElement.Escape(typeName) + "' projectlimit='" + System.Security.SecurityElement.Escape(projectlimit) + "' childlimit='" + System.Security.SecurityElement.Escape(childlimit) + "' Flag='2' ifDownload='" + System.Security.SecurityElement.Escape(ifDownload) + "' ifTransfer='" + System.Security.SecurityElement.Escape(ifTransfer) + "' ifChildAccount='" + System.Security.SecurityElement.Escape(ifChildAccount) + "'></basUserType></root>", "userTypeAdd_admin");
    }
}
