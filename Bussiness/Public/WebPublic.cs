/*
 * Page helpers for BusinessDb stored procedures, remote tracking data and DropDownLists. The
 * uniqueness checks and password methods each create a Database, add in and out parameters, and
 * return the output string or the exception message. GetWebWuliu chains SearchJson,
 * ReadStringToXml and ReadDataSetResponse to turn fetched JSON into a DataSet, then hands an XML
 * document to Public.SaveDataXML. CreateCatalog and LoadSubNode walk a catalog tree depth first,
 * sharing the m_strPlace indent field between calls.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Web.UI.WebControls;
using System.Xml;
using Utility;

namespace Bussiness.Public
{
    public class WebPublic
    {
        /// <summary>
        /// Indent prefix for the current tree depth. LoadSubNode adds one full-width space per
        /// level and restores it on the way out, and CreateCatalog resets it for each top-level
        /// node.
        /// </summary>
        string m_strPlace = "";
        public WebPublic()
        {
        }

        /// <summary>
        /// 检查用户名
        /// </summary>
        /// <param name="strLoginID"></param>
        /// <param name="strold">判断是否是修改</param>
        /// <returns></returns>
        public string GetUserName(string strLoginID,string strold)
        {
            // The login and the mode flag are lower-cased before they are passed. The 10-character
            // output chrReturn is the answer, and an exception message comes back in the same
            // string, so callers compare against the codes they expect.
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            System.Data.Common.DbCommand cmd = db.GetStoredProcCommand("wahRegCusUserName");
            db.AddInParameter(cmd, "chrLoginID", DbType.String, strLoginID.ToLower());
            db.AddInParameter(cmd, "chrold", DbType.String, strold.ToLower());
            db.AddOutParameter(cmd, "chrReturn", DbType.String, 10);

            try
            {
                db.ExecuteNonQuery(cmd);
                return db.GetParameterValue(cmd, "chrReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 检查用户Email的唯一性。
        /// </summary>
        /// <param name="strEmail">邮箱</param>
        /// <param name="strold">判断是否修改</param>
        /// <returns></returns>
        public string GetUserNameEmail(string strEmail,string strold)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            // The output parameter here is named chrRetrun, and the name read back below must
            // match it exactly.
            System.Data.Common.DbCommand cmd = db.GetStoredProcCommand("wahRegCusUserNameEmil");
            db.AddInParameter(cmd, "chrEmail", DbType.String, strEmail.ToLower());
            db.AddInParameter(cmd, "chrold", DbType.String, strold.ToLower());
            db.AddOutParameter(cmd, "chrRetrun", DbType.String, 10);

            try
            {
                db.ExecuteNonQuery(cmd);
                return db.GetParameterValue(cmd, "chrRetrun").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 检查用户电话唯一性。
        /// </summary>
        /// <param name="strTel">电话</param>
        /// <param name="strold"></param>
        /// <returns></returns>
        public string GetUserNameTel(string strTel,string strold)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            System.Data.Common.DbCommand cmd = db.GetStoredProcCommand("wahRegCusUserNameTel");
            db.AddInParameter(cmd, "chrTel", DbType.String, strTel.ToLower());
            db.AddInParameter(cmd, "chrold", DbType.String, strold.ToLower());
            db.AddOutParameter(cmd, "chrReturn", DbType.String, 10);

            try
            {
                db.ExecuteNonQuery(cmd);
                return db.GetParameterValue(cmd, "chrReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 执行视图的打包存储下存
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="strCusID"></param>
        /// <returns></returns>
        public string SeachQueryTable(string strSql, string strCusID)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            System.Data.Common.DbCommand cmd = db.GetStoredProcCommand("wahCreateTempeStockGet");
            // "1" or "0" reports only whether execution threw; no output value is read.
            db.AddInParameter(cmd, "chrSearch", DbType.String, strSql.Trim());
            db.AddInParameter(cmd, "chrCusID", DbType.String, strCusID.Trim());
            try
            {
                db.ExecuteNonQuery(cmd);
                return "1";
            }
            catch
            {
                return "0";
            }
        }

        /// <summary>
        /// 更改密码
        /// </summary>
        /// <param name="strNewPass">newPass</param>
        /// <param name="strLoginID">LoinID</param>
        /// <param name="strOldPass">OldPass</param>
        /// <returns></returns>
        public string ReturnPassword(string strNewPass, string strLoginID, string strOldPass)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            System.Data.Common.DbCommand cmd = db.GetStoredProcCommand("wahRegCus_PassUpdate");
            db.AddInParameter(cmd, "chrPassword", DbType.String, strNewPass);
            db.AddInParameter(cmd, "chrUserID", DbType.String, strLoginID);
            db.AddInParameter(cmd, "chrOldPass", DbType.String, strOldPass);
            // The output allows up to 100 characters and carries the procedure's result text, or
            // the exception message on failure.
            db.AddOutParameter(cmd, "chrReturn", DbType.String, 100);
            try
            {
                db.ExecuteNonQuery(cmd);
                return db.GetParameterValue(cmd, "chrReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 忘记密码更改密码
        /// </summary>
        /// <param name="strNewPass">newPass</param>
        /// <param name="strLoginID">LoinID</param>
        /// <returns></returns>
        public string ReturnPassword(string strNewPass, string strLoginID)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            // Uses a different procedure from the three-argument overload and sends no old
            // password.
            System.Data.Common.DbCommand cmd = db.GetStoredProcCommand("wahRegCus_PassReTurn");
            db.AddInParameter(cmd, "chrPassword", DbType.String, strNewPass);
            db.AddInParameter(cmd, "chrUserID", DbType.String, strLoginID);
            db.AddOutParameter(cmd, "chrReturn", DbType.String, 100);
            try
            {
                db.ExecuteNonQuery(cmd);
                return db.GetParameterValue(cmd, "chrReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public static void GetWebWuliu(string Company,string No,string DocNo)
        {
            DataSet dsBaidu = SearchJson("http://baidu.kuaidi100.com/query?type=" + Company + "&postid=" + No);
            // Nothing is saved unless the first table has at least one row and more than three
            // columns. The state column of its first row becomes TrafficState.
            if (dsBaidu != null && dsBaidu.Tables.Count > 0 && dsBaidu.Tables[0].Rows.Count > 0 && dsBaidu.Tables[0].Columns.Count > 3)
            {        
                    string strXML = "<root>";
                    // Every attribute value passes through SecurityElement.Escape, so quotes and
                    // angle brackets in remote text stay inside the single-quoted attributes.
                    strXML += "<traffic DocNo='" + System.Security.SecurityElement.Escape(DocNo) + "' TrafficCompany='" + System.Security.SecurityElement.Escape(Company) + "' TrafficDocNo='" + System.Security.SecurityElement.Escape(No) + "' TrafficState='" + System.Security.SecurityElement.Escape(dsBaidu.Tables[0].Rows[0]["state"].ToString()) + "'></traffic>";
                    // Each row of a second table, if present, becomes one trafficRecord holding
                    // its time and context values.
                    if (dsBaidu.Tables.Count > 1 && dsBaidu.Tables[1].Rows.Count > 0)
                    {
                        foreach (DataRow dr in dsBaidu.Tables[1].Rows)
                        {
                            strXML += "<trafficRecord RecordDate='" + System.Security.SecurityElement.Escape(dr["time"].ToString()) + "' Memo='" + System.Security.SecurityElement.Escape(dr["context"].ToString()) + "'></trafficRecord>";
                        }
                    }
                    strXML += "</root>";
                    Public.SaveDataXML(strXML, "trafficRecordAdd");
                }      
        }

        #region

        /// <summary>
        /// 根据Post的URL反回值
        /// </summary>
        /// <param name="url">Post URL</param>
        /// <returns></returns>
        public static DataSet SearchJson(string url)
        {
            // Any download or parse error leaves this empty DataSet in place, so callers check
            // Tables.Count rather than null.
            DataSet ds = new DataSet();
            try
            {
                System.Net.WebClient wc = new WebClient();
                wc.Headers.Clear();
                // The response bytes are decoded as UTF-8, whatever charset the server declares.
                string strData = Encoding.UTF8.GetString(wc.DownloadData(url));
                ds = ReadDataSetResponse(ReadStringToXml(strData));          
            }
            catch { }
            return ds;
        }

        /// <summary>
        /// 把XML转化成DataSet
        /// </summary>
        /// <param name="xml">XML数据</param>
        /// <returns>DataSet</returns>
        public static DataSet ReadDataSetResponse(XmlDocument xml)
        {
            try
            {
                XmlTextReader reader = null;
                // Re-reads the document's markup with XmlResolver set to null, so external
                // entities are not resolved. ReadXml infers tables from repeated elements.
                reader = new XmlTextReader(new StringReader(xml.InnerXml));
                reader.XmlResolver = null;
                DataSet ds = new DataSet();
                ds.ReadXml(reader);
                return ds;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 把Json字符串转化成XmlDataDocument
        /// </summary>
        /// <param name="strJosn">Json字符串</param>
        /// <returns>XmlDataDocument</returns>
        public static XmlDataDocument ReadStringToXml(string strJosn)
        {
            try
            {
                // Json.NET wraps the JSON under an element named root, which gives an object with
                // several top-level properties a single XML root.
                XmlDocument doc = Newtonsoft.Json.JsonConvert.DeserializeXmlNode(strJosn, "root");
                XmlDataDocument xmldoc = new XmlDataDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(doc.InnerXml);
                return xmldoc;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// 建立树控件
        /// </summary>
        /// <param name="ddlCatalogNo"></param>
        public void CreateCatalog(DropDownList ddlCatalogNo)
        {
            int i = 0;

            // An empty code fetches the top-level catalogs. LoadSubNode then passes each CatalogNo
            // back to the same procedure to fetch its children.
            DataTable dtTable = Public.DisplayDataDetail("", "wahCatalogTreeGet").Table;

            if (dtTable.Rows.Count > 0)
            {
                string strCatalog = "";
                for (int intRow = 0; intRow < dtTable.Rows.Count; intRow++)
                {
                    ddlCatalogNo.Items.Add(dtTable.Rows[intRow]["CatalogName"].ToString());
                    strCatalog = dtTable.Rows[intRow]["CatalogNo"].ToString();
                    // i is the index of the item just added, so its Value is set by position.
                    ddlCatalogNo.Items[i].Value = strCatalog;
                    i++;
                    LoadSubNode(ddlCatalogNo, strCatalog, i);
                    // After the recursion, i jumps to the item count, past every descendant that
                    // LoadSubNode added.
                    i = ddlCatalogNo.Items.Count;
                    m_strPlace = "";
                }
                string strLastText = ddlCatalogNo.Items[i - 1].Text;
                // Changes |- to |_ on the last item in the list. Top-level items carry no |-, so
                // this only has an effect when the list ends with a child.
                ddlCatalogNo.Items[ddlCatalogNo.Items.Count - 1].Text = ddlCatalogNo.Items[ddlCatalogNo.Items.Count - 1].Text.Replace("|-", "|_");
            }
        }

        /// <summary>
        /// 建立二级菜单
        /// </summary>
        /// <param name="ddlCatalogNo"></param>
        /// <param name="strCatalog"></param>
        /// <param name="intRow"></param>
        private void LoadSubNode(DropDownList ddlCatalogNo, string strCatalog, int intRow)
        {
            DataView dvTable = Public.DisplayDataDetail(strCatalog, "wahCatalogTreeGet");
            if (dvTable.Table.Rows.Count > 0)
            {
                string strRec = m_strPlace;
                // Each level adds one full-width space, so a grandchild of a top-level item shows
                // two spaces before |-.
                m_strPlace = m_strPlace + "　";

                for (int intIndex = 0; intIndex < dvTable.Table.Rows.Count; intIndex++)
                {
                    ddlCatalogNo.Items.Add(m_strPlace + "|-" + dvTable.Table.Rows[intIndex]["CatalogName"].ToString());
                    strCatalog = dvTable.Table.Rows[intIndex]["CatalogNo"].ToString();
                    // intRow holds the index of the item just added, mirroring i in CreateCatalog.
                    ddlCatalogNo.Items[intRow].Value = strCatalog;

                    intRow++;
                    LoadSubNode(ddlCatalogNo, strCatalog, intRow);
                    intRow = ddlCatalogNo.Items.Count;
                }
                // Restores the parent's indent so the siblings of this subtree keep their own
                // depth.
                m_strPlace = strRec;
                // The last item so far is the final descendant of this subtree, and it is marked
                // with |_.
                ddlCatalogNo.Items[ddlCatalogNo.Items.Count - 1].Text = ddlCatalogNo.Items[ddlCatalogNo.Items.Count - 1].Text.Replace("|-", "|_");
            }
        }

        /// <summary>
        /// 绑定仓库
        /// </summary>
        /// <param name="ddlDepot">下拉列表</param>
        public void BindDepot(DropDownList ddlDepot)
        {

            DataView dv = Public.DisplayDataBase("wahDepotGet");
            ddlDepot.DataSource = dv;
            ddlDepot.DataTextField = "DepotName";
            ddlDepot.DataValueField = "DepotNo";
            // Items show DepotName and post back DepotNo.
            ddlDepot.DataBind();
        }

        /// <summary>
        /// 绑定商标
        /// </summary>
        /// <param name="ddlBrand">下拉列表</param>
        public void BindBrand(DropDownList ddlBrand)
        {
            DataView dv = Public.DisplayDataView("", "", "wahBrandGet");
            ddlBrand.DataSource = dv;
            ddlBrand.DataTextField = "BrandName";
            ddlBrand.DataValueField = "BrandNo";
            // Items show BrandName and post back BrandNo.
            ddlBrand.DataBind();
        }


        #region chinese
        public string ChiGet(string strParaNo)
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            // Looks up the resource set ApWeb.Bu.ParaChi embedded in this assembly. An unknown
            // strParaNo makes GetObject return null, and ToString then throws.
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager("ApWeb.Bu.ParaChi", assembly);
            return rm.GetObject(strParaNo).ToString();
        }
        #endregion
    }
}
