/*
 * Lets a logged-in admin create a child account. The first GET checks the session staff number,
 * sends the user to LoginAdmin.aspx if it is empty, and otherwise fills the userType list with the
 * types returned for that staff number. AddAccount is a page web method that reads the same
 * session value, escapes its text inputs, and builds a one-record XML document. That XML goes to
 * SaveDataXML under "childBasstaffAddNew", and its string result is returned to the caller.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Utility;
using Bussiness.Public;
using System.Data;
using System.Data.SqlClient;
using System.Security;
using System.Web.Services;

public partial class Manager_AddAccount : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip loading, so the list is bound only on the first request.
        if (IsPostBack)
        {
            //不是第一次进入，则什么都不做
            return;
        }

        if (string.IsNullOrEmpty(UserInfo.StaffNo_BS))
        {
            JScript.AlertAndRedirect("请重新登陆", "LoginAdmin.aspx");
            return;
        }
        LoginBang();
    }

    /// <summary>
    /// 登陆加载权限
    /// </summary>
    public void LoginBang()
    {
        AccessDB accessDB = new AccessDB();
        SqlParameter[] staffNo = { new SqlParameter("@staffNo", SqlDbType.Int) };
        staffNo[0].Value = UserInfo.StaffNo_BS;
        try
        {
            System.Data.DataSet dserta = accessDB.GetDataSet("UserTypeALl_Admin", staffNo);
            if (dserta == null)
            {
                JScript.AlertAndRedirect("无权限!", "LoginAdmin.aspx");
                return;
            }
            //加载权限
            userType.DataSource = dserta.Tables[0];
            userType.DataTextField = "typeName";
            userType.DataValueField = "userType";
            // Binds the whole page, which applies the data source set on userType.
            this.DataBind();
        }
        catch (Exception ex)
        {
            // Any failure, including a missing table, shows the exception text and goes back to
            // login.
            JScript.AlertAndRedirect(ex.Message, "LoginAdmin.aspx");
        }
    }


    /// <summary>
    /// 新增账户
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static string AddAccount(string staffName, string  strPassword, string userType, string telephone, string beginDate, string endDate,string SuperiorAccount)
    {
        // Without a session staff number the method returns an empty string and saves nothing.
        if (string.IsNullOrEmpty(UserInfo.StaffNo_BS))
            return string.Empty;

        string strPassword2 = Bussiness.Public.Cookies.PassWordMd5(strPassword);
        // SecurityElement.Escape turns characters such as < and ' into XML entities, so they
        // cannot end the quoted attributes below.
        staffName = SecurityElement.Escape(staffName);
        telephone = SecurityElement.Escape(telephone);
        userType = SecurityElement.Escape(userType);
        beginDate = SecurityElement.Escape(beginDate);
        endDate = SecurityElement.Escape(endDate);
        SuperiorAccount = SecurityElement.Escape(SuperiorAccount);
        string strXML = "";
        // Optional attributes depend on which inputs are empty. For example, beginDate set,
        // endDate "" and SuperiorAccount "" fall to the third branch, which writes VIPStartTime
        // with the date and an empty VIPEndTime=''.
        if (beginDate == "" && endDate == "" && SuperiorAccount == "")
        {

            strXML = "<root><basstaff Password='" + strPassword2 + "' StaffName='" + staffName + "' MobileTel='" + telephone + "'  UserType='" + userType + "' Flag='1'  ></basstaff></root>";
        }
        else if (beginDate == "" && endDate == "")
        {

            strXML = "<root><basstaff Password='" + strPassword2 + "' StaffName='" + staffName + "' MobileTel='" + telephone + "'  UserType='" + userType + "' Flag='1' SuperiorAccount='" + SuperiorAccount + "'></basstaff></root>";
        }
        else if (SuperiorAccount == "")
        {
            strXML = "<root><basstaff Password='" + strPassword2 + "' StaffName='" + staffName + "' MobileTel='" + telephone + "'  UserType='" + userType + "' Flag='1' VIPStartTime='" + beginDate + "' VIPEndTime='" + endDate + "' ></basstaff></root>";
        }
        else
        {
            strXML = "<root><basstaff Password='" + strPassword2 + "' StaffName='" + staffName + "' MobileTel='" + telephone + "'  UserType='" + userType + "' Flag='1' VIPStartTime='" + beginDate + "' VIPEndTime='" + endDate + "' SuperiorAccount='" + SuperiorAccount + "'></basstaff></root>";
        }

        return Bussiness.Public.Public.SaveDataXML(strXML, "childBasstaffAddNew");

    }

}
