/*
 * Shows one record chosen by the CID query-string value in read-only form and lets the user add,
 * edit, delete or leave it. On the first request, DateBand fills the labels from the first row
 * returned by zfbConsM_Get. BindGLPhotoD and BindQJPhotoD then build two image galleries from
 * zfbConsD_Photo_Get. The button handlers redirect to sibling pages, or delete through
 * ConsForm_SGBDList.SGBD_delID. They rely on m_strCID, which Page_Load sets again on every
 * request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bussiness.Public;
using Utility;

public class ConsForm_SGBDRead : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    /*声明*/
    protected string m_strCID = "";//履约卡编号
    /// <summary>
    /// One instance per page request, shared by the three binding methods, each of which runs one
    /// stored-procedure call through it.
    /// </summary>
    AccessDB asdb = new AccessDB();//declare AccessDB

    protected System.Web.UI.HtmlControls.HtmlInputHidden StaffNo;
    protected System.Web.UI.WebControls.Label lblName;
    protected System.Web.UI.WebControls.Label lblTel;
    protected System.Web.UI.WebControls.Label lblAddress;
    protected System.Web.UI.WebControls.Label lblAddressDetail;
    protected System.Web.UI.WebControls.Label lblJXS;
    protected System.Web.UI.WebControls.Label lblDocNo;
    protected System.Web.UI.WebControls.Label lblSGName;
    protected System.Web.UI.WebControls.Label lblSGTel;
    protected System.Web.UI.WebControls.Label lblMemo;
    protected System.Web.UI.HtmlControls.HtmlTableCell GLPhoto;
    protected System.Web.UI.HtmlControls.HtmlTableCell QJPhoto;
    protected System.Web.UI.WebControls.Button btnAdd;
    protected System.Web.UI.WebControls.Button btnEdit;
    protected System.Web.UI.WebControls.Button btnDel;
    protected System.Web.UI.WebControls.Button btnExit;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    /// <summary>
    /// Casts the context profile to DefaultProfile, so a profile of any other type makes this
    /// getter throw InvalidCastException.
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
        // Runs on postbacks too, so btnEdit_Click and btnDel_Click see the same id; a blank value
        // leaves m_strCID as the empty string.
        if (Utility.StringUtil.IsBlank(Request.QueryString["CID"]) == false)
        {
            m_strCID = Request.QueryString["CID"];//获取单据编号，如果没有则新增
        }
        if (!IsPostBack)
        {
            // With no CID, the current staff name is shown first. DateBand still queries with
            // CID='' and overwrites this label only if that query returns a row.
            if (m_strCID == "")
            {
                lblJXS.Text = Utility.UserInfo.StaffName.ToStr();
            }
            // Binding happens only on the first request, so the dynamically added gallery links
            // are not rebuilt on postback.
            DateBand();
            BindGLPhotoD();
            BindQJPhotoD();
        }
    }

    #region 界面初始化绑定
    private void DateBand()
    {
        System.Data.SqlClient.SqlParameter[] parameters = {
			new System.Data.SqlClient.SqlParameter("@chrNo",System.Data.SqlDbType.VarChar,50),
			new System.Data.SqlClient.SqlParameter("@chrSearch",System.Data.SqlDbType.VarChar,1000)};
        parameters[0].Value = "";
        // The filter goes to the procedure as text. Doubling quotes keeps the id inside the
        // literal, e.g. CID O'Neil gives " and a.CID='O''Neil'".
        parameters[1].Value = " and a.CID='" + m_strCID.Replace("'", "''") + "'";
        System.Data.DataView dv = new System.Data.DataView();
        dv = asdb.GetDataView("zfbConsM_Get", parameters);

        // With no rows every label stays unchanged; with several rows only the first is used.
        if (dv.Table.Rows.Count > 0)
        {
            lblName.Text = dv.Table.Rows[0]["YZName"].ToString();
            lblTel.Text = dv.Table.Rows[0]["YZTel"].ToString();
            lblAddress.Text = dv.Table.Rows[0]["YZAddress"].ToString();
            lblAddressDetail.Text = dv.Table.Rows[0]["YZAddressD"].ToString();
            lblJXS.Text = dv.Table.Rows[0]["StaffName"].ToString();
            lblDocNo.Text = dv.Table.Rows[0]["DocNo"].ToString();
            lblSGName.Text = dv.Table.Rows[0]["SGName"].ToString();
            lblSGTel.Text = dv.Table.Rows[0]["SGTel"].ToString();
            lblMemo.Text = dv.Table.Rows[0]["Memo"].ToString();
        }
    }

    //管理自提绑定
    private void BindGLPhotoD()
    {
        System.Data.SqlClient.SqlParameter[] parameters = {
			new System.Data.SqlClient.SqlParameter("@chrNo",System.Data.SqlDbType.VarChar,50),
			new System.Data.SqlClient.SqlParameter("@chrSearch",System.Data.SqlDbType.VarChar,1000)};
        parameters[0].Value = "";
        // The two galleries differ only in this DType value ('0' here, '1' in BindQJPhotoD) and in
        // the table cell that receives the links.
        parameters[1].Value = " and DType='0' and a.CID='" + m_strCID.Replace("'", "''") + "'";
        System.Data.DataView dv = new System.Data.DataView();
        dv = asdb.GetDataView("zfbConsD_Photo_Get", parameters);
        //管理自提图片数据绑定解析
        for (int i = 0; i < dv.Table.Rows.Count; i++)
        {
            // Each row adds one hyperlink wrapping a thumbnail, in query order.
            System.Web.UI.WebControls.Image img = new System.Web.UI.WebControls.Image();

            System.Web.UI.WebControls.HyperLink hLink = new System.Web.UI.WebControls.HyperLink();
            // The thumbnail and the link share the same ImgPath, so clicking opens the full image
            // in a new window. The integer sizes convert to pixel Units of 190 by 160.
            img.ImageUrl = dv.Table.Rows[i]["ImgPath"].ToString();
            img.Width = 190;
            img.Height = 160;
            hLink.Target = "_blank";
            hLink.NavigateUrl = dv.Table.Rows[i]["ImgPath"].ToString();
            hLink.Controls.Add(img);
            GLPhoto.Controls.Add(hLink);
        }
    }

    //客户 取件图片绑定
    private void BindQJPhotoD()
    {
        System.Data.SqlClient.SqlParameter[] parameters = {
			new System.Data.SqlClient.SqlParameter("@chrNo",System.Data.SqlDbType.VarChar,50),
			new System.Data.SqlClient.SqlParameter("@chrSearch",System.Data.SqlDbType.VarChar,1000)};
        parameters[0].Value = "";
        parameters[1].Value = " and DType='1' and a.CID='" + m_strCID.Replace("'", "''") + "'";
        System.Data.DataView dv = new System.Data.DataView();
        dv = asdb.GetDataView("zfbConsD_Photo_Get", parameters);
        //客户取件图片绑定
        for (int i = 0; i < dv.Table.Rows.Count; i++)
        {
            System.Web.UI.WebControls.Image img = new System.Web.UI.WebControls.Image();

            System.Web.UI.WebControls.HyperLink hLink = new System.Web.UI.WebControls.HyperLink();
            img.ImageUrl = dv.Table.Rows[i]["ImgPath"].ToString();
            img.Width = 190;
            img.Height = 160;
            hLink.Target = "_blank";
            hLink.NavigateUrl = dv.Table.Rows[i]["ImgPath"].ToString();
            hLink.Controls.Add(img);
            QJPhoto.Controls.Add(hLink);
        }
    }
    #endregion

    protected void btnAdd_Click(object sender, EventArgs e)
    {
        // Goes to the entry page without passing any id.
        Response.Redirect("SGBD.aspx");
    }

    protected void btnEdit_Click(object sender, EventArgs e)
    {
        // The id is appended as given; an empty m_strCID yields "ID=" with no value.
        Response.Redirect("SGBDDetails.aspx?ID=" + m_strCID);
    }

    protected void btnExit_Click(object sender, EventArgs e)
    {
        Response.Redirect("SGBDList.aspx");
    }

    protected void btnDel_Click(object sender, EventArgs e)
    {
        // Only the string "1" counts as success. Any other returned text is shown to the user as
        // the alert message before the redirect to the list.
        string result = ConsForm_SGBDList.SGBD_delID(m_strCID);
        if (result != "1")
        {
            Utility.JScript.AlertAndRedirect(result, "SGBDList.aspx");
            return;
        }
        // Reached only after a successful delete, since the failure branch returns early.
        Response.Redirect("SGBDList.aspx");
    }
}
