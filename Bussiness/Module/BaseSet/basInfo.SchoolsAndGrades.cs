/*
 * Wraps the school, grade and info-item stored procedures and binds lookup lists for the web
 * pages. Reads go through Public.DisplayData and take the first table's DefaultView; saves build a
 * "BusinessDb" stored-procedure command with an output parameter and return it as text, or the
 * exception message on failure. Info items are read through GetDataInfo_Cache, which keeps a
 * DataView in HttpRuntime.Cache for 600 seconds. In the province, city and county binders the
 * value chosen in one list is the parent number for the next.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Bussiness.Public;

namespace Bussiness.Module.BaseSet
{
	//学校表：basSchool
	//学校年级表：basGrade
	public partial class basInfo
	{
		/// <summary>
		/// Tables[0] of the returned DataSet is indexed directly, so only the procedure's first
		/// result set is exposed.
		/// </summary>
		public static DataView GetData(string strSchoolNo,string strSearch)
        {
			return Bussiness.Public.Public.DisplayData(strSchoolNo, strSearch, "basSchoolGet").Tables[0].DefaultView;
        }
        public static string DeleteBase(string strSchoolNo)
        {
            return Bussiness.Public.Public.DeleteBase(strSchoolNo, "basSchoolDel");
        }

        /// <summary>
        /// Add and edit go to the same procedure; strFlag is passed as chrFlag and the chrReturnNo
        /// output, at most 10 characters, is returned.
        /// </summary>
        public static string SaveData(string strSchoolNo, string strSchName, string strSchShortName, string strAreaNo, string strAddress, string strStaffName, string strTel, string strFlag)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            System.Data.Common.DbCommand cm = db.GetStoredProcCommand("basSchoolAdd");

            db.AddInParameter(cm, "chrSchoolNo", DbType.String, strSchoolNo);
            db.AddInParameter(cm, "chrSchName", DbType.String, strSchName);
            db.AddInParameter(cm, "chrSchShortName", DbType.String, strSchShortName);
            db.AddInParameter(cm, "chrAreaNo", DbType.String, strAreaNo);
            db.AddInParameter(cm, "chrAddress", DbType.String, strAddress);
            db.AddInParameter(cm, "chrStaffName", DbType.String, strStaffName);
            db.AddInParameter(cm, "chrTel", DbType.String, strTel);
            db.AddInParameter(cm, "chrFlag", DbType.String, strFlag);
            db.AddOutParameter(cm, "chrReturnNo", DbType.String, 10);

            try
            {
                db.ExecuteNonQuery(cm);
                return db.GetParameterValue(cm, "chrReturnNo").ToString();
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
        public static DataView GetDataGrade(string strSchoolNo, string strSearch)
        {
            return Bussiness.Public.Public.DisplayData(strSchoolNo, strSearch, "basGradeGet").Tables[0].DefaultView;
        }
        public static string DeleteBaseGrade(string strSchoolNo)
        {
            return Bussiness.Public.Public.DeleteBase(strSchoolNo, "basGradeDel");
        }

        public static string SaveDataGrade(string strGradeNo, string strGradeName, string strSchoolNo,  string strFlag)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            System.Data.Common.DbCommand cm = db.GetStoredProcCommand("basGradeAdd");

            db.AddInParameter(cm, "chrGradeNo", DbType.String, strGradeNo);
            db.AddInParameter(cm, "chrGradeName", DbType.String, strGradeName);
            db.AddInParameter(cm, "chrSchoolNo", DbType.String, strSchoolNo);
            db.AddInParameter(cm, "chrFlag", DbType.String, strFlag);
            db.AddOutParameter(cm, "chrReturnNo", DbType.String, 10);

            try
            {
                db.ExecuteNonQuery(cm);
                return db.GetParameterValue(cm, "chrReturnNo").ToString();
            }
            catch (Exception e)
            {
                return e.Message;
            }
        } 
        public void BindBasInfo(DropDownList ddlBasInfo,string strItemNo)
        {
            // strItemNo is both the cache key and, quote-doubled, the ItemNo filter, so each item
            // number keeps its own cached list.
            DataView dv = GetDataInfo_Cache(strItemNo, " and a.ItemNo='" + EscapeSql(strItemNo) + "'");
            ddlBasInfo.DataSource = dv;
            ddlBasInfo.DataTextField = "InfoName";
            ddlBasInfo.DataValueField = "IDNo";
            ddlBasInfo.DataBind();
            ddlBasInfo.Items.Insert(0, new ListItem("", "0"));
        }
        public DataView GetDataInfo_Cache(string strItemNo, string strSearch)
        {
            DataView dv;
            // The cache is keyed only by strItemNo and is shared across the application, so within
            // the 600 seconds every caller with the same key gets the same DataView even if its
            // strSearch differs.
            if (HttpRuntime.Cache[strItemNo] == null)
            {
                dv = GetDataInfo("", strSearch);
                // Absolute expiry 600 seconds from now with TimeSpan.Zero as sliding expiry: reads
                // do not extend the lifetime, and the query runs again once the entry lapses.
                HttpRuntime.Cache.Add(strItemNo, dv, null, DateTime.Now.AddSeconds(600), TimeSpan.Zero, System.Web.Caching.CacheItemPriority.High, null); //初始的数据放到缓存中
            }
            else
            {
                dv = (DataView)HttpRuntime.Cache[strItemNo];
            }
            return dv;
        }
        public void BindProvince(DropDownList ddlProvince)
        {
            DataView dv = Area.GetData("", " and a.Type='0'");
            ddlProvince.DataSource = dv;
            ddlProvince.DataTextField = "AreaName";
            ddlProvince.DataValueField = "AreaNo";
            ddlProvince.DataBind();
            ddlProvince.Items.Insert(0, new ListItem("", "0"));

        }
        public void BindCity(DropDownList ddlCity, string strProvince)
        {
            // Reads Type '1' rows whose ParentNo is the value taken from the province list.
            DataView dv = Area.GetData("", " and a.Type='1' and a.ParentNo='" + EscapeSql(strProvince) + "'");
            ddlCity.DataSource = dv;
            ddlCity.DataTextField = "AreaName";
            ddlCity.DataValueField = "AreaNo";
            ddlCity.DataBind();
            ddlCity.Items.Insert(0, new ListItem("", "0"));
        }


        public void BindCounty(DropDownList ddlCounty, string strCity)
        {
            DataView dv = Area.GetData("", " and a.Type='2' and a.ParentNo='" + EscapeSql(strCity) + "'");
            ddlCounty.DataSource = dv;
            ddlCounty.DataTextField = "AreaName";
            ddlCounty.DataValueField = "AreaNo";
            ddlCounty.DataBind();
            ddlCounty.Items.Insert(0, new ListItem("", "0"));
        }

        /// <summary>
        /// Doubles each single quote, so a'b becomes a''b, and returns an empty string for null
        /// instead of calling Replace on it.
        /// </summary>
        private static string EscapeSql(string strValue)
        {
            return strValue == null ? "" : strValue.Replace("'", "''");
        }
    }
}
