/*
 * Code-behind for an account settings page. On first load, Page_Load takes the current user's
 * staff number from UserInfo, or alerts and redirects to the login page when there is none. The
 * client calls static page methods, each with session enabled and each reading the current user
 * from UserInfo.StaffNo. LoginBand reads account details through a stored procedure and returns an
 * HTML fragment, wrapped in a JSON string, that depends on the kind of account. ChildAccountList
 * and DelAccount read and remove child accounts. The three Update methods send small XML documents
 * to Public.SaveDataXML.
 */
using System;
using Bussiness.Public;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Web.Services;
using Utility;

/// <summary>
/// Implementing IRequiresSessionState makes session state available to the page during its request.
/// </summary>
public class AccountSettingV : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Set only on a first, non-postback load when UserInfo.StaffNo is non-empty; it stays null on
    /// postbacks and when no staff number exists.
    /// </summary>
    public string staffNo;

    /// <summary>
    /// Hides the base Profile with `new` and casts the context profile to DefaultProfile; the
    /// explicit cast throws if the context holds a non-null profile of another type.
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    /// <summary>
    /// Returns the HttpApplication of the current request's context.
    /// </summary>
    protected global::System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // The login check runs only on the initial request, so postbacks keep whatever state they
        // had without re-checking.
        if (!IsPostBack)
        {
            if (!string.IsNullOrEmpty(UserInfo.StaffNo))
            {
                staffNo = Utility.UserInfo.StaffNo;
            }
            else
            {
                // Passes a "please log in first" prompt and LoginNew.aspx as the target when no
                // staff number is present.
                Utility.JScript.AlertAndRedirect("请先登录!", "LoginNew.aspx");
            }

        }
    }

    /// <summary>
    /// Protected fields for HTML controls in the page markup; ASP.NET fills them by matching each
    /// field name to a control id, so a rename on one side alone leaves the field null.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlSelect department;
    protected System.Web.UI.HtmlControls.HtmlInputText oldPhone;
    protected System.Web.UI.HtmlControls.HtmlInputText YzmPH;
    protected System.Web.UI.HtmlControls.HtmlInputText Text2;
    protected System.Web.UI.HtmlControls.HtmlInputText newPhone;
    protected System.Web.UI.HtmlControls.HtmlInputPassword pwd1;
    protected System.Web.UI.HtmlControls.HtmlInputPassword pwd2;
    protected System.Web.UI.HtmlControls.HtmlInputText YzmPwd;
    protected System.Web.UI.HtmlControls.HtmlInputText Text5;
    
    protected System.Web.UI.HtmlControls.HtmlInputText Name;
    protected System.Web.UI.HtmlControls.HtmlInputText YzmName;
    protected System.Web.UI.HtmlControls.HtmlInputText Text3;
    /// <summary>
    /// Runs the SysGetAccountInfor procedure for the current staff number and uses row 0 of the
    /// first table, so an empty result makes the row access throw. ifChildAccount "1" picks the
    /// first layout. Otherwise UserType "0" or "2" picks the second or third layout. Any other
    /// combination leaves the html empty.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static string LoginBand()
    {
        string returnHtml = "";
        AccessDB access = new AccessDB();
        SqlParameter[] para_mid = new SqlParameter[] { new SqlParameter("@staffNo", SqlDbType.Int) };
        para_mid[0].Value = UserInfo.StaffNo;
        DataSet ds = access.GetDataSet("SysGetAccountInfor", para_mid);
        DataTable dt = ds.Tables[0];
        // Because ifChildAccount is tested first, a row with ifChildAccount "1" gets this layout
        // whatever its UserType is.
        if (dt.Rows[0]["ifChildAccount"].ToStr() == "1")
        {
            // An empty VIPEndTime shows as blank. Any other value is parsed as a date and
            // reformatted as yyyy-MM-dd, so a stored value with a time of day shows only its date
            // part.
            string date = dt.Rows[0]["VIPEndTime"].ToStr() == string.Empty? "": Convert.ToDateTime(dt.Rows[0]["VIPEndTime"].ToStr()).ToString("yyyy-MM-dd");
            // Attributes use single quotes because the fragment is later placed inside a
            // double-quoted JSON string. The runat='server' text is only part of the string sent
            // to the client and has no server effect. Rows show type name, end date, company type,
            // project limit, child account count and the total, online and offline project counts,
            // followed by a logout link.
            returnHtml = "<div class='layui-row' style='padding-top:25px;width:100%;margin:auto'>"
                + "<div class='layui-col-xs1'>&nbsp</div>"
                + "<div class='layui-col-xs3' ><span style = 'width: 30%;position:relative;top:25%' > 账号类型:</span></div>"
                + "<div class='layui-col-xs1'>&nbsp</div>"
                + "<div class='layui-col-xs7 '><span style = 'width: 30%;position:relative;top:25%;color:deepskyblue' id='userType' >" + dt.Rows[0]["typeName"].ToStr() + "</span></div>"
                + "</div>"
                + "<div class='layui-row' style='padding-top:25px;width:100%;margin:auto' >"
                + "<div class='layui-col-xs1'> &nbsp</div>"
                + "<div class='layui-col-xs3' ><span style = 'width: 30%;position:relative;top:25%' >到期时间</span></div>"

                + "<div class='layui-col-xs1'>&nbsp</div>"
                + "<div class='layui-col-xs7 '><span style = 'width: 30%;position:relative;top:25%;color:deepskyblue' id='VipEndDate' runat='server'>"
                + date
                + "</span></div>"
                + "</div>"
                + "<div class='layui-row' style='padding-top:25px;width:100%;margin:auto'>"
                + "<div class='layui-col-xs1'>&nbsp</div>"
                + "<div class='layui-col-xs3' ><span style = 'width: 30%;position:relative;top:25%' >公司类型:</span></div>"
                + "<div class='layui-col-xs1'> &nbsp</div>"
                + "<div class='layui-col-xs7 '><span style = 'width: 30%;position:relative;top:25%;color:deepskyblue' id='ComapanyType' runat='server'>" + dt.Rows[0]["companyType"].ToStr() + "</span></div>"
                + "</div>"
                + "<div class='layui-row' style='padding-top:25px;width:100%;margin:auto' >"
                + "<div class='layui-col-xs1' >&nbsp</div>"
                + "<div class='layui-col-xs3' ><span style = 'width: 30%;position:relative;top:25%' > 工地限制:</span></div>"
                + "<div class='layui-col-xs1'>&nbsp</div>"
                + "<div class='layui-col-xs7'><span style = 'width: 30%;position:relative;top:25%;color:deepskyblue' id='projectlimit' runat='server'>" + dt.Rows[0]["projectlimit"].ToStr() + "</span></div>"
                + "</div>"
                + "<div class='layui-row' style='padding-top:25px;width:100%;margin:auto'>"
                + "<div class='layui-col-xs1'> &nbsp</div>"
                + "<div class='layui-col-xs3' ><span style = 'width: 30%;position:relative;top:25%' >子账号数:</span></div>"
                + "<div class='layui-col-xs1'>&nbsp</div>"
                + "<div class='layui-col-xs7'><span style = 'width: 30%;position:relative;top:25%;color:deepskyblue' id='ChildAccount' runat='server'>" + dt.Rows[0]["childAccount"].ToStr() + "</span></div>"
                + "</div>"
                + "<div class='layui-row' style='padding-top:25px;width:100%;margin:auto'>"
                + "<div class='layui-col-xs1'> &nbsp</div>"
                + "<div class='layui-col-xs3' ><span style = 'width: 30%;position:relative;top:25%' >工地统计:</span></div>"
                + "<div class='layui-col-xs1'> &nbsp</div>"
                + "<div class='layui-col-xs2'><span style = 'width: 30%;position:relative;top:25%;color:deepskyblue' id='Total' runat='server'>总计" + dt.Rows[0]["totalProject"].ToStr() + "</span></div>"
                + "<div class='layui-col-xs2'><span style = 'width: 30%;position:relative;top:25%;color:deepskyblue' id='OnLine' runat='server'>线上" + dt.Rows[0]["OnLineProject"].ToStr() + "</span></div>"
                + "<div class='layui-col-xs3'><span style = 'width: 30%;position:relative;top:25%;color:deepskyblue' id='UnderLine' runat='server'>线下" + dt.Rows[0]["UnderLineProject"].ToStr() + "</span></div>"
                + "</div>"
                + "<div class='layui-row' style='padding-top:50px;width:90%;margin:auto;text-align:center'>"
                + "<a type = 'button'  class='layui-btn layui-btn-danger '  id='btn_Logout' href='LoginNew.aspx' >退出登录</a>"
                + "</div>";
        }
        else if (dt.Rows[0]["UserType"].ToStr() == "0")
        {
            // This branch builds a dropdown of account types and shows fixed values of 30 units
            // and 0 child accounts instead of database values, followed by a submit-application
            // button and a cancel-user button.
            returnHtml = "<div class='layui-row' style='padding-top:15px;width:90%;margin:auto'>"
                + "<div class='layui-col-xs1'>&nbsp</div>"
                + "<div class='layui-col-xs3' style='height:38px'><span style = 'width: 30%;position:relative;top:25%' > 账号类型:</span></div>"
                + "<div class='layui-col-xs1'>&nbsp</div>"
                + "<div class='layui-col-xs7 layui-form'><select id = 'userType' runat='server'>";
            
            // Reads the second result table; one option per row, with userType as the value and
            // typeName as the text. A result with only one table makes this indexer throw.
            foreach (DataRow row in ds.Tables[1].Rows)
            {
                returnHtml = returnHtml + "<option value=" + row["userType"] + ">" + row["typeName"] + "</option>";
            }
            returnHtml = returnHtml + "</select></div></div>"
                + "<div class='layui-row' style='padding-top:15px;width:90%;margin:auto' >"
                + "<div class='layui-col-xs1' >&nbsp</div>"
                + "<div class='layui-col-xs3' ><span style = 'width: 30%;position:relative;top:25%' > 房源限制:</span></div>"
                + "<div class='layui-col-xs1'>&nbsp</div>"
                + "<div class='layui-col-xs7'><span style = 'width: 30%;position:relative;top:25%;color:deepskyblue' >30套</span></div>"
                + "</div>"
                + "<div class='layui-row' style='padding-top:15px;width:90%;margin:auto'>"
                + "<div class='layui-col-xs1'>&nbsp</div>"
                + "<div class='layui-col-xs3' ><span style = 'width: 30%;position:relative;top:25%' >子账号数:</span></div>"
                + "<div class='layui-col-xs1'>&nbsp</div>"
                + "<div class='layui-col-xs7'><span style = 'width: 30%;position:relative;top:25%;color:deepskyblue' > 0个</span></div>"
                + "</div>"
                + "<div class='layui-row' style='padding-top:15px;width:90%;margin:auto'>"
                + "<div class='layui-col-xs6' style='text-align:right;padding-right:10px' ><input type = 'button' value='提交申请' class='layui-btn layui-btn-normal layui-btn-sm' id='Application'/></div>"
                + "<div class='layui-col-xs6' style='padding-left:10px' ><input type = 'button' value='注销用户' class='layui-btn layui-btn-sm layui-btn-danger'/></div>"
                + "</div>"
                + "<div class='layui-row' style='padding-top:15px;width:90%;margin:auto;text-align:center'>"
                + "<a type = 'button'  class='layui-btn layui-btn-danger '  id='btn_Logout' href='LoginNew.aspx' >退出登录</a></div>";
        }
        else if (dt.Rows[0]["UserType"].ToStr() == "2")
        {
            // Same date handling as the first branch, tested with IsNullOrEmpty. The layout
            // matches the first branch except that the type name gets a "(child user)" suffix and
            // there is no child-account count row.
            string date = string.IsNullOrEmpty(dt.Rows[0]["VIPEndTime"].ToStr()) ? "" : Convert.ToDateTime(dt.Rows[0]["VIPEndTime"].ToStr()).ToString("yyyy-MM-dd");
            returnHtml = "<div class='layui-row' style='padding-top:25px;width:100%;margin:auto'>"
                + "<div class='layui-col-xs1'>&nbsp</div>"
                + "<div class='layui-col-xs3' ><span style = 'width: 30%;position:relative;top:25%' > 账号类型:</span></div>"
                + "<div class='layui-col-xs1'>&nbsp</div>"
                + "<div class='layui-col-xs7 '><span style = 'width: 30%;position:relative;top:25%;color:deepskyblue' id='userType' >" + dt.Rows[0]["typeName"].ToStr() + "(子用户)</span></div>"
                + "</div>"
                + "<div class='layui-row' style='padding-top:25px;width:100%;margin:auto' >"
                + "<div class='layui-col-xs1'> &nbsp</div>"
                + "<div class='layui-col-xs3' ><span style = 'width: 30%;position:relative;top:25%' >到期时间</span></div>"

                + "<div class='layui-col-xs1'>&nbsp</div>"
                + "<div class='layui-col-xs7 '><span style = 'width: 30%;position:relative;top:25%;color:deepskyblue' id='VipEndDate' runat='server'>"
                + date
                + "</span></div>"
                + "</div>"
                + "<div class='layui-row' style='padding-top:25px;width:100%;margin:auto'>"
                + "<div class='layui-col-xs1'>&nbsp</div>"
                + "<div class='layui-col-xs3' ><span style = 'width: 30%;position:relative;top:25%' >公司类型:</span></div>"
                + "<div class='layui-col-xs1'> &nbsp</div>"
                + "<div class='layui-col-xs7 '><span style = 'width: 30%;position:relative;top:25%;color:deepskyblue' id='ComapanyType' runat='server'>" + dt.Rows[0]["companyType"].ToStr() + "</span></div>"
                + "</div>"
                + "<div class='layui-row' style='padding-top:25px;width:100%;margin:auto' >"
                + "<div class='layui-col-xs1' >&nbsp</div>"
                + "<div class='layui-col-xs3' ><span style = 'width: 30%;position:relative;top:25%' > 工地限制:</span></div>"
                + "<div class='layui-col-xs1'>&nbsp</div>"
                + "<div class='layui-col-xs7'><span style = 'width: 30%;position:relative;top:25%;color:deepskyblue' id='projectlimit' runat='server'>" + dt.Rows[0]["projectlimit"].ToStr() + "</span></div>"
                + "</div>"
                + "<div class='layui-row' style='padding-top:25px;width:100%;margin:auto'>"
                + "<div class='layui-col-xs1'> &nbsp</div>"
                + "<div class='layui-col-xs3' ><span style = 'width: 30%;position:relative;top:25%' >工地统计:</span></div>"
                + "<div class='layui-col-xs1'> &nbsp</div>"
                + "<div class='layui-col-xs2'><span style = 'width: 30%;position:relative;top:25%;color:deepskyblue' id='Total' runat='server'>总计" + dt.Rows[0]["totalProject"].ToStr() + "</span></div>"
                + "<div class='layui-col-xs2'><span style = 'width: 30%;position:relative;top:25%;color:deepskyblue' id='OnLine' runat='server'>线上" + dt.Rows[0]["OnLineProject"].ToStr() + "</span></div>"
                + "<div class='layui-col-xs3'><span style = 'width: 30%;position:relative;top:25%;color:deepskyblue' id='UnderLine' runat='server'>线下" + dt.Rows[0]["UnderLineProject"].ToStr() + "</span></div>"
                + "</div>"
                + "<div class='layui-row' style='padding-top:50px;width:90%;margin:auto;text-align:center'>"
                + "<a type = 'button'  class='layui-btn layui-btn-danger '  id='btn_Logout' href='LoginNew.aspx' >退出登录</a>"
                + "</div>";
        }
        // JSON is assembled by hand. childAccount is written unquoted, so it reads as a number
        // when ifChildAccount holds digits. The html is written between double quotes, which is
        // why every fragment uses single quotes. For example, ifChildAccount "0" with UserType "0"
        // yields {"childAccount":0,"html":"<div ...</a></div>"}.
        return "{\"childAccount\":" + dt.Rows[0]["ifChildAccount"].ToStr() + ",\"html\":\"" + returnHtml + "\"}";
    }
    /// <summary>
    /// 子账号列表
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static string ChildAccountList()
    {
        // Runs selectChildAccount for the current staff number and serializes only its first table
        // with the ToJson extension.
        AccessDB access = new AccessDB();
        SqlParameter[] para = new SqlParameter[] { new SqlParameter("@staffNo", SqlDbType.Int) };
        para[0].Value = UserInfo.StaffNo;
        return access.GetDataSet("selectChildAccount", para).Tables[0].ToJson();
    }
    [WebMethod(EnableSession = true)]
    public static string DelAccount(string unsubscribe)
    {
        // Callers test for the exact string "1". A false result from ExecuteProcedure gives "删除失败"
        // ("deletion failed"), and any exception gives its message text, so a failure never
        // reaches the client as an exception.
        try
        {
            AccessDB access = new AccessDB();
            SqlParameter[] para = new SqlParameter[] { new SqlParameter("@staffNo", SqlDbType.Int),
                      new SqlParameter("@unsubscribe", SqlDbType.Int)
            };
            para[0].Value = UserInfo.StaffNo;
            // The unsubscribe argument arrives as a string and is assigned to an Int parameter. It
            // identifies the account to remove, while the first parameter ties the call to the
            // logged-in user.
            para[1].Value = unsubscribe;
            if (access.ExecuteProcedure("unsubscribe", para))
            {
                return "1";
            }
            else
            {
                return "删除失败";
            }

        }
        catch (Exception e)
        {
            return e.Message;
        }
    }
    [WebMethod(EnableSession = true)]
    public static string UpdateAccountPhone(string oldPhone, string newPhone)
    {
        // SecurityElement.Escape turns &, <, >, " and ' into XML entities, so the phone text
        // cannot end the single-quoted attribute or the element. StaffNo comes from UserInfo and
        // is inserted as is. The result of SaveDataXML is returned to the client unchanged.
        var paraXML = "<root>" +
                   "<basstaff  MobileTel='" + System.Security.SecurityElement.Escape(newPhone) + "'" +
                   "  StaffNo='" + UserInfo.StaffNo + "' Flag='2' oldPhone='" + System.Security.SecurityElement.Escape(oldPhone) + "'></basstaff>" +
                   "</root>";
        return Public.SaveDataXML(paraXML, "BasstaffupdatePartial");
    }

    [WebMethod(EnableSession = true)]
    public static string UpdateAccountPwd(string pwd)
    {
        // The password goes through Cookies.PassWordMd5 first, so only the value it returns, not
        // the plain text, is placed in the Password attribute. Like the phone and name updates,
        // this sends Flag='2' and the BasstaffupdatePartial name; the three differ only in which
        // attributes the basstaff element carries.
        string str = Bussiness.Public.Cookies.PassWordMd5(pwd);
        var paraXML = "<root>" +
                   "<basstaff  " +
                   "  StaffNo='" + UserInfo.StaffNo + "' Flag='2' Password='" + str + "'></basstaff>" +
                   "</root>";
        return Public.SaveDataXML(paraXML, "BasstaffupdatePartial");
    }

    [WebMethod(EnableSession = true)]
    public static string UpdateAccountName(string name)
    {
        // The name is escaped the same way as the phone numbers before it goes into the StaffName
        // attribute. The method returns whatever SaveDataXML returns.
        var paraXML = "<root>" +
                   "<basstaff  " +
                   "  StaffNo='" + UserInfo.StaffNo + "' Flag='2' StaffName='" + System.Security.SecurityElement.Escape(name) + "'></basstaff>" +
                   "</root>";
        return Public.SaveDataXML(paraXML, "BasstaffupdatePartial");
    }
}
