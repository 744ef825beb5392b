/*
 * Takes the values typed into the page's form fields and saves them as one XML record through a
 * stored procedure. Page_Load runs on every request, including the postback from the save button,
 * so it copies the CID query-string value into m_strCID before the click handler reads it.
 * btnSaveAdd_Click builds a root element holding one datam element whose attributes carry the
 * field values, and passes the XML text to SaveDataXML. A result of "1" shows an alert and
 * redirects to SGBDList.aspx; any other result is shown in an alert.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using Bussiness.Public;
using Utility;
using Util;
using System.Data.SqlClient;

public class SGBD : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlInputHidden StaffNo;
    protected System.Web.UI.HtmlControls.HtmlInputText Title;
    protected System.Web.UI.HtmlControls.HtmlInputText txtDocNo;
    protected System.Web.UI.HtmlControls.HtmlInputText txtName;
    protected System.Web.UI.HtmlControls.HtmlInputText txtTel;
    protected System.Web.UI.HtmlControls.HtmlInputText txtAddress;
    protected System.Web.UI.HtmlControls.HtmlInputText txtAddressDetail;
    protected System.Web.UI.HtmlControls.HtmlInputText txtJXS;
    protected System.Web.UI.HtmlControls.HtmlInputText txtSGName;
    protected System.Web.UI.HtmlControls.HtmlInputText txtSGTel;
    protected System.Web.UI.HtmlControls.HtmlTextArea txtMemo;
    protected System.Web.UI.WebControls.Button btnSaveAdd;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    
    /// <summary>
    /// Stays empty unless the request carries a non-blank CID query value. On save it chooses the
    /// Flag attribute and is sent as the CID attribute.
    /// </summary>
    protected string m_strCID="";

    /// <summary>
    /// Used by DateBand to run the zfbConsM_Get procedure.
    /// </summary>
    AccessDB asdb = new AccessDB();

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {          
        // A blank or missing CID leaves m_strCID as the empty string. The save handler then writes
        // Flag "1" instead of "2".
        if (false == StringUtil.IsBlank(Request.QueryString["CID"]))
        {
            this.m_strCID = Request.QueryString["CID"];
        }
    }

    /// <summary>
    /// 绑定
    /// </summary>
    private void DateBand()
    {
        // @chrNo is sent as an empty string and @chrSearch carries m_strCID, so the lookup is
        // driven by the CID from the query string.
        SqlParameter[] paras = new SqlParameter[]{
            new System.Data.SqlClient.SqlParameter ("@chrNo",           System.Data.SqlDbType.VarChar ,50 , System.Data.ParameterDirection.Input , true, 0, 0, null , System.Data.DataRowVersion.Current,"" ),
            new System.Data.SqlClient.SqlParameter ("@chrSearch",           System.Data.SqlDbType.VarChar ,1000 , System.Data.ParameterDirection.Input , true, 0, 0,null , System.Data.DataRowVersion.Current,m_strCID )};

        DataView dv = asdb.GetDataView("zfbConsM_Get", paras);
        // Only the first row is read. With no rows the form fields keep whatever values they
        // already hold.
        if (dv.Table.Rows.Count > 0)
        {
            this.txtName.Value = dv.Table.Rows[0]["StaffName"].ToString();
            this.txtTel.Value = dv.Table.Rows[0]["StaffName"].ToString();
            this.txtAddress.Value = dv.Table.Rows[0]["StaffName"].ToString();
            this.txtAddressDetail.Value = dv.Table.Rows[0]["StaffName"].ToString();
            this.txtJXS.Value = dv.Table.Rows[0]["StaffName"].ToString();
            this.txtDocNo.Value = dv.Table.Rows[0]["StaffName"].ToString();
            this.txtSGName.Value = dv.Table.Rows[0]["StaffName"].ToString();
            this.txtSGTel.Value = dv.Table.Rows[0]["StaffName"].ToString();
            this.txtMemo.Value = dv.Table.Rows[0]["StaffName"].ToString();
        }
    }
    private void LoginSelectID()
    {
    }


    /// <summary>
    /// 新增保存
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnSaveAdd_Click(object sender, EventArgs e)
    {
        //创建XmlDocument
        XmlDocument m_xmldoc = XmlToSqlxml.Create("root");

        //创建数据元素
        XmlElement xe = XmlToSqlxml.AddAttibute(XmlToSqlxml.AddAttibute(XmlToSqlxml.AddAttibute(XmlToSqlxml.AddAttibute(XmlToSqlxml.AddAttibute(XmlToSqlxml.AddAttibute(XmlToSqlxml.AddAttibute(XmlToSqlxml.AddAttibute(XmlToSqlxml.AddAttibute(XmlToSqlxml.AddAttibute(XmlToSqlxml.AddAttibute(XmlToSqlxml.AddAttibute(m_xmldoc.CreateElement("datam"), "StaffNo", UserInfo.StaffNo.ToStr()), "Title", this.Title.Value.ToStr()), "StaffName", this.txtJXS.Value.ToStr()), "YZName", this.txtName.Value.ToStr()), "YZTel", this.txtTel.Value.ToStr()), "YZAddress", this.txtAddress.Value.ToStr()), "YZAddressD", this.txtAddressDetail.Value.ToStr()), "SGName", this.txtSGName.Value.ToStr()), "SGTel", this.txtSGTel.Value.ToStr()), "DocNo", this.txtDocNo.Value.ToStr()), "Memo", this.txtMemo.Value.ToStr()), "Flag", this.m_strCID == "" ? "1" : "2");
        // CID is added after the nested calls, using the same empty-or-query value that chose
        // Flag. For example, a request with CID=5 gives Flag "2" and CID "5", and one without CID
        // gives Flag "1".
        XmlToSqlxml.AddAttibute(xe, "CID", this.m_strCID);


        //添加到主节点
        XmlToSqlxml.AppendChildToRoot(m_xmldoc, xe);

        //调用存储过程
        string strResutl = Bussiness.Public.Public.SaveDataXML(m_xmldoc.InnerXml, "new_wahAdjustSave");
        // Only the exact text "1" counts as success. Any other returned text is shown to the user
        // in an alert, and the page stays in place without redirecting.
        if (strResutl == "1")
        {
            JScript.AlertAndRedirect("保存成功", "SGBDList.aspx");
        }
        else
        {
            JScript.Alert(strResutl);
        }

    }
}
