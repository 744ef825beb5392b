/*
 * Code-behind for one work order's piping image gallery. Page_Load requires a logged-in staff
 * number and an ID query value, keeps the ID in ViewState, fills the SourceGroup dropdown through
 * loginbang and preselects the requested group. Client script then calls the static page method
 * ShowGroupSource, which runs one stored procedure returning a table per group and turns each
 * table into a hidden HTML block through GetShowSource. RemoveP runs a delete procedure for one
 * image and then removes the returned file, either from object storage or from local disk.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Bussiness.Public;
using System.Data.SqlClient;
using Utility;
using System.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data;
public class ConsForm_PipingDiagram : System.Web.UI.Page
{
    protected HtmlSelect SourceGroup;
    protected HtmlForm form1;
    /// <summary>
    /// Read back from ViewState at the start of every request, so postbacks keep the ID taken from
    /// the query string on the first load.
    /// </summary>
    public string CID;
    /// <summary>
    /// Set only on the first load; on postbacks it stays null.
    /// </summary>
    public string group;
    protected void Page_Load(object sender, EventArgs e)
    {
        // On the first request ViewState holds nothing, so this is null until the query value
        // overwrites it below.
        CID = ViewState["CID"] as string;
        if (!IsPostBack)
        {
            // The return skips group selection because the response is being redirected.
            if (String.IsNullOrEmpty(UserInfo.StaffNo))
            {
                JScript.AlertAndRedirect("请先登录查看!" , "../loginnew.aspx");
                return;
            }
           if(String.IsNullOrEmpty(Request["ID"]))
            {
                JScript.AlertAndRedirect("无工单编号！", "SGBDList.aspx");
                return;
            }
            else
            {
                CID = Request["ID"].ToString();
                ViewState["CID"] = CID;
                // Binds the dropdown before SelectedIndex is set below, so the options already
                // exist when the index is applied.
                loginbang(CID);
            }
           
            // Only the strings "1" to "23" are kept as given; any other value falls back to "1".
            // For example Group=7 gives "7", while Group=30 gives "1".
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
            // Turns the 1-based group number into a 0-based option position, e.g. "7" becomes
            // index 6. This assumes the bound options are in group order.
            SourceGroup.SelectedIndex = Convert.ToInt32(group) - 1;
        }
    }
    /// <summary>
    /// Runs selectPipingGroupInfo for the current staff number and work order, then binds GroupName
    /// as each option's text and GroupIndex as its value.
    /// </summary>
    private void loginbang(string id)
    {
        AccessDB db = new AccessDB();
        // Both parameters are typed Int, so a non-numeric ID fails when the command runs and ends
        // in the catch below.
        SqlParameter[] ps = new SqlParameter[] { new SqlParameter("@staffNo",System.Data.SqlDbType.Int),new SqlParameter("@id",System.Data.SqlDbType.Int)};
        ps[0].Value = UserInfo.StaffNo;
        ps[1].Value = id;
        try
        {
            System.Data.DataSet ds = db.GetDataSet("selectPipingGroupInfo", ps );

            SourceGroup.DataSource = ds.Tables[0];
            SourceGroup.DataTextField = "GroupName";
            SourceGroup.DataValueField = "GroupIndex";
            // Page-level DataBind, which binds every control on the page, not only SourceGroup.
            DataBind();
        }
        catch(Exception exe)
        {
            // Any failure, including a result with no tables so that Tables[0] throws, sends the
            // user back to the list page.
            JScript.AlertAndRedirect("施工报单编号有误！", "SGBDList.aspx");
        }
     
    }
    [WebMethod(EnableSession =true)]
    public static string ShowGroupSource(string CID)
    {
     

        try
        {

            AccessDB db = new AccessDB();
            // The staff number is passed with the project ID, so the procedure receives the
            // current user along with the project.
            SqlParameter[] ps = new SqlParameter[] { new SqlParameter("@staffNo", System.Data.SqlDbType.Int), new SqlParameter("@projectID", System.Data.SqlDbType.Int) };
            ps[0].Value = UserInfo.StaffNo;
            ps[1].Value = CID;
            // The procedure must return at least 23 tables in group order; if it returns fewer,
            // Tables[n] throws and the method returns "0".
            System.Data.DataSet ds = db.GetDataSet("selectImgInfoOfPiping", ps);
            // The order of concatenation sets the element ids Group1 to Group23; each block starts
            // hidden, so the client decides which one to show.
            return GetShowSource(CID, "1", ds.Tables[0])
              + GetShowSource(CID, "2", ds.Tables[1]) +
                  GetShowSource(CID, "3", ds.Tables[2]) +
                  GetShowSource(CID, "4", ds.Tables[3]) +
                  GetShowSource(CID, "5", ds.Tables[4]) +
                  GetShowSource(CID, "6", ds.Tables[5]) +
                  GetShowSource(CID, "7", ds.Tables[6]) +
                  GetShowSource(CID, "8", ds.Tables[7]) +
                  GetShowSource(CID, "9", ds.Tables[8]) +
                  GetShowSource(CID, "10", ds.Tables[9]) +
                  GetShowSource(CID, "11", ds.Tables[10]) +
                  GetShowSource(CID, "12", ds.Tables[11]) +
                  GetShowSource(CID, "13", ds.Tables[12]) +
                  GetShowSource(CID, "14", ds.Tables[13]) +
                  GetShowSource(CID, "15", ds.Tables[14]) +
                  GetShowSource(CID, "16", ds.Tables[15]) +
                  GetShowSource(CID, "17", ds.Tables[16]) +
                  GetShowSource(CID, "18", ds.Tables[17]) +
                  GetShowSource(CID, "19", ds.Tables[18]) +
                  GetShowSource(CID, "20", ds.Tables[19]) +
                  GetShowSource(CID, "21", ds.Tables[20]) +
                  GetShowSource(CID, "22", ds.Tables[21]) +
                  GetShowSource(CID, "23", ds.Tables[22]);
        }
        catch (Exception exe)
        {
            // "0" is the only failure value the client receives from this method; the exception
            // itself is discarded.
            return "0";
        }
    }
    /// <summary>
    /// Builds one group's block as a grid of 120px tiles, three per row, followed by an add tile
    /// that links to the upload page for this project and group.
    /// </summary>
    private static string GetShowSource(string projectID,string groupValue,System.Data.DataTable dt)
    {

        string url = "uploadFile_Piping.aspx?ID=" + projectID + "&Group=" + groupValue;
        string content = "";

       
        // With no images, the block holds only the add tile.
        if (dt.Rows.Count == 0)
        {
            content = "<div class='group' id='Group" + groupValue + "' style='display:none'><div class='layui- row' >"
                + "<div class='layui-col-xs4'><div style='position:relative;margin:auto;height:120px;width:120px;background-color:gray;margin-top:10px;margin-bottom: 10px;' onclick=\"javaScript:window.location.href = '" + url + "'\" >"
                + "<img src='../images/smallAdd.png' style='position: absolute; margin: auto; top: 0; bottom: 0; left: 0; right: 0;' /> </div></div></div></div></div>";
            return content;
        }
        // i is the zero-based position of the current image and controls where rows open and
        // close.
        int i = 0;
        content = "<div class='group' id='Group" + groupValue + "' style='display:none'>";

        foreach (System.Data.DataRow row in dt.Rows)  
        {
            // The stored path is made relative to the parent folder and HTML-encoded before it
            // goes into the src attribute.
            string scrPath = HttpUtility.HtmlEncode("../" + row["imgPath"].ToString());
            // Opens a row at positions 0, 3, 6 and so on.
            if (i == 0 || i % 3 == 0)
            {
                content += "<div class='layui - row'>";
            }

            // The delete icon calls the client function removeP with the row's id. The scene title
            // is HTML-encoded and shown over the bottom of the image.
            content += "<div class='layui-col-xs4' style='margin-top:5px' >"
                + "<div style='position: relative; margin: auto; height: 120px; width: 120px; background - color:gray; margin - top:10px' onmouseover='moveIn(this)' onmouseout='moveOut(this)'>"
                + "<div class='left-column'  style='position:relative;height:100%''></div>"
                + "<div class='right-column'  style='height:100%''>" +
                    "<div style='width: 85%; position: relative; height: 33.3%;margin:auto '>" +
                    "<div style = ' position: relative; width: 80%; height: 80%; margin: auto; border-radius: 10px' >" +
                    " <img src = '../images/cpano/xx.png' style = 'position: relative; width: 70%; height: 70%; margin: auto; top: 50%; left: 50%; transform: translate(-50%,-50%);' onclick=\"removeP('" + row["id"] + "')\" />" +
                    "</div >" +
                    "</div >" +
                    "</div>" +
                "<img src='" + scrPath + "' style='position: absolute; margin: auto; top: 0; bottom: 0; left: 0; right: 0;width:120px;height:120px; ' />"
                 + "<div style='    position: absolute;top:80%;width:100%;text-align:center;font-family:Arial;color:#FFFFFF;font-size:10px;margin:2px 2px 2px 2px;overflow:hidden;text-overflow:ellipsis;white-space:nowrap; '>" + HttpUtility.HtmlEncode(row["SceneTitle"].ToString()) + "</div>"
                  + "</div></div>";


            // After the last image, the add tile is appended and the row is closed. For example,
            // with two images the add tile becomes the third tile of the first row.
            if (i == dt.Rows.Count - 1)
            {
                content += "<div class='layui-col-xs4' style='margin-top:5px'><div style='position:relative;margin:auto;height:120px;width:120px;background-color:gray;' onclick=\"javaScript:window.location.href = '" + url + "'\" >"
                    + "<img src='../images/smallAdd.png' style='position: absolute; margin: auto; top: 0; bottom: 0; left: 0; right: 0;' /> </div></div>";
                content += "</div>";
            }
            // Closes an extra div after the tiles at positions 3, 6, 9 and so on.
            if (i > 2 && i % 3 == 0)
            {
                content += "</div>";
            }
            i++;
        }

        // Closes the outer group div that was opened before the loop.
        content += "</div>";
        return content;

    }


    [WebMethod(EnableSession = true)]
    public static string RemoveP(String id)
    {
        try
        {
            // Uses the Enterprise Library database named "BusinessDb" instead of AccessDB, because
            // an output parameter has to be read back.
            Database database = DatabaseFactory.CreateDatabase("BusinessDb");
            System.Data.Common.DbCommand cmd = database.GetStoredProcCommand("deleteImgFromSGBD");
            database.AddInParameter(cmd, "staffNo", System.Data.DbType.String, UserInfo.StaffNo);
            database.AddInParameter(cmd, "id", System.Data.DbType.String, id);
            //添加传出参数


            database.AddOutParameter(cmd, "chrReturn", System.Data.DbType.String, 100);

            //执行
            database.ExecuteNonQuery(cmd);
            // The procedure sets chrReturn to "0" when the staff member may not delete the image;
            // any other value is used as the stored path of the file.
            string message = database.GetParameterValue(cmd, "chrReturn").ToString();
            if (message == "0")
            {
                return "不具备删除此素材权限!";
            }
            else
            {
                // Backslashes become forward slashes before the value is used as a storage key or
                // mapped to a disk path.
                message = message.Replace('\\', '/');

                // The object is deleted from storage only when storage is enabled and recognises
                // the key; otherwise the path is mapped to a local file.
                if (OssHelper.Enabled && OssHelper.IsManagedKey(message))
                {
                    OssHelper.DeleteObject(message);
                }
                else
                {
                    string filePath = OssHelper.MapPath(message);

                    if (System.IO.File.Exists(filePath))
                    {
                        // The attributes are reset to Normal so that a read-only file can still be
                        // deleted.
                        System.IO.File.SetAttributes(filePath, System.IO.FileAttributes.Normal);
                        System.IO.File.Delete(filePath);
                    }
                }

                // "1" tells the client the call succeeded. A missing local file also counts as
                // success.
                return "1";
            }
        }
        catch (Exception exe)
        {

            // The procedure has already run at this point, so a failure while deleting the file
            // still returns the exception message to the client.
            return exe.Message;
        }
    }

}
