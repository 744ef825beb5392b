/*
 * On the first load only, this page requires a logged-in staff number, then reads the query values
 * x, ID, fs and Group into public string fields. It first checks with ChecekProjectID that the
 * project ID belongs to the user or to staff under them, and only then calls GetVtourPath to turn
 * the project's stored folder into a served URL. On postback none of this runs, so the fields keep
 * their empty defaults.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Utility;

using System.Data.SqlClient;
using Bussiness.Public;


    public partial class tour_editor : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the served folder URL, or the fixed fallback text when the stored-procedure lookup
        /// does not return exactly one row.
        /// </summary>
        public string path = "";
                public string projectID = "";
        public string arg1 = "";
        public string scene = "";
        public string group = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {

                if (string.IsNullOrEmpty(UserInfo.StaffNo))
  {
                JScript.AlertAndRedirect("请先登录", "LoginNew.aspx");
                    // Returning here keeps a user with no staff number from reaching the project
                    // lookups after the alert and redirect.
                    return;
  }


                arg1 = Request["x"].ToStr();

                if (!string.IsNullOrEmpty(Request["ID"]))
                {
                    // Passes only when ID parses as an integer and matches exactly one site row
                    // owned by the user or by staff whose SuperiorAccount is the user.
                    if (ChecekProjectID(Request["ID"]))
                    {

                        if (!string.IsNullOrEmpty(Request["fs"]))
                        {
                          scene=Request["fs"].ToStr();

                        }
    

                        projectID =  Request["ID"].ToString();
                        path = GetVtourPath(Request["ID"].ToStr());
                        // Only "1" to "6" pass through; anything else, including a missing value,
                        // becomes "1", so Group=9 gives "1".
                        switch (Request["Group"].ToStr())
                        {

                            case "1":
                                group = "1";
                                break;
                            case "2":
                                group = "2";
                                break;
                            case "3":
                                group = "3";
                                break;
                            case "4":
                                group = "4";
                                break;
                            case "5":
                                group = "5";
                                break;
                            case "6":
                                group = "6";
                                break;
                            default:
                                group = "1";
                                break;
                        }

                       
                    }
                    else
                    {
                        Utility.JScript.AlertAndRedirect("项目编号参数有误", "MyConstructionSite.aspx");

                    }
                }
                else
                {
                    Utility.JScript.AlertAndRedirect("无项目参数", "MyConstructionSite.aspx");

                }
                


            }




        }

        private bool ChecekProjectID(string id)
        {
            int projectId;
            int staffNo;
            // A non-numeric ID or staff number fails here without querying.
            if (!int.TryParse(id, out projectId) || !int.TryParse(UserInfo.StaffNo, out staffNo))
            {
                return false;
            }
            var result = Bussiness.Public.Public.GetSQLDataSet("select 1 from MyConstructionSite where staffno in(select StaffNo from basStaff where StaffNo= " + staffNo + " or SuperiorAccount=" + staffNo + ") and id =" + projectId);
          
            // Zero rows (no matching owned project) and more than one row both count as failure.
            if (result.Tables[0].Rows.Count != 1)
            {
                return false;
            }
            return true;
        }


        private string GetVtourPath(string id)
        {
            AccessDB db = new AccessDB();
            SqlParameter[] ps = { new SqlParameter("@staffNo", SqlDbType.Int), new SqlParameter("@projectTyp", SqlDbType.Int), new SqlParameter("@id", SqlDbType.Int) };
            ps[0].Value = Utility.UserInfo.StaffNo;
            // The project type is always sent as 0.
            ps[1].Value = 0;
            ps[2].Value = id;
            DataSet ds = db.GetDataSet("selectMyConstructionSiteInfo", ps);
            // Any row count other than one yields the fallback text instead of a URL.
            if (ds.Tables[0].Rows.Count==1)
            {
                // Trailing slashes are trimmed and exactly one is added back, so "a/b//" becomes
                // "a/b/" before it goes to GetAppServeUrl.
                return Utility.OssHelper.GetAppServeUrl(ds.Tables[0].Rows[0]["projectPath"].ToString().TrimEnd('/') + "/") ;
            }

            else return "未能获得路径";

        }
    }
