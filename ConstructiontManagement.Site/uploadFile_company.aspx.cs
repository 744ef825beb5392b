/*
 * Handles the first load of a page: it sends users without a staff number to the login page, then
 * picks a group from the "Group" query value. Next it loads site data by staff number through a
 * stored procedure, stores the first site ID in a hidden field and fills the group dropdown.
 */
using System;
using System.Web.UI.HtmlControls;
using Bussiness.Public;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using Utility;

public class uploadFile_company : System.Web.UI.Page
{
    protected HtmlSelect SourceGroup;
    protected HtmlInputHidden panoID;
    protected HtmlForm form1;
    public string group;
    static string rootPath = HttpContext.Current.Server.MapPath("~/");

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (string.IsNullOrEmpty(UserInfo.StaffNo))
            {
                JScript.AlertAndRedirect("请先登录", "LoginNew.aspx");
                return;
            }
            else if (!string.IsNullOrEmpty(Request["Group"]))
            {
                // Values "1" to "3" map to themselves and anything else falls back to "1". For
                // example, Group=5 gives "1", so SelectedIndex becomes 0.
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
                    default:
                        group = "1";
                        break;
                }

                SourceGroup.SelectedIndex = Convert.ToInt32(group) - 1;
            }

            this.getCompanyPanoID();
        }
    }

    /*
     * 获取项目下全部的施工工地数据
     */
    private void getCompanyPanoID()
    {
        AccessDB db = new AccessDB();
        SqlParameter[] parm =
           {
                new SqlParameter("@staffNo",SqlDbType.Int)
            };

        parm[0].Value = UserInfo.StaffNo;


        try
        {
            var ds = db.GetDataSet("getCompanyPanosIDAndSavePath", parm);

            // If the procedure returns no rows, this line throws, and the exception is rethrown
            // below.
            panoID.Value = ds.Tables[0].Rows[0]["ConstructionSiteID"].ToStr();//默认一个工地ID 
            SourceGroup.DataSource = ds.Tables[0];
            SourceGroup.DataTextField = "GroupName";
            SourceGroup.DataValueField = "value";
            // Binds the whole page, which includes SourceGroup.
            this.DataBind();

        }
        catch (Exception e)
        {
            // An exception whose message is exactly "0" is treated as having no permission.
            if (e.Message == "0")
            {
                JScript.AlertAndRedirect("无权限查看", "index.aspx");
                return;
            }
            else
            {
                throw e;
            }

        }
    }
}
