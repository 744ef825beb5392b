/*
 * Builds the start page for a logged-in staff member. On the first request, a visitor with no
 * staff number is sent to the login page. Otherwise the page loads enterprise data for that staff
 * number and shows the company name, an optional logo and a label of the user type with its expiry
 * time. The first result table supplies the company fields and the second supplies the user type.
 */
using Bussiness.Public;
using Utility;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ConstructiontManagement.Site
{
    public partial class Index : System.Web.UI.Page
    {
        /// <summary>
        /// Set by LoginBang from the first result table and left unset when that table has no rows.
        /// </summary>
        public string companyName;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The login check and data load run only on the first request, not on postbacks.
            if (!IsPostBack)
            {
                if (string.IsNullOrEmpty(UserInfo.StaffNo))
                {
                    Utility.JScript.AlertAndRedirect("请先登录查看！", "LoginNew.aspx");
                    return;
                }
                LoginBang();
            }
        }
        //加载页面公司信息
        public void LoginBang()
        {
            AccessDB access = new AccessDB();
            SqlParameter[] sqlParams = new SqlParameter[] { new SqlParameter("@staffNo", SqlDbType.Int) };
            sqlParams[0].Value = UserInfo.StaffNo;
            DataSet dt = access.GetDataSet("sysGetEnterpriseInfo", sqlParams);
            // With no company row, the method returns before reading the second table.
            if (dt.Tables[0].Rows.Count == 0)
            {
                return;
            }

            string str1;
            companyName = dt.Tables[0].Rows[0]["companyName"].ToStr();
            if (!string.IsNullOrEmpty(dt.Tables[0].Rows[0]["LogoPath"].ToStr()))
            {
                string path = LogoHelper.ResolveUrlWithVersion(dt.Tables[0].Rows[0]["LogoPath"].ToStr());
                // When a logo path exists, it stretches across DivS and DivT is made fully
                // transparent.
                DivS.Style.Add("background", "url('" + path + "') no-repeat");
                DivS.Style.Add("background-size", "100% 100%");
                DivT.Style.Add("opacity", "0");
            }

            str1 = "";
            if (dt.Tables[1].Rows[0]["UserType"].ToStr() == "0")
            {
                str1 = "【" + dt.Tables[1].Rows[0]["typeName"].ToStr() + "】";
            }
            else if (dt.Tables[1].Rows[0]["UserType"].ToStr() == "2")
            {
                str1 = "【" + dt.Tables[1].Rows[0]["typeName"].ToStr() + "(子用户)】";
                str1 += "  到期时间:" + dt.Tables[0].Rows[0]["VIPEndTime"].ToStr();
            }
            else if (dt.Tables[1].Rows[0]["UserType"].ToStr() != "2" && dt.Tables[1].Rows[0]["UserType"].ToStr() != "0"
                && dt.Tables[1].Rows[0]["UserType"].ToStr() != "3")
            {
                str1 = "【" + dt.Tables[1].Rows[0]["typeName"].ToStr() + "】";
                // Strips a midnight time part from the expiry text, unlike the sub-user branch.
                str1 += "  到期时间:" + dt.Tables[0].Rows[0]["VIPEndTime"].ToStr().Replace("0:00:00", "");

            }

            SpanX.InnerText = str1;
        }


    }
}
