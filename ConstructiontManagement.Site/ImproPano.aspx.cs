/*
 * Serves a project's files as a zip download on the first request from a non-mobile browser. The
 * ID query value is checked against the current staff member through a stored procedure. A valid
 * row gives a path, which is zipped and streamed back. Missing, unknown or rejected IDs show an
 * alert and redirect to the project list.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data;
using Bussiness.Public;
using Utility;

public partial class ImproPano : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks do nothing.
        if (!IsPostBack)
        {
            if (Request.Browser.IsMobileDevice)
            {
                JScript.Alert("请在PC端进行下载!");
                JScript.GoHistory(-1);
            }
            else
            {
                if (!string.IsNullOrEmpty(Request["ID"].ToStr()))
                {
                    DataTable dtProject = ChecekProjectID(Request["ID"]);
                    if (dtProject.Rows.Count == 0)
                    {
                        JScript.AlertAndRedirect("不存在的项目编号", "MyConstructionSite.aspx");
                    }
                    else
                    {
                        // A "res" value of "3" marks a rejected ID, and return skips all file
                        // work.
                        if (dtProject.Rows[0]["res"].ToStr() == "3")
                        {
                            JScript.AlertAndRedirect("传入项目编号有误", "MyConstructionSite.aspx");
                            return;
                        }
                        // The returned directory is the zip source, and with ".zip" appended it
                        // becomes the archive path, so a directory "site1" yields "site1.zip".
                        string dir = OssHelper.EnsureLocalProjectDirectory(dtProject.Rows[0]["myPath"].ToStr());

                        string fileName = dir + ".zip";
                        ZipHelper.CreateZip(dir, fileName); //生产ZIP包 

                        Response.ContentType = "application/x-zip-compressed";
                        // Every download is named vtour.zip, whatever the project.
                        Response.AddHeader("Content-Disposition", "attachment;filename=vtour.zip");
                        Response.TransmitFile(fileName);
                        // Ending the response keeps page markup out of the zip bytes.
                        Response.End();
                    }
                }
                else
                {
                    JScript.AlertAndRedirect("未传入项目编号", "MyConstructionSite.aspx");
                }
            }
        }
    }
    /// <summary>
    /// 验证项目号是否错误
    /// </summary>
    private DataTable ChecekProjectID(string id)
    {
        AccessDB MyDB = new AccessDB();

        SqlParameter[] parameters =
            {
                new SqlParameter("@staffNo", System.Data.SqlDbType.Int),
                 new SqlParameter("@projectID", System.Data.SqlDbType.Int)
            };
        parameters[0].Value = UserInfo.StaffNo;
        // The raw id string goes into an Int parameter, so it is converted only when the procedure
        // runs.
        parameters[1].Value = id;

        return MyDB.GetDataSet("relationshipBetweenProjectIDandStaffNo", parameters).Tables[0];
    }

}
