/*
 * On the first load of the page, a PC request with an ID has the improPano_Admin stored procedure
 * check the current staff number against that project. If the result is "0", the project's local
 * directory is zipped and sent to the browser as vtour.zip. Any other result text, an exception, a
 * missing ID or a mobile browser shows an alert instead and sends the browser back one page.
 */
using Bussiness;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Utility;

public partial class Manager_ImproPano : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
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
                    Database db = DatabaseFactory.CreateDatabase("BusinessDb");
                    DbCommand cmd = db.GetStoredProcCommand("improPano_Admin");
                    db.AddInParameter(cmd, "staffNo", DbType.Int32, UserInfo.StaffNo_BS);
                    db.AddInParameter(cmd, "id", DbType.Int32, Request["ID"].ToStr());
                    db.AddOutParameter(cmd, "chrReturn", DbType.String, 100);
                    try
                    {
                        DataSet ds = db.ExecuteDataSet(cmd);
                        // The output parameter chrReturn is "0" on success; any other text is
                        // shown to the user as the alert message.
                        if (db.GetParameterValue(cmd, "chrReturn").ToString() == "0")
                        {
                            var filepath = OssHelper.EnsureLocalProjectDirectory(ds.Tables[0].Rows[0]["ProjectPath"].ToStr());
                            // Dropping the final character of the path builds the archive name:
                            // "D:\p\" becomes "D:\p", so the zip is written to "D:\p.zip".
                            var paths = filepath.Remove(filepath.Length - 1);
                            
                            Bussiness.Public.ZipHelper.CreateZip(filepath, paths + ".zip");
                            Response.ContentType = "application/x-zip-compressed";
                            Response.AddHeader("Content-Disposition", "attachment;filename=vtour.zip");
                            Response.TransmitFile(paths + ".zip");
                            // Nothing of the page may follow the zip (Response.End would land in the catch below).
                            Response.Flush();
                            Response.SuppressContent = true;
                        }
                        else
                        {
                            JScript.Alert(db.GetParameterValue(cmd, "chrReturn").ToString());
                            JScript.GoHistory(-1);
                        }
                    }
                    catch (Exception ex)
                    {
                        // This catches a failing procedure call, an empty first result set
                        // (Rows[0]) and errors while creating the zip.
                        JScript.Alert(ex.Message);
                        JScript.GoHistory(-1);
                    }
                }
                else
                {
                    JScript.Alert("未传入项目编号");
                    JScript.GoHistory(-1);
                }
            }
        }
    }
}
