/*
 * Shows one work-order record, lets the user edit it and saves the changes back. On the first
 * request, Page_Load reads the ID from the query string and LoginSelectID fills the form from the
 * matching zfbConsM row. If the user cannot see that row, the page alerts and redirects to the
 * list instead. On postback, btnSaveAdd_Click packs the form values and that ID into XML and
 * passes them to Public.SaveDataXML.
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
using System.Web.SessionState;
using Bussiness.Public;
using Utility;
using Util;
using System.Xml;

public partial class ConsForm_SGBDDetails : System.Web.UI.Page, IRequiresSessionState
{
    protected HtmlInputHidden StaffNo;
    /// <summary>
    /// Declared with new, so it hides the page's own Title property and this.Title means this
    /// input.
    /// </summary>
    protected new HtmlInputText Title;
    protected HtmlInputText txtDocNo;
    protected HtmlInputText txtName;
    protected HtmlInputText txtTel;
    protected HtmlInputText txtAddress;
    protected HtmlInputText txtAddressDetail;
    protected HtmlInputText txtJXS;
    protected HtmlInputText txtSGName;
    protected HtmlInputText txtSGTel;
    protected HtmlTextArea txtMemo;
    protected Button btnSaveAdd;
    protected HtmlForm form1;

    /// <summary>
    /// Read on every request, postbacks included, so the save handler also has the ID.
    /// </summary>
    protected string m_strID = "";

    protected void Page_Load(object sender, EventArgs e)
    {

        if (!StringUtil.IsBlank(Request.QueryString["ID"]))
        {
            m_strID = Request.QueryString["ID"];
        }
        // Filling only on the first request keeps the values typed by the user on postback, which
        // the save handler then reads.
        if (!IsPostBack)
        {
            LoginSelectID();
        }
    }

    private void LoginSelectID()
    {
        // A row matches only if its staffno is the current user's, or belongs to staff whose
        // SuperiorAccount is the current user; single quotes in the ID are doubled inside the
        // literal.
        DataSet da = Public.GetSQLDataSet(@"SELECT * FROM  zfbConsM WHERE CID='" + m_strID.Replace("'", "''") + "' and staffno in(select staffno from basstaff where staffno=" + UserInfo.StaffNo + " or SuperiorAccount=" + UserInfo.StaffNo + ")");
        if (da.Tables[0].Rows.Count > 0)
        {
            this.txtName.Value = da.Tables[0].Rows[0]["YZName"].ToString();                                 //姓名
            this.txtTel.Value = da.Tables[0].Rows[0]["YZTel"].ToString();                                   //电话
            this.txtAddress.Value = da.Tables[0].Rows[0]["YZAddress"].ToString();                           //地址
            this.txtAddressDetail.Value = da.Tables[0].Rows[0]["YZAddressD"].ToString();                    //详细地址
            this.txtJXS.Value = da.Tables[0].Rows[0]["StaffName"].ToString();                                //安装师傅
            this.txtDocNo.Value = da.Tables[0].Rows[0]["DocNo"].ToString();                                 //工单号
            this.txtSGName.Value = da.Tables[0].Rows[0]["SGName"].ToString();                               //送单人
            this.txtSGTel.Value = da.Tables[0].Rows[0]["SGTel"].ToString();                                 //送单人电话
            this.txtMemo.Value = da.Tables[0].Rows[0]["Memo"].ToString();                                   //备忘
            this.Title.Value = da.Tables[0].Rows[0]["Title"].ToString();                                    //内部需知
        }
        else
        {
            // Reached when no row with this ID is visible to the current user.
            JScript.AlertAndRedirect("工单号不匹配！", "SGBDList.aspx");
        }
    }

    protected void btnSaveAdd_Click(object sender, EventArgs e)
    {
        XmlDocument xmldoc = XmlToSqlxml.Create("root");
        // The innermost call creates the datam element, and each enclosing AddAttibute adds one
        // attribute to the result of the one inside it. StaffNo comes from the logged-in user, not
        // the loaded row, and Flag is fixed at "2".
        XmlElement xmlemeta = XmlToSqlxml.AddAttibute(XmlToSqlxml.AddAttibute(XmlToSqlxml.AddAttibute(XmlToSqlxml.AddAttibute(XmlToSqlxml.AddAttibute(XmlToSqlxml.AddAttibute(XmlToSqlxml.AddAttibute(XmlToSqlxml.AddAttibute(XmlToSqlxml.AddAttibute(XmlToSqlxml.AddAttibute(XmlToSqlxml.AddAttibute(XmlToSqlxml.AddAttibute(XmlToSqlxml.AddAttibute(xmldoc.CreateElement("datam"), "CID", m_strID), "StaffNo", UserInfo.StaffNo.ToStr()), "StaffName", this.txtJXS.Value.ToStr()), "YZName", this.txtName.Value.ToStr()), "YZTel", this.txtTel.Value.ToStr()), "YZAddress", this.txtAddress.Value.ToStr()), "YZAddressD", this.txtAddressDetail.Value.ToStr()), "SGName", this.txtSGName.Value.ToStr()), "SGTel", this.txtSGTel.Value.ToStr()), "DocNo", this.txtDocNo.Value.ToStr()), "Memo", this.txtMemo.Value.ToStr()), "Title", this.Title.Value.ToStr()), "Flag", "2");
        XmlToSqlxml.AppendChildToRoot(xmldoc, xmlemeta);
        // A reply of "1" means success; any other reply is shown to the user unchanged.
        string strRtn = Public.SaveDataXML(xmldoc.InnerXml, "new_wahAdjustSave");
        if (strRtn == "1")
        {
            JScript.Alert("修改成功");
            return;
        }
        else
        {
            JScript.Alert(strRtn);
            return;
        }
    }
}
