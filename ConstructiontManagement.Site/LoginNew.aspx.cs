/*
 * Handles login by mobile and password. Opening the page ends the current session, so the page
 * also works as a logout. The checkPwd page method trims the mobile, checks the pair and, on a
 * match, fills UserInfo with the staff number, name, mobile, user type and department that later
 * requests read. It returns a message string, or "1" on success.
 */
using System;
using System.Data;
using System.Web.Services;
using Bussiness.Module.BaseSet;
using Utility;

/// <summary>
/// 用户登录:手机号 + 密码,成功后写入 UserInfo 并进入 Index.aspx
/// </summary>
public partial class LoginNew : System.Web.UI.Page
{
    // 打开登录页即退出登录(AccountSettingV 的"退出登录"链接到此页)
    protected void Page_Load(object sender, EventArgs e)
    {
        Session.Abandon();
        CookiesHelper.RemoveCookie("ASP.NET_SessionId");
    }

    [WebMethod(EnableSession = true)]
    public static string checkPwd(string telephone, string pwd)
    {
        if (StringUtil.IsBlank(telephone) || StringUtil.IsBlank(pwd))
        {
            return "请填写手机号和密码";
        }
        DataSet ds = basStaff.CheckPassword(telephone.Trim(), pwd);
        // Two or more matching rows are refused in the same way as none.
        if (ds.Tables[0].Rows.Count != 1)
        {
            return "账号或密码不正确！";
        }
        DataRow row = ds.Tables[0].Rows[0];
        UserInfo.StaffNo = row["StaffNo"].ToStr();
        UserInfo.StaffName = row["StaffName"].ToStr();
        UserInfo.UserName = row["MobileTel"].ToStr();
        UserInfo.UserType = row["UserType"].ToStr();
        UserInfo.DeptNo = row["DeptNo"].ToStr();
        return "1";
    }
}
