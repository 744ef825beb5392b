/*
 * Handles HTTP requests for construction-site records by branching on the "procName" query-string
 * value and writing the chosen routine's string result as plain text. Create and edit forms are
 * packed into one XML document, escaped by XmlText, and sent to Public.SaveDataXML under
 * "constructionSiteAddNew"; a flag attribute of 1 or 2 tells the two apart. The paging routines
 * turn optional form filters into SQL fragments escaped by SqlText and hand them to a Public
 * paging method. They then serialize the returned DataSet as JSON with code, msg, count, data and,
 * for some queries, right. The VR-settings save builds one UPDATE statement for Public.ExcuteSql,
 * limited to rows the current user or their subordinates own.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Data;
using Bussiness.Public;
using Utility;

/// <summary>
/// Implementing IRequiresSessionState makes ASP.NET load read/write session state before
/// ProcessRequest runs.
/// </summary>
public class MyConstructionSiteSaveHandler : IHttpHandler, IRequiresSessionState
{
    public void ProcessRequest(HttpContext context)
    {
        context.Response.ContentType = "text/plain";
        object returnValue = "";
        // If the query string has no procName, the indexer returns null and ToString throws
        // NullReferenceException, so the request fails before any branch runs.
        string procName = context.Request.QueryString["procName"].ToString();
        // Names are matched exactly and case-sensitively; a name that matches no branch leaves
        // returnValue as "", so the response body is empty.
        if (procName == "SiteSaveadd")
        {
            returnValue = GetDataForAllFrom(context);
        }
        else if (procName == "SiteSaveUpdate")
        {
            returnValue = SiteSaveUpdate(context);
        }
        else if (procName == "MyConstructionSite_Page")
        {
            returnValue = MyConstructionSite_Page(context);
        }
        else if (procName == "MyConstructionSite_Pagelogin")
        {
            returnValue = MyConstructionSite_Pagelogin(context);
        }
        else if (procName == "SiteSaveaddVR")
        {
            returnValue = SiteSaveaddVR(context);
        }
        else if (procName == "CompletedConstructionSite_Pagelogin")
        {
            returnValue = CompletedConstructionSite_Pagelogin(context);
        }
        else if (procName == "SGBDList_Pagelogin")
        {
            returnValue = SGBDList_Pagelogin(context);
        }

        else if (procName == "SGBDList_Page")
        {
            returnValue = SGBDList_Page(context);
        }
        // Each branch returns a string (some typed as object), so ToString writes the JSON or
        // result text unchanged.
        context.Response.Write(returnValue.ToString());
    }
    /// <summary>
    /// 新建施工单弹出界面新增
    /// </summary>
    /// <param name="context"></param>
    /// <returns></returns>
    public string GetDataForAllFrom(HttpContext context)
    {
        // Every field is read with ToString, so a form that omits any one of them, even an empty
        // one, throws NullReferenceException; the client must post all fields.
        string StaffNo = context.Request.Form["StaffNo"].ToString();
        string Title = context.Request.Form["Title"].ToString();
        string Region = context.Request.Form["Region"].ToString();
        string InformationType = context.Request.Form["InformationType"].ToString();
        string SiteState = context.Request.Form["SiteState"].ToString();
        string DetailedAddress = context.Request.Form["DetailedAddress"].ToString();
        string RoomType1 = context.Request.Form["RoomType1"].ToString();
        string RoomType2 = context.Request.Form["RoomType2"].ToString();
        string RoomType3 = context.Request.Form["RoomType3"].ToString();
        string ArchitectureAcreage = context.Request.Form["ArchitectureAcreage"].ToString();
        string RenovationTotalPrice = context.Request.Form["RenovationTotalPrice"].ToString();
        string DecorationStyle = context.Request.Form["DecorationStyle"].ToString();
        string DecorationMethod = context.Request.Form["DecorationMethod"].ToString();
        string BuildingInformation = context.Request.Form["BuildingInformation"].ToString();
        string Contacts = context.Request.Form["Contacts"].ToString();
        string ContactNumber = context.Request.Form["ContactNumber"].ToString();
        string HouseDescription = context.Request.Form["HouseDescription"].ToString();
        string procName = context.Request.Form["procName"].ToString();
        string DocNo = context.Request.Form["DocNo"].ToString();
        // Values sit in single-quoted attributes, so XmlText must turn an apostrophe into &apos;
        // to keep the attribute closed. For example, Contacts O'Neil is sent as O&apos;Neil. The
        // literal flag='1' marks this document as a new record for the shared save procedure.
        string returnValue = Public.SaveDataXML("<root><ConstructionSite StaffNo='" + XmlText(StaffNo) + "' Title='" + XmlText(Title) + "' DocNo='" + XmlText(DocNo) + "' Region='" + XmlText(Region) + "' DetailedAddress='" + XmlText(DetailedAddress) + "' RoomType1='" + XmlText(RoomType1) + "' RoomType2='" + XmlText(RoomType2) + "' RoomType3='" + XmlText(RoomType3) + "' ArchitectureAcreage='" + XmlText(ArchitectureAcreage) + "' RenovationTotalPrice='" + XmlText(RenovationTotalPrice) + "' DecorationStyle='" + XmlText(DecorationStyle) + "' flag='1' BuildingInformation='" + XmlText(BuildingInformation) + "' Contacts='" + XmlText(Contacts) + "' ContactNumber='" + XmlText(ContactNumber) + "' InformationType='" + XmlText(InformationType) + "' SiteState='" + XmlText(SiteState) + "' DecorationMethod='" + XmlText(DecorationMethod) + "' HouseDescription='" + XmlText(HouseDescription) + "'></ConstructionSite></root>", "constructionSiteAddNew");
        // The save result is placed between quotes under key "d"; a result of ok gives {"d":"ok"}.
        return "{\"d\":\"" + returnValue + "\"}";
    }
    /// <summary>
    /// 编辑施工单保存
    /// </summary>
    /// <param name="context"></param>
    /// <returns></returns>
    public string SiteSaveUpdate(HttpContext context)
    {
        // strID is sent as the ID attribute and identifies the record being edited, which the
        // create path does not send.
        string strID = context.Request.Form["strID"].ToString();
        string InformationType = context.Request.Form["InformationType"].ToString();
        string SiteState = context.Request.Form["SiteState"].ToString();
        string Title = context.Request.Form["Title"].ToString();
        string Region = context.Request.Form["Region"].ToString();
        string DetailedAddress = context.Request.Form["DetailedAddress"].ToString();
        string RoomType1 = context.Request.Form["RoomType1"].ToString();
        string RoomType2 = context.Request.Form["RoomType2"].ToString();
        string RoomType3 = context.Request.Form["RoomType3"].ToString();
        string ArchitectureAcreage = context.Request.Form["ArchitectureAcreage"].ToString();
        string RenovationTotalPrice = context.Request.Form["RenovationTotalPrice"].ToString();
        string DecorationStyle = context.Request.Form["DecorationStyle"].ToString();
        string DecorationMethod = context.Request.Form["DecorationMethod"].ToString();
        string BuildingInformation = context.Request.Form["BuildingInformation"].ToString();
        string Contacts = context.Request.Form["Contacts"].ToString();
        string ContactNumber = context.Request.Form["ContactNumber"].ToString();
        string procName = context.Request.Form["procName"].ToString();
        string HouseDescription = context.Request.Form["HouseDescription"].ToString();
        string DocNo = context.Request.Form["DocNo"].ToString();
        // The same "constructionSiteAddNew" name is used as for creation; flag='2' is what marks
        // this document as an edit of the record named by ID.
        string returnValue = Public.SaveDataXML("<root><ConstructionSite ID='" + XmlText(strID) + "' Title='" + XmlText(Title) + "' Region='" + XmlText(Region) + "' DetailedAddress='" + XmlText(DetailedAddress) + "' RoomType1='" + XmlText(RoomType1) + "' RoomType2='" + XmlText(RoomType2) + "' RoomType3='" + XmlText(RoomType3) + "' ArchitectureAcreage='" + XmlText(ArchitectureAcreage) + "' RenovationTotalPrice='" + XmlText(RenovationTotalPrice) + "' DecorationStyle='" + XmlText(DecorationStyle) + "' flag='2' BuildingInformation='" + XmlText(BuildingInformation) + "' Contacts='" + XmlText(Contacts) + "' ContactNumber='" + XmlText(ContactNumber) + "' InformationType='" + XmlText(InformationType) + "' SiteState='" + XmlText(SiteState) + "' DecorationMethod='" + XmlText(DecorationMethod) + "' HouseDescription='" + XmlText(HouseDescription) + "' DocNo='" + XmlText(DocNo) + "'></ConstructionSite></root>", "constructionSiteAddNew");
        return "{\"d\":\"" + returnValue + "\"}";
    }

    /// <summary>
    /// Builds optional filter fragments for a list keyed on TrnDate, DocNo and Title, then returns
    /// one page of rows with the total count.
    /// </summary>
    private object SGBDList_Page(HttpContext context)
    {
        string strNo = context.Request.Form["strNo"].ToString();
        // page and limit are converted with the Utility ToInt extension and passed to the paging
        // call unchanged.
        int page = context.Request.Form["page"].ToInt();
        int limit = context.Request.Form["limit"].ToInt();
        string procName = context.Request.Form["procName"].ToString();
        string test1 = context.Request.Form["test1"].ToString();
        string test2 = context.Request.Form["test2"].ToString();
        string Title = context.Request.Form["Title"].ToString();
        // Title changes from the search text into a SQL fragment, or stays "" so no condition is
        // added. For example, A'B becomes " and( a.DocNo like '%A''B%' or a.Title like '%A''B%')".
        if (Title != "")
        {
            Title = " and( a.DocNo like '%" + SqlText(Title) + "%' or a.Title like '%" + SqlText(Title) + "%')";
        }
        if (test1 != "")
        {
            // test1 is the start date; the fragment keeps rows whose TrnDate is on or after it.
            test1 = " and a.TrnDate >= '" + SqlText(test1) + "'";
        }
        if (test2 != "")
        {
            // Adding one day to the end date makes that whole day count. An end date D passes rows
            // up to and including midnight at the start of D+1.
            test2 = " and a.TrnDate <= DATEADD(DAY,1,'" + SqlText(test2) + "')";
        }
        // The first table of the result carries the total count and the second carries the page
        // rows; the code below depends on that order.
        DataSet ds = Public.DisplayDataPagingSGBD(strNo, page, limit, procName, test1, test2, Title);
        string count = "0";
        // If the count table has no rows, count stays "0". The count is written as a quoted JSON
        // string, not a number.
        if (ds.Tables[0].Rows.Count > 0)
        {
            count = ds.Tables[0].Rows[0]["Count"].ToStr();
        }
        string data = ds.Tables[1].ToJson();
        string result = "{\"code\":0,\"msg\":\"\",\"count\":\"" + count + "\",\"data\":" + data + "}";
        return result;
    }

    /// <summary>
    /// 我的施工单查询
    /// </summary>
    /// <param name="context"></param>
    /// <returns></returns>
    private object MyConstructionSite_Page(HttpContext context)
    {
        // Each of these form fields must be posted, even when empty, because ToString on a missing
        // one throws.
        string strNo = context.Request.Form["strNo"].ToString();
        string SiteState = context.Request.Form["SiteState"].ToString();
        string InformationType = context.Request.Form["InformationType"].ToString();
        int page = context.Request.Form["page"].ToInt();
        int limit = context.Request.Form["limit"].ToInt();
        string procName = context.Request.Form["procName"].ToString();
        string test1 = context.Request.Form["test1"].ToString();
        string test2 = context.Request.Form["test2"].ToString();
        string Title = context.Request.Form["Title"].ToString();
        // ProcessRequest calls this method only when the query-string procName has this exact
        // value, so from that caller the block always runs and the filters are always rewritten as
        // SQL fragments.
        if (context.Request.QueryString["procName"].ToString() == "MyConstructionSite_Page")
        {
            if (Title != "")
            {
                Title = " and (a.Title like '%" + SqlText(Title) + "%' or a.DocNo like '%" + SqlText(Title) + "%')";
            }
            if (test1 != "")
            {
                // Here the date range filters on CreateDate, where the SGBD list filters on
                // TrnDate.
                test1 = " and a.CreateDate >= '" + SqlText(test1) + "'";
            }
            if (test2 != "")
            {
                test2 = " and a.CreateDate <= DATEADD(DAY,1,'" + SqlText(test2) + "')";
            }
            // The value "5" means "any type" and adds no condition; any other value becomes an
            // equality test. For example, 2 gives " and a.InformationType='2'".
            if (InformationType == "5")
            {
                InformationType = "";
            }
            else
            {
                InformationType = " and a.InformationType='" + SqlText(InformationType) + "'";
            }
            // SiteState uses the same rule: "5" adds no filter, and any other value is compared
            // for equality.
            if (SiteState == "5")
            {
                SiteState = "";
            }
            else
            {
                SiteState = " and a.SiteState='" + SqlText(SiteState) + "'";
            }
        }

        // The fragments are passed as strings that begin with " and", or as empty strings, so the
        // paging method can append them to its own WHERE clause.
        DataSet ds = Public.DisplayDataPagingMyConstructionSite(strNo, SiteState, InformationType, page, limit, procName, test1, test2, Title);
        string count = "0";
        if (ds.Tables[0].Rows.Count > 0)
        {
            count = ds.Tables[0].Rows[0]["Count"].ToStr();
        }
        string data = ds.Tables[1].ToJson();
        // This result set has a third table, sent to the client as "right" next to the page rows.
        string right = ds.Tables[2].ToJson();
        string result = "{\"code\":0,\"msg\":\"\",\"count\":\"" + count + "\",\"data\":" + data + ",\"right\":" + right + "}";
        return result;
    }

    /// <summary>
    /// Unfiltered variant: only the owner number, page, limit and the posted procName go to the
    /// paging call, and no SQL fragments are built.
    /// </summary>
    private object MyConstructionSite_Pagelogin(HttpContext context)
    {
        string strNo = context.Request.Form["strNo"].ToString();
        int page = context.Request.Form["page"].ToInt();
        int limit = context.Request.Form["limit"].ToInt();
        string procName = context.Request.Form["procName"].ToString();
        // The same paging call serves three routines; only the posted procName and the number of
        // tables read from the result differ.
        DataSet ds = Public.DisplayDataPagingMyConstructionSitelogin(strNo, page, limit, procName);
        string count = "0";
        if (ds.Tables[0].Rows.Count > 0)
        {
            count = ds.Tables[0].Rows[0]["Count"].ToStr();
        }
        string data = ds.Tables[1].ToJson();
        string right = ds.Tables[2].ToJson();
        string result = "{\"code\":0,\"msg\":\"\",\"count\":\"" + count + "\",\"data\":" + data + ",\"right\":" + right + "}";
        return result;
    }
    private object SGBDList_Pagelogin(HttpContext context)
    {
        string strNo = context.Request.Form["strNo"].ToString();
        int page = context.Request.Form["page"].ToInt();
        int limit = context.Request.Form["limit"].ToInt();
        string procName = context.Request.Form["procName"].ToString();
        // This reads only the count table and the rows table, so the JSON has no "right" key.
        DataSet ds = Public.DisplayDataPagingMyConstructionSitelogin(strNo, page, limit, procName);
        string count = "0";
        if (ds.Tables[0].Rows.Count > 0)
        {
            count = ds.Tables[0].Rows[0]["Count"].ToStr();
        }
        string data = ds.Tables[1].ToJson();
        string result = "{\"code\":0,\"msg\":\"\",\"count\":\"" + count + "\",\"data\":" + data + "}";
        return result;
    }
    /// <summary>
    /// 成交楼盘查询
    /// </summary>
    /// <param name="context"></param>
    /// <returns></returns>
    private object CompletedConstructionSite_Pagelogin(HttpContext context) {
        string strNo = context.Request.Form["strNo"].ToString();
        int page = context.Request.Form["page"].ToInt();
        int limit = context.Request.Form["limit"].ToInt();
        string procName = context.Request.Form["procName"].ToString();
        // Uses the same paging call as MyConstructionSite_Pagelogin and gives the same JSON shape,
        // including "right" from the third table.
        DataSet ds = Public.DisplayDataPagingMyConstructionSitelogin(strNo, page, limit, procName);
        string count = "0";
        if (ds.Tables[0].Rows.Count > 0)
        {
            count = ds.Tables[0].Rows[0]["Count"].ToStr();
        }
        string data = ds.Tables[1].ToJson();
        string right = ds.Tables[2].ToJson();
        string result = "{\"code\":0,\"msg\":\"\",\"count\":\"" + count + "\",\"data\":" + data + ",\"right\":" + right + "}";
        return result;
    }

    /// <summary>
    /// VR参数
    /// </summary>
    /// <param name="context"></param>
    /// <returns></returns>
    public string SiteSaveaddVR(HttpContext context)
    {
        // Each of the eleven IF flags and the five text settings below is written to a column of
        // the same name, so a missing form field throws before any update.
        string IFgyroscope = context.Request.Form["IFgyroscope"].ToString(); //陀螺仪
        string IFVRcomponents = context.Request.Form["IFVRcomponents"].ToString(); //VR部件
        string IFmessage = context.Request.Form["IFmessage"].ToString(); //留言
        string IFshare = context.Request.Form["IFshare"].ToString(); //分享
        string IFFabulous = context.Request.Form["IFFabulous"].ToString(); //点赞
        string IFHuxing = context.Request.Form["IFHuxing"].ToString(); //户型
        string IFAsteroid = context.Request.Form["IFAsteroid"].ToString(); //小行星
        string IFPopularity = context.Request.Form["IFPopularity"].ToString(); //热度
        string IFBrowsePasswords = context.Request.Form["IFBrowsePasswords"].ToString(); //浏览密码
        string IFRollingCaptions = context.Request.Form["IFRollingCaptions"].ToString(); //滚动字幕
        string IFProjectRotation = context.Request.Form["IFProjectRotation"].ToString(); //项目轮播
        string FirstScene = context.Request.Form["FirstScene"].ToString();
        string SkinFormwork = context.Request.Form["SkinFormwork"].ToString();
        string OfficialWebAddress = context.Request.Form["OfficialWebAddress"].ToString();
        string BrowsePasswords = context.Request.Form["BrowsePasswords"].ToString();
        string RollingCaptionsText = context.Request.Form["RollingCaptionsText"].ToString();
        string ID = context.Request.Form["ID"].ToString();
        // The WHERE clause changes a row only if its ID matches and its StaffNo is either the
        // current user's StaffNo or that of a staff member whose SuperiorAccount is the current
        // user. If no row qualifies, nothing is updated.
        string result = Public.ExcuteSql("Update MyConstructionSite set IFgyroscope='" + SqlText(IFgyroscope) + "',IFVRcomponents='" + SqlText(IFVRcomponents) + "',IFmessage='" + SqlText(IFmessage) + "',IFshare='" + SqlText(IFshare) + "',IFFabulous='" + SqlText(IFFabulous) + "',IFHuxing='" + SqlText(IFHuxing) + "',IFAsteroid='" + SqlText(IFAsteroid) + "',IFPopularity='" + SqlText(IFPopularity) + "',IFBrowsePasswords='" + SqlText(IFBrowsePasswords) + "',IFRollingCaptions='" + SqlText(IFRollingCaptions) + "',IFProjectRotation='" + SqlText(IFProjectRotation) + "',FirstScene='" + SqlText(FirstScene) + "',SkinFormwork='" + SqlText(SkinFormwork) + "',OfficialWebAddress='" + SqlText(OfficialWebAddress) + "',BrowsePasswords='" + SqlText(BrowsePasswords) + "',RollingCaptionsText='" + SqlText(RollingCaptionsText) + "'  where ID='" + SqlText(ID) + "' and StaffNo in (select StaffNo from basStaff where StaffNo='" + SqlText(UserInfo.StaffNo) + "' or SuperiorAccount='" + SqlText(UserInfo.StaffNo) + "')");
        // The ExcuteSql result is returned as is, not wrapped as {"d":...} like the other two
        // saves, so the client must parse it differently.
        return result;
    }

    /// <summary>
    /// SQL字符串字面量转义
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    private static string SqlText(string value)
    {
        // A null value passes through unchanged. Otherwise each single quote is doubled so it
        // stays part of the SQL string literal; for example, O'Neil becomes O''Neil.
        return value == null ? value : value.Replace("'", "''");
    }

    /// <summary>
    /// XML属性值转义
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    private static string XmlText(string value)
    {
        // SecurityElement.Escape replaces <, >, &, " and ' with XML entities. A null value is
        // returned as null.
        return value == null ? value : System.Security.SecurityElement.Escape(value);
    }

    public bool IsReusable
    {
        get
        {
            // Returning false tells ASP.NET not to reuse this handler instance for later requests.
            return false;
        }
    }
}
