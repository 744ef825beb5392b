/*
 * Code-behind for a page. On load, it copies UserInfo's staff number into a hidden input and the
 * user type into a static field. A page web method runs a stored procedure with the staff number
 * and a caller-supplied id, then turns the outcome into a string for client script.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Services;

using Bussiness.Public;
using Utility;

    public partial class CompletedConstructionSite : System.Web.UI.Page
    {
        public static string right;
        protected void Page_Load(object sender, EventArgs e)
        {
            StaffNo.Value = UserInfo.StaffNo;
            right = UserInfo.UserType;
        }

        /// <summary>
        /// The true argument enables session state for this static call.
        /// </summary>
        [WebMethod(true)]
        public static string MyConstructionSite_transform(string id)
        {
            AccessDB db = new AccessDB();
            SqlParameter[] parameterArray = new SqlParameter[]{ 
            new SqlParameter("@staffNo",SqlDbType.Int),      
            new SqlParameter("@id",SqlDbType.VarChar,500)
            };
            parameterArray[0].Value = UserInfo.StaffNo;
            parameterArray[1].Value = id;
            try
            {
                // A true result returns "1"; false returns a fixed failure message.
                if (db.ExecuteProcedure("MyConstructionSite_transform", parameterArray))
                {
                    return "1";
                }
                else
                {
                    return "设置失败";
                }
            }
            catch (Exception ex)
            {
                // An exception whose message is exactly "0" maps to a mismatch message; any other
                // exception's message is returned to the caller unchanged.
                if (ex.Message == "0")
                {
                    return "账户与素材编号不匹配";
                }

                else
                    return ex.Message;

            }
        }
    }
