/*
 * Runs checks on first load only. The user must be logged in as staff and must supply an ImgID
 * request value. The stored procedure checkimgId_returnPath then validates that ID for the staff
 * member. A valid result becomes the path field, with each backslash replaced by '@'. Otherwise
 * the user is alerted and sent back one history step.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using Utility;
public class ReplaceImg : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlInputHidden panoID;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    //虚拟路径
    public string path;
    //数据库连接
    public SqlConnection conn;
    public string ImgID;

    /// <summary>
    /// 自定义显式声明Profile对象属性
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }

    }


    protected new System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Because the checks run only on the first request, a postback leaves ImgID and path
        // unset.
        if (!IsPostBack)
        {
            if (string.IsNullOrEmpty(Utility.UserInfo.StaffNo))
            {
                Utility.JScript.AlertAndRedirect("请先登录", "LoginNew.aspx");
                return;
            }
            if (!String.IsNullOrEmpty(Request["ImgID"]))
            {
                ImgID = Request["ImgID"].ToStr();
            }
            else
            {
                Utility.JScript.Alert("未获取替换全景图片编号!");
                Utility.JScript.GoHistory(-1);
                return;
            }
            // ImgID must be assigned before this call, since the stored procedure receives it as a
            // parameter.
            CheckImgID();
        }
    }

    /// <summary>
    /// 检查是否为有效替换编号,并返回此替换编号对应的全景图路径
    /// </summary>
    private void CheckImgID()
    {
        Database db = DatabaseFactory.CreateDatabase("BusinessDb");
        DbCommand cmd = db.GetStoredProcCommand("checkimgId_returnPath");
        db.AddInParameter(cmd, "staffNo", DbType.String, Utility.UserInfo.StaffNo);
        db.AddInParameter(cmd, "imgID", DbType.String, ImgID);
        db.AddOutParameter(cmd, "chrReturn", DbType.String, 100);
        db.ExecuteNonQuery(cmd);
        // The output parameter holds at most 100 characters. "0" marks a rejected ID, and any
        // other value is taken as the path.
        string resutl = db.GetParameterValue(cmd, "chrReturn").ToString();
        if (resutl == "0")
        {
            Utility.JScript.Alert("替换全景图片编号有误!");
            Utility.JScript.GoHistory(-1);
        }
        else
        {
            path = resutl.Replace("\\", "@");
        }
    }
}
