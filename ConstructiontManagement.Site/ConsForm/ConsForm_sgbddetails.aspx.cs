/*
 * Saves a new work order entered on the page and redirects to the list page. The staff number
 * comes from the query string on first load and is kept in a page field. On save, the required
 * fields are checked first, then the work order number is checked for a duplicate. Next, the
 * owner's phone is looked up among system users, and the result picks which values go into the
 * main order row. A second row with the dealer and plumber details is then always written under
 * the same DocType and DocNo.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Utility;
using System.Data;
using System.Data.SqlClient;
using Bussiness;

public partial class ConsForm_SGBDDetails : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request reads the query string; on postback the StaffNo field keeps the
        // value the page sent back.
        if (!IsPostBack)
        {
            initData();
        }
    }
    //初始化数据
    private void initData()
    {
        // HttpRequest.QueryString keys are case-insensitive, so the "staffno" key used in the
        // redirects below also fills this.
        StaffNo.Value = Request.QueryString.Get("StaffNo");
    }
    //保存数据 
    protected void btnSaveAdd_Click(object sender, EventArgs e)
    {
        try
        {
            // On failure CheckRequireField has already shown its own alert, so nothing else
            // happens here.
            if (CheckRequireField())
            {
                //验证工单编码是否重复
                if (OrderNoIsSame(txtDocNo.Value))
                {
                    // The redirect reloads the form empty and passes on only the staff number.
                    Alert.AlertAndRedirect("该工单编码已存在，请重新输入！", "SGBDDetails.aspx?staffno=" + StaffNo.Value);
                    return;
                }
                string CreateUserID = StaffNo.Value;
                string UpdateUserID = StaffNo.Value;
                //验证业主是否为系统用户
                int StatusFlag = OwnerIsUser(txtTel.Value, "TP002");
                if (StatusFlag > 0)//业主是系统用户时正常保存
                {
                    // Both dates are set by the database's getdate(), and OrderStatus and Status
                    // are written as literals in the SQL text.
                    string addSql = "INSERT INTO Auto_ConsInfo_TB(OrderStatus,Title,DocType,DocNo,Name,Tel,CreateUserID,CreateDate,UpdateUserID,UpdateDate,Address,AddressDetail,Status) VALUES('O0001',@Title,@DocType,@DocNo,@Name,@Tel,@CreateUserID,getdate(),@UpdateUserID,getdate(),@Address,@AddressDetail,'1')";
                    SqlParameter[] infoparams = new SqlParameter[]
          {
            new SqlParameter("@OrderStatus","O0001"),
            new SqlParameter("@Title",Title.Value),
            new SqlParameter("@DocType",Request.QueryString.Get("doctype") ?? ""),
            new SqlParameter("@DocNo",txtDocNo.Value),
            new SqlParameter("@Name",txtName.Value),
            new SqlParameter("@Tel",txtTel.Value),
            new SqlParameter("@CreateUserID",CreateUserID),
            new SqlParameter("@CreateDate",DateTime.Now.ToString()),
            new SqlParameter("@UpdateUserID",UpdateUserID),
            new SqlParameter("@UpdateDate",DateTime.Now.ToString()),
            new SqlParameter("@Address",txtAddress.Value),
           new SqlParameter("@AddressDetail",txtAddressDetail.Value),
            new SqlParameter("@Status","1")
          };
                    DBhelper.ExecNonqueryForSql(addSql, infoparams);
                }
                else//业主不是系统用户时保存为离散施工-未关联
                {
                    // Differs from the other branch only in the literal OrderStatus 'O0002' and
                    // the added OwnerStatus 'S1002'.
                    string addSql = "INSERT INTO Auto_ConsInfo_TB(OrderStatus,OwnerStatus,Title,DocType,DocNo,Name,Tel,CreateUserID,CreateDate,UpdateUserID,UpdateDate,Address,AddressDetail,Status) VALUES('O0002','S1002',@Title,@DocType,@DocNo,@Name,@Tel,@CreateUserID,getdate(),@UpdateUserID,getdate(),@Address,@AddressDetail,'1')";
                    SqlParameter[] infoparams = new SqlParameter[]
          {
            new SqlParameter("@OrderStatus","O0002"),
                     new SqlParameter("@OwnerStatus","S1002"),
                     new SqlParameter("@Title",Title.Value),
            new SqlParameter("@DocType",Request.QueryString.Get("doctype") ?? ""),
            new SqlParameter("@DocNo",txtDocNo.Value),
            new SqlParameter("@Name",txtName.Value),
            new SqlParameter("@Tel",txtTel.Value),
            new SqlParameter("@CreateUserID",CreateUserID),
            new SqlParameter("@CreateDate",DateTime.Now.ToString()),
            new SqlParameter("@UpdateUserID",UpdateUserID),
            new SqlParameter("@UpdateDate",DateTime.Now.ToString()),
            new SqlParameter("@Address",txtAddress.Value),
           new SqlParameter("@AddressDetail",txtAddressDetail.Value),
            new SqlParameter("@Status","1")
          };
                    DBhelper.ExecNonqueryForSql(addSql, infoparams);
                }
                //水工基本信息表增加水工
                string addSqlOtherinfo = "INSERT Auto_ConsInfoOtherInfo_TB(DocType,DocNo,JXS,SGName,SGTel,Memo,CreateDate,CreateUserID,UpdateDate,UpdateUserID)" +
                "VALUES(@DocType,@DocNo,@JXS,@SGName,@SGTel,@Memo,getdate(),@CreateUserID,getdate(),@UpdateUserID)";
                // DocType and DocNo match the main row, which is how the two rows are tied
                // together.
                SqlParameter[] otherparams = new SqlParameter[]
          {
            new SqlParameter("@DocType",Request.QueryString.Get("doctype") ?? ""),
            new SqlParameter("@DocNo",txtDocNo.Value),
            new SqlParameter("@JXS",txtJXS.Value),
            new SqlParameter("@SGName",txtSGName.Value),
            new SqlParameter("@SGTel",txtSGTel.Value),
            new SqlParameter("@Memo",txtMemo.Value),
            new SqlParameter("@CreateUserID",CreateUserID),
            new SqlParameter("@UpdateUserID",UpdateUserID)
          };
                // This is a separate call from the main insert, and an exception from either one
                // goes to the catch below.
                DBhelper.ExecNonqueryForSql(addSqlOtherinfo, otherparams);
                // The doctype from the query string is passed on, so the list page opens on the
                // same document type.
                Alert.AlertAndRedirect("保存成功", "CS_FiltraConsForm.aspx?&staffno=" + StaffNo.Value + "&doctype=" + Request.QueryString.Get("doctype"));
            }

        }
        catch (Exception ex)
        {
            // Any exception, including database errors, only shows its message, and the page stays
            // as it is.
            Alert.Show(ex.Message);
        }
    }
    #region 检测工单编码是否存在 ，存在返回True,不存在返回False
    private bool OrderNoIsSame(string orderNo)
    {
        StringBuilder strSql = new StringBuilder();
        // Counts rows with Status=1 that have this DocNo and DocType, after quotes are doubled;
        // for example, A'1 is sent as 'A''1'.
        strSql.Append(@"select COUNT(id) from Auto_ConsInfo_TB where DocNO='" + SqlText(orderNo) + "'  and Status=1 and DocType='"+ SqlText(Request.QueryString.Get("doctype")) +"'");
        var num=DBhelper.GetSingleforsql(strSql.ToString());
        // A result that is not numeric, such as a null from the query, counts as "no duplicate".
        if (Utils.ChkNumber(num))
        {
            if (Utils.StrToInt(num) > 0)
                return true;
            return false;
        }
        else
        {
            return false;
        }
    }
    #endregion
    /// <summary>
    /// 检验必填字段是否填写
    /// </summary>
    private bool CheckRequireField()
    {
        bool flag = false;
        // Checks run in this order, and only the first empty field is reported; the trim applies
        // to the check only, and the stored values keep their spaces.
        if (Title.Value.Trim() == "")
        {
            Alert.Show("信息标题不可为空！");
        }
        else if (txtName.Value.Trim() == "")
        {
            Alert.Show("业主姓名不可为空！");
        }
        else if (txtDocNo.Value.Trim() == "")
        {
            Alert.Show("工单号不可为空！");
        }
        else if (txtSGName.Value.Trim() == "")
        {
            Alert.Show("水工姓名不可为空！");
        }
        else if (txtSGTel.Value.Trim() == "")
        {
            Alert.Show("水工手机号不可为空！");
        }
        else if (txtTel.Value.Trim() == "")
        {
            Alert.Show("业主手机号不可为空！");
        }
        else if (txtJXS.Value.Trim() == "")
        {
            Alert.Show("经销商姓名不可为空！");
        }
        else
        {
            flag = true;
        }
        return flag;
    }
    /// <summary>
    /// 验证手机号是否是系统业主，是返回1，不是返回0
    /// </summary>
    /// <param name="tel">业主手机号</param>
    /// <param name="usertype">角色编码</param>
    /// <returns>是为1,不是为0</returns>
    public static int OwnerIsUser(string tel, string usertype)
    {
        int flag = 0;
        try
        {
            // STUFF with length 0 at position 1 puts 'N' in front of Staff_NO, but only the row
            // count is used; the unit comes from the UnitID app setting.
            string strSql = "select STUFF(Staff_NO,1,0,'N') Staff_NO from  BND_Staff_TB where Unit_NO = '"+ SqlText(System.Configuration.ConfigurationManager.AppSettings["UnitID"]) + "' and Mobile_NO = '" + SqlText(tel) + "' and UserType='" + SqlText(usertype) + "' and status = 1";
            DataTable dt = DBhelper.QueryToDataTablenull(strSql);
            if (dt.Rows.Count > 0)
                flag = 1;
        }
        catch
        {

        }
        return flag;
    }
    /// <summary>
    /// 转义SQL字符串中的单引号
    /// </summary>
    private static string SqlText(string value)
    {
        // A null becomes an empty string, so callers always get a string to put between quotes.
        return (value ?? "").Replace("'", "''");
    }
}
