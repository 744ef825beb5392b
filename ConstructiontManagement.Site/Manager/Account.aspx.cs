/*
 * Backs an account-management admin page whose first load checks for a back-office session, while
 * two session-enabled web methods answer client calls. AccountList runs a stored procedure keyed
 * by the signed-in staff number and returns its first table as JSON. DelAccount runs the
 * unsubscribe procedure for one account and, only when it succeeds, removes that account's files,
 * from object storage when OssHelper is enabled or from local folders otherwise, calling
 * SetReadOnly before each recursive delete.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Utility;
using Bussiness;
using System.Web.Services;
using System.Data.SqlClient;
using System.Data;
using Bussiness.Public;
using System.Data.Sql;

public partial class Maneger_Account : System.Web.UI.Page
{
	#region Attribute
	/// <summary>
	/// Staff number of the signed-in back-office user, set on first load only.
	/// </summary>
	public string staffNo;
	#endregion
	#region Button Event
	protected void Page_Load(object sender, EventArgs e)
	{
		// Postbacks skip the permission check and leave staffNo unset.
		if (IsPostBack)
		{
			return;
		}
		// An empty back-office staff name means no back-office login, so the user gets an alert
		// and is sent to the login page.
		if (String.IsNullOrEmpty(UserInfo.StaffName_BS))
		{
			JScript.AlertAndRedirect("无后台操作权限!", "LoginAdmin.aspx");
		}
		staffNo = UserInfo.StaffNo_BS;
	}

	/// <summary>
	/// 账户列表
	/// </summary>
	[WebMethod(EnableSession = true)]
	public static string AccountList()
	{
		AccessDB accessDB = new AccessDB();
		SqlParameter[] sqlParameters = new SqlParameter[] { new SqlParameter("@staffNo", SqlDbType.Int) };
		// The staff number is taken from the session rather than from client input.
		sqlParameters[0].Value = UserInfo.StaffNo_BS;
		return accessDB.GetDataSet("selectAccount_Admin", sqlParameters).Tables[0].ToJson();
	}

	[WebMethod(EnableSession = true)]
	public static string DelAccount(string unsubscribe)
	{
		try
		{
			AccessDB accessDB = new AccessDB();
			SqlParameter[] sqlParameters=new SqlParameter[] {
				new SqlParameter("@staffNo",SqlDbType.Int),
				new SqlParameter("@unsubscribe",SqlDbType.Int) };
			sqlParameters[0].Value = UserInfo.StaffNo_BS;
			sqlParameters[1].Value = unsubscribe;
			// Files are removed only after the procedure reports success; if a deletion then
			// throws, the procedure has already run but the caller gets the exception message
			// instead of "1".
			if (accessDB.ExecuteProcedure("unsubscribe", sqlParameters))
			{
				if (OssHelper.Enabled)
				{
					OssHelper.DeleteOssPrefix("userSource/" + unsubscribe);
					OssHelper.DeleteOssPrefix("userSource_GD/" + unsubscribe);
					OssHelper.DeleteOssPrefix("uploadFile/companyLogo/" + unsubscribe);
					OssHelper.DeleteOssPrefix("uploadFile/huxing/" + unsubscribe);
					OssHelper.DeleteOssPrefix("uploadFile/source/" + unsubscribe);
					OssHelper.DeleteOssPrefix("uploadFile/logo/" + unsubscribe);
					OssHelper.DeleteOssPrefix("uploadFile/bottom/" + unsubscribe);
					OssHelper.DeleteOssPrefix("userSource_GLT/" + unsubscribe);
				}
				else
				{
					string folderPath = HttpContext.Current.Server.MapPath("~/userSource/" + unsubscribe);
					string folderPath1 = HttpContext.Current.Server.MapPath("~/userSource_GD/" + unsubscribe);
					string folderPath2 = HttpContext.Current.Server.MapPath("~/uploadFile/companyLogo/" + unsubscribe);
					string folderPath3 = HttpContext.Current.Server.MapPath("~/uploadFile/huxing/" + unsubscribe);
					string folderPath4 = HttpContext.Current.Server.MapPath("~/uploadFile/source/" + unsubscribe);
					string folderPath5 = HttpContext.Current.Server.MapPath("~/userSource_GLT/" + unsubscribe);


					// Missing folders are skipped; attributes are cleared before each recursive
					// delete.
					if (System.IO.Directory.Exists(folderPath))
					{
						SetReadOnly(folderPath);
						System.IO.Directory.Delete(folderPath, true);
					}
					if (System.IO.Directory.Exists(folderPath1))
					{
						SetReadOnly(folderPath1);
						System.IO.Directory.Delete(folderPath1, true);

					}
					if (System.IO.Directory.Exists(folderPath2))
					{
						SetReadOnly(folderPath2);
						System.IO.Directory.Delete(folderPath2, true);
					}
					if (System.IO.Directory.Exists(folderPath3))
					{
						SetReadOnly(folderPath3);
						System.IO.Directory.Delete(folderPath3, true);
					}
					if (System.IO.Directory.Exists(folderPath4))
					{
						SetReadOnly(folderPath4);
						System.IO.Directory.Delete(folderPath4, true);
					}
					if (System.IO.Directory.Exists(folderPath5))
					{
						SetReadOnly(folderPath5);
						System.IO.Directory.Delete(folderPath5, true);
					}
				}
				// "1" tells the client the call succeeded; any other return value is a message
				// text.
				return "1";
			}
			return "删除失败";
		}
		catch (Exception exc)
		{
			return exc.Message;
		}
	}

	private static  void SetReadOnly(string dirPath)
	{
		// Gathers every nested directory and file so their attributes can be reset, since a
		// recursive Directory.Delete fails on read-only entries.
		string[] direectories = System.IO.Directory.GetDirectories(dirPath, "*.*", System.IO.SearchOption.AllDirectories);
		string[] files = System.IO.Directory.GetFiles(dirPath, "*.*", System.IO.SearchOption.AllDirectories);
		foreach (string s in direectories)
		{
			System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(s);
			// Zero clears every attribute flag, read-only included.
			dir.Attributes = 0;
		}
		foreach (string file in files)
		{
			System.IO.File.SetAttributes(file, System.IO.FileAttributes.Normal);
		}
	}
	#endregion 
}
