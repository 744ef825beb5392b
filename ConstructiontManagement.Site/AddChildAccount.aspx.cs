/*
 * Lets a logged-in staff member create a child account: the first load checks login and records
 * the staff number, and the AddAccount web method saves the new record as XML.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Web.Script.Serialization;

using Utility;

public partial class AddChildAccount : System.Web.UI.Page
{
    public string staffNo = "";


    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip the login check and leave staffNo empty.
        if (IsPostBack)
        { return; }


        if (string.IsNullOrEmpty(Utility.UserInfo.StaffNo))
        {
            Utility.JScript.AlertAndRedirect("请重新登陆", "LoginNew.aspx");
            return;
        }

        staffNo = Utility.UserInfo.StaffNo;




    }
 
    [WebMethod(EnableSession = true)]
    public static string AddAccount(string strUserName, string strPhone,string staffNo)
    {
        string Password =Bussiness.Public.Cookies.PassWordMd5("123456");//默认密码为123456

        // Each caller-supplied value is XML-escaped before being placed in an attribute. The
        // superior account comes from the staffNo argument rather than the session, and
        // SaveDataXML's result is returned unchanged.
        return Bussiness.Public.Public.SaveDataXML("<root><basstaff Password='" + Password + "' SuperiorAccount='" + System.Security.SecurityElement.Escape(staffNo) + "' MobileTel='" + System.Security.SecurityElement.Escape(strPhone) + "' StaffName='" + System.Security.SecurityElement.Escape(strUserName) + "' UserType='2' Flag='1' ></basstaff></root>", "childBasstaffAddNew");
     
        
    }
}
