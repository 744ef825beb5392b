/*
 * Edits one sub-account through a Web Forms page and a page web method. On first load, Page_Load
 * checks the session staff number and the requested ID, then calls LoginBang. LoginBang fills the
 * form and the user-type list from one stored-procedure call. Client script later sends the edited
 * fields to the static EditAccount method, which builds a single-element XML document and passes
 * it to a save procedure.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;
using Utility;
using System.Web.Services;

public partial class Maneger_UpdateAccount : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// 编辑子账号
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip reloading so that values the user typed are not overwritten with the
        // stored ones.
        if (IsPostBack)
            return;
        // An empty staff number in the session means no login, so the page alerts and sends the
        // user to the login page instead of querying.
        if (string.IsNullOrEmpty(Utility.UserInfo.StaffNo_BS))
        {
            JScript.AlertAndRedirect("请重新登陆", "LoginAdmin.aspx");
            return;
        }

        // Without an ID there is nothing to load, so the user is sent back one history step.
        if (string.IsNullOrEmpty(Request["ID"]))
        {
            JScript.Alert("未能获取子账号ID");
            JScript.GoHistory(-1);
            return;
        }
        this.LoginBang(Request["ID"].ToString());
    }

    /// <summary>
    /// 获取子账号信息
    /// </summary>
    public void LoginBang(string ID)
    {
        Bussiness.Public.AccessDB aa = new Bussiness.Public.AccessDB();
        SqlParameter[] param = new SqlParameter[] 
        {
            new SqlParameter("@staffNo",SqlDbType.Int),
            new SqlParameter("@chrStaffNo",SqlDbType.Int)
        };
        param[0].Value = Utility.UserInfo.StaffNo_BS;
        param[1].Value = ID;

        try
        {

            // Table 0 must hold the account row and table 1 the user-type options; an empty table
            // 0 makes Rows[0] throw, which lands in the catch below.
            DataSet ds = aa.GetDataSet("loginBandDate_adminEditAcoount", param);
            userType.DataSource = ds.Tables[1];
            userType.DataTextField = "typeName";
            userType.DataValueField = "userType";
            // Binding runs before userType.Value is assigned, so the stored type can match one of
            // the bound options.
            DataBind();

            userNo.Value = ds.Tables[0].Rows[0]["staffNo"].ToStr();
            Name.Value = ds.Tables[0].Rows[0]["staffName"].ToStr();
            Phone.Value = ds.Tables[0].Rows[0]["MobileTel"].ToStr();
            userType.Value = ds.Tables[0].Rows[0]["userType"].ToStr();
            // Removes a midnight time suffix and turns slashes into hyphens; a time other than
            // 0:00:00 stays in the string.
            beginDate.Value = ds.Tables[0].Rows[0]["VIPStartTime"].ToStr().Replace(" 0:00:00", "").Replace("/", "-");
            endDate.Value = ds.Tables[0].Rows[0]["VIPEndTime"].ToStr().Replace(" 0:00:00", "").Replace("/", "-");
            fAccount.Value = ds.Tables[0].Rows[0]["SuperiorAccount"].ToStr();


        }
        catch (Exception)
        {
            // Every exception in the load, whatever its cause, is reported as missing edit
            // permission.
            JScript.Alert("无编辑权限!");
            JScript.GoHistory(-1);
        }


    }

    /// <summary>
    /// 编辑指定子账号信息
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static string EditAccount(string staffNo, string staffName, string userType, string telephone, string beginDate, string endDate, string SuperiorAccount)
    {
        string strXml = "";

        // Without a logged-in staff number nothing is saved and the caller gets an empty string.
        if (string.IsNullOrEmpty(Utility.UserInfo.StaffNo_BS))
            return "";

        // Escape turns <, >, &, quotes and apostrophes into entities, so a value cannot end the
        // single-quoted attribute it is placed in.
        staffNo = System.Security.SecurityElement.Escape(staffNo);
        staffName = System.Security.SecurityElement.Escape(staffName);
        userType = System.Security.SecurityElement.Escape(userType);
        telephone = System.Security.SecurityElement.Escape(telephone);
        beginDate = System.Security.SecurityElement.Escape(beginDate);
        endDate = System.Security.SecurityElement.Escape(endDate);
        SuperiorAccount = System.Security.SecurityElement.Escape(SuperiorAccount);

        // The dates are tested as a pair, so if only one is empty both date attributes are still
        // written, one of them empty.
        if (beginDate == "" && endDate == "" && SuperiorAccount == "")
        {
            strXml = "<root><basstaff StaffNo='" + staffNo + "' StaffName='" + staffName + "' MobileTel='" + telephone + "'  UserType='" + userType + "' Flag='0' ></basstaff></root>";
        }
        else if (beginDate == "" && endDate == "")
        {
            strXml = "<root><basstaff StaffNo='" + staffNo + "' StaffName='" + staffName + "' MobileTel='" + telephone + "'  UserType='" + userType + "' Flag='0'  SuperiorAccount='" + SuperiorAccount + "'></basstaff></root>";
        }
        else if (SuperiorAccount == "")
        {
            strXml = "<root><basstaff StaffNo='" + staffNo + "' StaffName='" + staffName + "' MobileTel='" + telephone + "'  UserType='" + userType + "' Flag='0' VIPStartTime='" + beginDate + "' VIPEndTime='" + endDate + "' ></basstaff></root>";
        }
        else
        {
            strXml = "<root><basstaff StaffNo='" + staffNo + "' StaffName='" + staffName + "' MobileTel='" + telephone + "'  UserType='" + userType + "' Flag='0' VIPStartTime='" + beginDate + "' VIPEndTime='" + endDate + "' SuperiorAccount='" + SuperiorAccount + "'></basstaff></root>";
        }

        // The caller receives whatever the save helper returns for this XML and procedure name.
        return Bussiness.Public.Public.SaveDataXML(strXml, "childBasstaffAddNew");
    }

}
