/*
 * Lets the signed-in account edit the name and mobile number of one of its child accounts. On
 * first load, the page checks the session and the ID in the query, then loads the staff row only
 * if it belongs to the signed-in account as its superior. It then fills the two inputs from that
 * row. The static web method repeats the same ownership check before it saves an XML update.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Web.Services;
using Utility;
using Bussiness.Public;

public class UpdateChildAccount : System.Web.UI.Page
{
    protected System.Web.UI.HtmlControls.HtmlInputText Name;
    protected System.Web.UI.HtmlControls.HtmlInputText Phone;
    protected System.Web.UI.HtmlControls.HtmlInputText YzmI;
    protected System.Web.UI.HtmlControls.HtmlInputText Dxm;
    public string staffNo;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request fills the inputs, so a postback keeps the values the user has
        // edited.
        if (IsPostBack) return;
        if (string.IsNullOrEmpty(UserInfo.StaffNo))
        {
            JScript.AlertAndRedirect("请重新登陆","LoginNew.aspx");
            return;
        }

        if (string.IsNullOrEmpty(Request["ID"]))
        {
            JScript.AlertAndRedirect("未能获取子账号ID", "AccountSettingV.aspx");
            return;
        }        

        LoginBang(Request["ID"].ToStr());
        staffNo = Request["ID"].ToStr();

    }
    /// <summary>
    /// 绑定
    /// </summary>
    public void LoginBang(string ID)
    {
        long staffId;
        // A non-numeric ID redirects here, so only a parsed number reaches the SQL text built in
        // ChildAccount.
        if (!long.TryParse(ID, out staffId))
        {
            JScript.AlertAndRedirect("未获取子账号信息", "AccountSettingV.aspx");
            return;
        }
        DataSet ds1 = ChildAccount(staffId);
        // An empty result means the ID is not a child of the signed-in account, or no such staff
        // row exists.
        if (ds1.Tables[0].Rows.Count == 0)
        {
            JScript.AlertAndRedirect("未获取子账号信息", "AccountSettingV.aspx"); 
            return;
        }
        Name.Value = ds1.Tables[0].Rows[0]["StaffName"].ToStr();         
        Phone.Value = ds1.Tables[0].Rows[0]["MobileTel"].ToStr();

    }

    /// <summary>
    /// The account staffId, when it is a child account of the signed-in account; no row otherwise.
    /// </summary>
    private static DataSet ChildAccount(long staffId)
    {
        return Bussiness.Public.Public.GetSQLDataSet("select * from basStaff  where StaffNo=" + staffId + " and SuperiorAccount=" + UserInfo.StaffNo);
    }

    /// <summary>
    /// 修改
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static string UpdateAcoount(String strUserName, String strPhone, string staffNo)
    {      
        long staffId;
        // Web method calls bypass Page_Load, so the session and ownership checks are repeated
        // here. An input such as "abc", or another account's ID, returns the message and nothing
        // is saved.
        if (string.IsNullOrEmpty(UserInfo.StaffNo) || !long.TryParse(staffNo, out staffId)
            || ChildAccount(staffId).Tables[0].Rows.Count == 0)
        {
            return "未获取子账号信息";
        }
        // Replaces the raw argument with its parsed form, so "007" is saved as "7".
        staffNo = staffId.ToString();
        // Escape turns quotes, ampersands and angle brackets into XML entities, so the submitted
        // values cannot end the attribute early.
        return Bussiness.Public.Public.SaveDataXML("<root><basstaff  MobileTel='" + System.Security.SecurityElement.Escape(strPhone) + "' StaffName='" + System.Security.SecurityElement.Escape(strUserName) + "' Flag='2' StaffNo='" + System.Security.SecurityElement.Escape(staffNo) + "' ></basstaff></root>", "childBasstaffAddNew");
    }

}
