 /*
  * Supplies web pages with lookup data for brands, site parameters, stock items, product catalogs
  * and surveys. It reads the data through Enterprise Library stored-procedure calls on the
  * "BusinessDb" connection or through helpers in Bussiness.Public.Public. Brand, catalog and
  * commodity-selection lists are kept in the ASP.NET application cache for 600 seconds under fixed
  * keys, so every request in that window shares one DataView. The Bind methods pull from the
  * cached getters and attach the rows to a DropDownList. BindCatalog first builds a new DataView
  * over the cached table, so its filtering leaves the shared cached view untouched.
  */
 using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data.SqlClient; 

namespace Bussiness.Module.BaseSet
{
	/// <summary>
	/// Holds no state of its own; all shared data lives in HttpRuntime.Cache, so separate instances
	/// see the same cached lists.
	/// </summary>
	public class UserControl
	{
		public UserControl()
		{

		}
		#region 品牌
		//读取并缓存品牌
		public DataView WahBrandGet()
		{	
			DataView dv;
			// A miss happens on first use and again once the 600-second absolute expiry passes;
			// TimeSpan.Zero means no sliding expiry, so frequent reads do not extend the lifetime.
			if(HttpRuntime.Cache["Control_Brand"]==null)
			{
				//从数据库读取数据
				dv=Area.WahBrandGet("","");
				// Cache.Add leaves an existing entry in place, so if two requests miss at once the
				// first stored view is kept, while each request still returns the view it loaded
				// itself.
				HttpRuntime.Cache.Add("Control_Brand",dv,null,DateTime.Now.AddSeconds(600),TimeSpan.Zero,System.Web.Caching.CacheItemPriority.High,null);
			}
			else
			{
				// The cached object is the same DataView instance handed to every caller, so
				// setting its RowFilter or Sort would change what other requests see.
				dv=(DataView)HttpRuntime.Cache["Control_Brand"];
			}
			return dv;
		}
		
		//绑定所有的品牌
		public void BindBrand(DropDownList ddlBrand)
		{
			DataView dv=this.WahBrandGet();
			ddlBrand.DataSource=dv;
			// Rows must carry BrandName and BrandNo columns, or DataBind throws when it looks them
			// up.
			ddlBrand.DataTextField="BrandName";
			ddlBrand.DataValueField="BrandNo";
			ddlBrand.DataBind();
			
		}
		#endregion
		#region 参数 webParaGet

		//读取参数 webParaGet
		public DataView WebParaGet(string strParaNo)
		{
			// Passes the parameter number to DisplayDataDetail with "webParaGet" as the second
			// argument; a null result is handed back to the caller as null.
			DataView dv=Bussiness.Public.Public.DisplayDataDetail(strParaNo,"webParaGet");
			if(dv!=null)
			{
				return dv;
			}
			else
			{
				return null;
			}
		}
		#endregion
		#region 读取物品
		//读取物品
		public DataView WahProductGet(string strNo,string strSearch,string strCusID)
		{
			Database db = DatabaseFactory.CreateDatabase("BusinessDb");
			DbCommand dbCommand = db.GetStoredProcCommand("wahStockGet");
			db.AddInParameter(dbCommand, "chrNo", DbType.String,strNo);
			db.AddInParameter(dbCommand, "chrSearch", DbType.String,strSearch);
			// The third argument is sent as chrOrderBy, so the value a caller passes as strCusID
			// reaches the procedure under that name.
			db.AddInParameter(dbCommand, "chrOrderBy", DbType.String,strCusID);
			DataSet dts=db.ExecuteDataSet(dbCommand);
			if(dts!=null)
			{
				// Only the first result set is used, and its DefaultView is returned.
				return dts.Tables[0].DefaultView;
			}
			else
			{
				return null;
			}
		}
		#endregion
		#region WahCatalogGet 读取树形支类
		//读取树形支类
		public DataView WahCatalogGet(string strParentNo)
		{
			Database db = DatabaseFactory.CreateDatabase("BusinessDb");
			DbCommand dbCommand = db.GetStoredProcCommand("wahCatalogTreeGet");
			db.AddInParameter(dbCommand, "@chrNo", DbType.String,strParentNo);
			DataSet dts=db.ExecuteDataSet(dbCommand);
			if(dts!=null)
			{
				return dts.Tables[0].DefaultView;
			}
			else
			{
				return null;
			}
		}
		#endregion
        #region 人气调查
        //人气調査管理主体 Model 
        public DataView SurveyMGet()
        {
            
            // The second argument adds the condition and ifshow='1', so only surveys flagged for
            // display are returned.
            return Bussiness.Public.Public.DisplayDataView("", " and ifshow='1'", "webSurveyMGet");
      
        }
        //人気調査Master　読込
        public DataView SurveyDGet()
        {

            return Bussiness.Public.Public.DisplayDataBase("webSurveyDGet_Index");

        }
        //人気調査Master　選択
        public string VoteGet(string strSeqno,string strSelect)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand dbCommand = db.GetStoredProcCommand("webSurveyDUpdate");
            db.AddInParameter(dbCommand, "chrSeqno", DbType.String, strSeqno);
            db.AddInParameter(dbCommand, "chrSelSeqno", DbType.String, strSelect);
            // The update is run through ExecuteDataSet; "0" comes back whenever a DataSet is
            // returned and "1" otherwise, while database exceptions propagate to the caller
            // instead of producing "1".
            DataSet dts = db.ExecuteDataSet(dbCommand);
            if (dts !=null)
            {
                return "0";
            }
            else
            {
                return "1";
            }
        }

        //クリック数を取り込む。
        private void InsertwebClick(string strIP, int intCusId)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand dbCommand = db.GetStoredProcCommand("rptWebClickADD");
            db.AddInParameter(dbCommand, "chrIP", DbType.String, strIP);
            db.AddInParameter(dbCommand, "intCusID", DbType.String, intCusId);
        }
        #endregion

        #region 相思商品 wahStockAssociation
        //相思商品
        public DataView wahStockAssociation(string strNo, string strSearch)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand dbCommand = db.GetStoredProcCommand("wahStockAssociation");
            db.AddInParameter(dbCommand, "chrNo", DbType.String, strNo);
            db.AddInParameter(dbCommand, "chrSearch", DbType.String, strSearch);

            DataSet dts = db.ExecuteDataSet(dbCommand);
            if (dts != null)
            {
                return dts.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }

        //wahStockDSpecGet
        public DataView WahStockDSpecGetAll()
        {
            DataView dv = null;

            // Cached under "WahStockDSpec" with the same 600-second absolute expiry as the brand
            // list. This loads the whole selection with empty filter arguments, whereas
            // wahStockDSpecGet below queries the same procedure per catalog and search text
            // without caching.
            if (HttpRuntime.Cache["WahStockDSpec"] == null)
            {
                //从数据库读取数据
                dv = Bussiness.Public.Public.DisplayDataView("","", "wahCommoditySelectionGet");
                HttpRuntime.Cache.Add("WahStockDSpec", dv, null, DateTime.Now.AddSeconds(600), TimeSpan.Zero, System.Web.Caching.CacheItemPriority.High, null);
            }
            else
            {
                dv = (DataView)HttpRuntime.Cache["WahStockDSpec"];
            }
            return dv;
        }
        #region wahStockDSpecGet 读取相关物品
        //读取相关物品
        public DataView wahStockDSpecGet(string CatalogNo, string strSerach)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand dbCommand = db.GetStoredProcCommand("wahCommoditySelectionGet");
            db.AddInParameter(dbCommand, "@chrCatalogNo", DbType.String, CatalogNo);
            db.AddInParameter(dbCommand, "@chrSearch", DbType.String, strSerach);
            DataSet dts = db.ExecuteDataSet(dbCommand);
            if (dts != null)
            {
                return dts.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }
        #endregion
        #endregion

        #region 商品產品類別
        //读取产品类别
        public DataView WahCatalogGetAll()
        {
            DataView dv;
            // Same cache pattern as the brand list, under the key "ProductCatalog"; BindCatalog
            // reads only this cached table.
            if (HttpRuntime.Cache["ProductCatalog"] == null)
            {
                //从数据库读取数据
                dv=Bussiness.Public.Public.DisplayDataBase("wahCatalogGet");
                HttpRuntime.Cache.Add("ProductCatalog", dv, null, DateTime.Now.AddSeconds(600), TimeSpan.Zero, System.Web.Caching.CacheItemPriority.High, null);
            }
            else
            {
                dv = (DataView)HttpRuntime.Cache["ProductCatalog"];
            }
            return dv;
        }

        #region WahCatalogGet 读取树形支类
        //读取树形支类
        public DataView WahCatalogGet2(string strParentNo)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand dbCommand = db.GetStoredProcCommand("wahCatalogTreeGet");
            db.AddInParameter(dbCommand, "@chrNo", DbType.String, strParentNo);
            DataSet dts = db.ExecuteDataSet(dbCommand);
            if (dts != null)
            {
                return dts.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }
        #endregion 

        //绑定所有的大类别
        public void BindCatalog(DropDownList ddlCatalog)
        {
            // A new DataView is built over the cached view's table, so the RowFilter set next
            // applies only to this binding and not to the DataView shared through the cache.
            DataView dv = new DataView(this.WahCatalogGetAll().Table);
            // isnull maps a null ParentNo to an empty string, so rows whose parent is null or
            // empty, the top level, are kept.
            dv.RowFilter = " isnull(ParentNo,'')=''";

            ddlCatalog.DataSource = dv;
            ddlCatalog.DataTextField = "CatalogName";      
            ddlCatalog.DataTextField = "CatalogNameEng";
            ddlCatalog.DataValueField = "CatalogNo";
            ddlCatalog.DataBind();
           
        }
        //绑定第二层筛选条件
        public void BindCatalog(DropDownList ddlCatalog,string strParentNo)
        {
            DataView dv = new DataView(this.WahCatalogGetAll().Table);
            // Single quotes are doubled so the value stays one string literal in the filter, e.g.
            // A'B becomes 'A''B'; a null parent becomes an empty string, which selects the same
            // top-level rows as the one-argument overload.
            dv.RowFilter = " isnull(ParentNo,'')='" + (strParentNo ?? "").Replace("'", "''") + "'";

            ddlCatalog.DataSource = dv;
            ddlCatalog.DataTextField = "CatalogName";
            ddlCatalog.DataTextField = "CatalogNameEng";
            ddlCatalog.DataValueField = "CatalogNo";
            ddlCatalog.DataBind();

        }
        #endregion
    }
}
