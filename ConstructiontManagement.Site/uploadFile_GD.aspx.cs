/*
 * On first load, requires a logged-in staff number and a project ID in the query string. It calls
 * LoginBang to look up the site ID and group list through a stored procedure and binds that list
 * to the SourceGroup dropdown. It then preselects a group from the Group query value. Postbacks
 * skip all of this.
 */
using System;
using System.Web;

using Utility;
using Bussiness.Public;
using System.Data;

public partial class uploadFile_GD : System.Web.UI.Page
{
    /// <summary>
    /// Set once when the class is first initialized, so it maps the application root using
    /// whichever request first touches the type.
    /// </summary>
    private static string rootPath = System.Web.HttpContext.Current.Server.MapPath("~/");

    public string groupID;
    public string group;

    protected void Page_Load(object sender, EventArgs e)
    {
        if(!IsPostBack)
        {
            if (string.IsNullOrEmpty(Utility.UserInfo.StaffNo))
            {
                Utility.JScript.AlertAndRedirect("请先登录", "LoginNew.aspx");
                return;
            }
            if (!string.IsNullOrEmpty(Request["ID"]))
            {
                groupID = Request["ID"].ToString();
                panoID.Value = Request["ID"].ToString();
                // The dropdown must be bound here, before the switch below sets SelectedIndex on
                // its items.
                LoginBang(Request["ID"].ToString());
                if (!string.IsNullOrEmpty(Request["Group"]))
                {
                    // Any value other than "1" to "6" falls back to "1", so "9" selects the first
                    // item.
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
                    // Group n becomes index n-1, so "3" selects the third row, which must exist in
                    // the bound table.
                    SourceGroup.SelectedIndex = Convert.ToInt32(group) - 1;
                }

            }
            else
            {
                Utility.JScript.Alert("无项目编号");
            }

        }
    }

    private void LoginBang(string id)
    {
        Bussiness.Public.AccessDB accessDB = new AccessDB();

        System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[]
        {
                  new System.Data.SqlClient.SqlParameter("@staffNo", System.Data.SqlDbType.Int),
                  new System.Data.SqlClient.SqlParameter("@id",System.Data.SqlDbType.Int)
        };
        //账号
        parameters[0].Value = Utility.UserInfo.StaffNo;
        parameters[1].Value = id;
        try
        {
            DataSet dataSet = accessDB.GetDataSet("getConstructionSitePanosIDAndGroupInfo", parameters);
            // Replaces the raw ID stored in Page_Load with the site ID from the first returned
            // row.
            panoID.Value = dataSet.Tables[0].Rows[0]["ConstructionSiteID"].ToStr();
            SourceGroup.DataSource = dataSet.Tables[0];
            SourceGroup.DataTextField = "GroupName";
            SourceGroup.DataValueField = "value";
            // Page-level DataBind also binds SourceGroup with the fields set above.
            this.DataBind();

        }
        catch (Exception)
        {
            // Any exception, including an empty result making Rows[0] fail, sends the user to
            // index.aspx.
            Utility.JScript.AlertAndRedirect("项目编号有误", "index.aspx");
        }
    }
}
