/*
 * Looks up a document number through the "getShowSourceOfDocNo" stored procedure on the
 * "BusinessDb" database and, by the row's ttype column, stores display settings in
 * Utility.UserInfo. It returns "1" or "2" as a type code, or otherwise a message string. Page_Load
 * does nothing.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;
using Microsoft.Practices.EnterpriseLibrary.Data;


public partial class ConsForm_Login : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Exposed as a page method callable from client script; EnableSession gives the call access to
    /// session state.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static string getShowSource(string DocNo)
    {
        Database db = DatabaseFactory.CreateDatabase("BusinessDb");
        System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("getShowSourceOfDocNo");

        db.AddInParameter(dbCommand, "DocNo", DbType.String, DocNo);

        try
        {
            DataSet dsResult = db.ExecuteDataSet(dbCommand);

            // Only row 0 of the first table is read; an unknown DocNo gives no row.
            if (dsResult.Tables[0].Rows.Count == 0)
            {
                return "工单号无效";
            }
            if (dsResult.Tables[0].Rows[0]["ttype"].ToString() == "1")
            {
                // For ttype "1", the path, rolling-caption flag and text, and title from the row
                // are copied into Utility.UserInfo before "1" is returned.
                Utility.UserInfo.TempType = "1";
                Utility.UserInfo.TempPath = dsResult.Tables[0].Rows[0]["ProjectPath"].ToString();
                Utility.UserInfo.IFMar = dsResult.Tables[0].Rows[0]["IFRollingCaptions"].ToString();
                Utility.UserInfo.MarStr = dsResult.Tables[0].Rows[0]["RollingCaptionsText"].ToString();
                Utility.UserInfo.ConTitle = dsResult.Tables[0].Rows[0]["Title"].ToString();
                ShareUrlHelper.RememberShareStaffNo(dsResult.Tables[0].Rows[0]);
                return "1";
            }
            else if (dsResult.Tables[0].Rows[0]["ttype"].ToString() == "2")
            {
                Utility.UserInfo.TempType = "2";
                Utility.UserInfo.TempCID = dsResult.Tables[0].Rows[0]["CID"].ToString();
                Utility.UserInfo.ConTitle = dsResult.Tables[0].Rows[0]["Title"].ToString();
                // For ttype "2", the Memo column becomes MarStr; when it is blank or whitespace,
                // ShareUrlHelper.GetPipingMemo builds it from DocNo, CID and the row.
                string pipingMemo = dsResult.Tables[0].Rows[0]["Memo"].ToString();
                if (string.IsNullOrWhiteSpace(pipingMemo))
                {
                    pipingMemo = ShareUrlHelper.GetPipingMemo(DocNo, dsResult.Tables[0].Rows[0]["CID"].ToString(), dsResult.Tables[0].Rows[0]);
                }
                Utility.UserInfo.MarStr = pipingMemo;
                ShareUrlHelper.RememberShareStaffNo(dsResult.Tables[0].Rows[0]);
                return "2";
            }
            else
            {
                // Any other ttype value, including an empty one, yields a fixed message instead of
                // a type code.
                return "表格类型有误";
            }

        }
        catch (Exception e)
        {
            // Any exception from the query or the column reads is returned as its message text, so
            // callers must tell "1" and "2" apart from messages.
            return e.Message;
        }
    }


}
