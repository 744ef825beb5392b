/*
 * Shows a work order's photos grouped by location for a signed-in user. Page_Load checks the login
 * and the ID query value, then passes the ID to ShowGroupSource. That method runs the stored
 * procedure selectImgInfoOfPiping and expects 23 result tables, in a fixed order. Each table goes
 * to GetShowSource, which turns it into one labelled row of thumbnails. The joined markup becomes
 * the inner HTML of ShowSource.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Bussiness;
using System.Data.SqlClient;

public class ConsForm_ShowP : System.Web.UI.Page
{
    /// <summary>
    /// Receives the finished photo markup, or "0" if the lookup fails.
    /// </summary>
    protected HtmlGenericControl ShowSource;
    protected HtmlForm form1;

    public string CID;//图片项目号
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request, so a postback neither checks again nor reloads the
        // images.
        if (!IsPostBack)
        {
            // Returns right after the redirect call so that no lookup runs for a user without a
            // staff number.
            if (string.IsNullOrEmpty(Utility.UserInfo.StaffNo))
            {
                Utility.JScript.AlertAndRedirect("请先登录查看!", "../loginnew.aspx");
                return;
            }
            if (string.IsNullOrEmpty(Request["ID"]))
            {
                Utility.JScript.AlertAndRedirect("无工单编号！", "SGBDList.aspx");
                return;
            }
            // CID is only assigned here, so it stays null on postbacks.
            CID = Request["ID"].ToString();

            //获取图片集
            string source = ShowGroupSource(CID);
            ShowSource.InnerHtml = source;
        }
    }
    /// <summary>
    /// 获取楼层的图片
    /// </summary>
    public static string ShowGroupSource(string CID)
    {
        // Any exception raised while fetching or building the markup is caught below, and the
        // method then returns "0".
        try
        {
            Bussiness.Public.AccessDB accDB = new Bussiness.Public.AccessDB();
            // Both parameters are typed Int but are given string values, so the staff number and
            // the ID must be numeric text.
            SqlParameter[] paras = { 
            new SqlParameter("@staffNo",SqlDbType.Int),
                        new SqlParameter("@projectID",SqlDbType.Int)
            
            };
            paras[0].Value = Utility.UserInfo.StaffNo;
            paras[1].Value = CID;
           DataSet ds= accDB.GetDataSet("selectImgInfoOfPiping", paras);
           // Table index i is rendered with group key i, so the procedure's result order must
           // match the switch in GetShowSource. If fewer than 23 tables come back, indexing throws
           // and the caller gets "0".
           return GetShowSource(CID, "0", ds.Tables[0]) +
                    GetShowSource(CID, "1", ds.Tables[1]) +
                    GetShowSource(CID, "2", ds.Tables[2]) +
                    GetShowSource(CID, "3", ds.Tables[3]) +
                    GetShowSource(CID, "4", ds.Tables[4]) +
                    GetShowSource(CID, "5", ds.Tables[5]) +
                    GetShowSource(CID, "6", ds.Tables[6]) +
                    GetShowSource(CID, "7", ds.Tables[7]) +
                    GetShowSource(CID, "8", ds.Tables[8]) +
                    GetShowSource(CID, "9", ds.Tables[9]) +
                    GetShowSource(CID, "10", ds.Tables[10]) +
                    GetShowSource(CID, "11", ds.Tables[11]) +
                    GetShowSource(CID, "12", ds.Tables[12]) +
                    GetShowSource(CID, "13", ds.Tables[13]) +
                    GetShowSource(CID, "14", ds.Tables[14]) +
                    GetShowSource(CID, "15", ds.Tables[15]) +
                    GetShowSource(CID, "16", ds.Tables[16]) +
                    GetShowSource(CID, "17", ds.Tables[17]) +
                    GetShowSource(CID, "18", ds.Tables[18]) +
                    GetShowSource(CID, "19", ds.Tables[19]) +
                    GetShowSource(CID, "20", ds.Tables[20]) +
                    GetShowSource(CID, "21", ds.Tables[21]) +
                    GetShowSource(CID, "22", ds.Tables[22]);
        }
        catch (Exception)
        {
            return "0";
        }
    }
    /// <summary>
    /// Builds the markup for one group: a badge with the group's name, then one clickable image for
    /// each row.
    /// </summary>
    private static string GetShowSource(string projectID, string groupValue, DataTable dt)
    { 
        string groupName = "";
        // A key outside 0 to 22 leaves groupName empty, and the heading then shows no text.
        switch (groupValue)
        { 
            case "0":
                groupName = "厨房";
                break;
            case "1":
                groupName = "主卫";
                break;
            case "2":
                groupName = "客卫";
                break;
            case "3":
                groupName = "过道";
                break;
            case "4":
                groupName = "客厅";
                break;
            case "5":
                groupName = "阳台";
                break;
            case "6":
                groupName = "试压";
                break;
            case "7":
                groupName = "其它";
                break;
            case "8":
                groupName = "地下室";
                break;
            case "9":
                groupName = "二楼主卫";
                break;
            case "10":
                groupName = "三楼主卫";
                break;
            case "11":
                groupName = "四楼主卫";
                break;
            case "12":
                groupName = "二楼客卫";
                break;
            case "13":
                groupName = "三楼客卫";
                break;
            case "14":
                groupName = "四楼客卫";
                break;
            case "15":
                groupName = "二楼过道";
                break;
            case "16":
                groupName = "三楼过道";
                break;
            case "17":
                groupName = "二楼阳台";
                break;
            case "18":
                groupName = "三楼阳台";
                break;
            case "19":
                groupName = "四楼阳台";
                break;
            case "20":
                groupName = "二楼客厅";
                break;
            case "21":
                groupName = "三楼客厅";
                break;
            case "22":
                groupName = "四楼客厅";
                break;
        }
        string strSource = "";
        // A group with no rows adds nothing at all, not even its heading, so empty locations
        // disappear from the page.
        if (dt.Rows.Count == 0)
        {
            return "";

        }
        strSource = "<div class='myRow'><span class='layui-badge layui-bg-green myTag'></span><span class='layui-badge-rim tittleSpan' >"+groupName+"</span>"; 
       // Counts images within this group only; for example, a group's third image gets Index=2 in
       // its link.
       int j = 0;
        foreach (DataRow dr in dt.Rows)
        {
            // The "../" prefix resolves imgPath from the parent of this page's folder. The click
            // opens CarouselSelf.aspx with the project, the group key and the image's position, so
            // the carousel can start at that image.
            strSource += "<img src='../" + dr["imgPath"] + "' class='showImg' onclick='location.href=\"CarouselSelf.aspx?CID=" + projectID + "&Group=" + groupValue + "&Index=" + j + "\"'/>";
            j++;
        }
        strSource += "</div>";

        return strSource;

    }
   
}
