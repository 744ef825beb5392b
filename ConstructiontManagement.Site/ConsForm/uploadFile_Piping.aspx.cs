/*
 * Shows the piping-diagram group selection for upload when a page is first requested, after
 * checking that a staff number is set for the user. Without a staff number, it shows an alert and
 * redirects to the login page. The "ID" query value is kept in fields and in the hidden `panoID`,
 * then passed to `LoginBang`, which fills the `SourceGroup` drop-down from the database. After
 * binding, an optional "Group" value chooses the preselected entry by its position.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;
using Bussiness.Public;
using Utility;
public partial class ConsForm_uploadFile_Piping : System.Web.UI.Page
{

    /// <summary>
    /// Holds the "ID" query value. It is set only on the first request, so it stays null on
    /// postbacks.
    /// </summary>
    public string groupID;
    /// <summary>
    /// Holds the normalised "Group" value "1" to "23". It stays null on postbacks or when no
    /// "Group" is given.
    /// </summary>
    public string group;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip all of this, so the list binding and the selection made below are not
        // redone or reset.
        if (!IsPostBack)
        {
            if (string.IsNullOrEmpty(Utility.UserInfo.StaffNo))
            {
                Utility.JScript.AlertAndRedirect("请先登录", "../LoginNew.aspx");
                return;
            }
            // Without an ID, nothing is bound and only an alert is shown, with no redirect.
            if (!string.IsNullOrEmpty(Request["ID"]))
            {
                groupID = Request["ID"].ToString();
                // The hidden field carries the ID in the rendered page, because `groupID` is not
                // kept across requests.
                panoID.Value = Request["ID"].ToString();
                // Binding must run before the selection below, since setting `SelectedIndex`
                // relies on the list items already being there.
                LoginBang(Request["ID"].ToString());
                if (!string.IsNullOrEmpty(Request["Group"]))
                {
                    // Only the strings "1" to "23" are kept as given. Any other value, such as
                    // "24" or "abc", falls back to "1".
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
                        case "7":
                            group = "7";
                            break;
                        case "8":
                            group = "8";
                            break;
                        case "9":
                            group = "9";
                            break;
                        case "10":
                            group = "10";
                            break;
                        case "11":
                            group = "11";
                            break;
                        case "12":
                            group = "12";
                            break;
                        case "13":
                            group = "13";
                            break;
                        case "14":
                            group = "14";
                            break;
                        case "15":
                            group = "15";
                            break;
                        case "16":
                            group = "16";
                            break;
                        case "17":
                            group = "17";
                            break;
                        case "18":
                            group = "18";
                            break;
                        case "19":
                            group = "19";
                            break;
                        case "20":
                            group = "20";
                            break;
                        case "21":
                            group = "21";
                            break;
                        case "22":
                            group = "22";
                            break;
                        case "23":
                            group = "23";
                            break;
                        default:
                            group = "1";
                            break;
                    }
						 // The selection is by position, not by value: group "5" gives index 4,
						 // the fifth row the procedure returned.
						 SourceGroup.SelectedIndex = Convert.ToInt32(group) - 1;
                }


            }
            else
            {
                Utility.JScript.Alert("无项目编号");

            }
        }
    }

    /// <summary>
    /// 绑定管路图分组下拉框，界面调用
    /// </summary>
    private void LoginBang(string id)
    {
        AccessDB myDB = new AccessDB();
        // Both parameters are typed Int but are given string values, which are converted when the
        // command runs. A non-numeric ID then fails and ends up in the catch.
        var sqlParm = new[]{
               new SqlParameter("@staffNo",SqlDbType.Int),
               new SqlParameter("@id",SqlDbType.Int)
               };

        sqlParm[0].Value = Utility.UserInfo.StaffNo;
        sqlParm[1].Value = id;

        try
        {
            // Only the first result table is used. Each item shows `GroupName` as its text and
            // `GroupIndex` as its value.
            DataSet ds = myDB.GetDataSet("selectPipingGroupInfo", sqlParm);
            SourceGroup.DataSource = ds.Tables[0];
            SourceGroup.DataTextField = "GroupName";
            SourceGroup.DataValueField = "GroupIndex";
            // This is the page's `DataBind`, so it binds every control on the page, not only
            // `SourceGroup`.
            DataBind();
        }
        catch (Exception)
        {
            // Any failure, including a bad ID, sends the user to the list page. This return leaves
            // only this method, so `Page_Load` still goes on to the group selection.
            Utility.JScript.AlertAndRedirect("施工报单编号有误！", "SGBDList.aspx");
            return;
        }





    }

}
