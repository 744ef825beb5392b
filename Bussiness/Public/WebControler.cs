/*
 * Wraps calls to stored procedures in the database configured as "BusinessDb"; methods that talk
 * to it directly each create their own Database and command, so no state is shared between calls
 * or instances. Login methods go through Public.DisplayDataSet and read a status code from the
 * first result table and user rows from the second; most update methods return the procedure's
 * chrReturn output as text, or the exception message when execution fails. A DES pair encodes text
 * to uppercase hex and back, and a shipment lookup downloads JSON, converts it through XML into a
 * DataSet, rebuilds it as XML and hands it to Public.SaveDataXML.
 */
using System;
using System.Web;
using System.Data.Common;
using Utility;
using System.Xml;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Web.Script.Serialization;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.Net;
using System.Security.Cryptography;
using System.IO;
using System.Text;

namespace Bussiness.Public
{
    public class WebControler
    {
        /// <summary>
        /// 供应商登录验证
        /// </summary>
        /// <param name="strUserNo"></param>
        /// <param name="strPassWord"></param>
        /// <param name="strError"></param>
        /// <returns></returns>
        public DataView VLogin(string strUserNo, string strPassWord, ref string strError)
        {
            // Starts as an empty view so callers receive a non-null DataView even when the call
            // fails or returns nothing.
            DataView dvUser = new DataView();

            // The user number is trimmed and passed through StringUtil.SqlFilter, while the
            // password goes through unchanged; a null user number throws at Trim before any call
            // is made.
            DataSet dsUser = Bussiness.Public.Public.DisplayDataSet(StringUtil.SqlFilter(strUserNo.Trim()), strPassWord, "btcVendorMLogin");
            // When no data set comes back, strError keeps whatever value the caller passed in.
            if (dsUser != null)
            {
                // Row 0 of table 0 must carry a "return" column; code "1" means success, and only
                // then is the second table used as the user data.
                if (dsUser.Tables[0].Rows[0]["return"].ToString() == "1")
                {
                    strError = "1";
                    dvUser = dsUser.Tables[1].DefaultView;
                }
                else
                {
                    //密码错误
                    if (dsUser.Tables[0].Rows[0]["return"].ToString() == "2")
                    {
                        // Code "2" is passed back as the literal "2" rather than the procedure's
                        // ErrorMes text, letting the caller tell this case apart.
                        strError = "2";
                    }
                    else
                    {
                        // Any other code returns the ErrorMes text, so strError equals "1" only on
                        // success.
                        strError = dsUser.Tables[0].Rows[0]["ErrorMes"].ToString();
                    }
                }
            }
            return dvUser;
        }

        /// <summary>
        /// Same flow as VLogin but against MemberMLogin, with no separate handling of code "2":
        /// every non-success code returns ErrorMes.
        /// </summary>
        public DataView Login(string strUserNo, string strPassWord, ref string strError)
        {
            DataView dvUser = new DataView();

            DataSet dsUser = Bussiness.Public.Public.DisplayDataSet(StringUtil.SqlFilter(strUserNo.Trim()), strPassWord, "MemberMLogin");
            if (dsUser != null)
            {
                if (dsUser.Tables[0].Rows[0]["return"].ToString() == "1")
                {
                    strError = "1";
                    dvUser = dsUser.Tables[1].DefaultView;
                }
                else
                {
                    strError = dsUser.Tables[0].Rows[0]["ErrorMes"].ToString();
                }

            }
            return dvUser;
        }
        /// <summary>
        /// Static twin of Login that calls CarUserLogin; the result tables are read the same way.
        /// </summary>
        public static DataView Login1(string strUserNo, string strPassWord, ref string strError)
        {
            DataView dvUser = new DataView();

            DataSet dsUser = Bussiness.Public.Public.DisplayDataSet(StringUtil.SqlFilter(strUserNo.Trim()), strPassWord, "CarUserLogin");
            if (dsUser != null)
            {
                if (dsUser.Tables[0].Rows[0]["return"].ToString() == "1")
                {
                    strError = "1";
                    dvUser = dsUser.Tables[1].DefaultView;
                }
                else
                {
                    strError = dsUser.Tables[0].Rows[0]["ErrorMes"].ToString();
                }
            }
            return dvUser;
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="strNewPass"></param>
        /// <param name="strLoginID"></param>
        /// <param name="strOldPass"></param>
        /// <returns></returns>
        public static string ReturnPassword(string strNewPass, string strLoginID, string strOldPass)
        {
            // Each call builds a fresh Database from the "BusinessDb" configuration, so nothing is
            // cached between calls.
            Database ExamSysDB = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand dbCommand = ExamSysDB.GetStoredProcCommand("wahRegCus_PassUpdate");

            // This method does no comparison of old and new passwords itself; all three values are
            // sent as given.
            ExamSysDB.AddInParameter(dbCommand, "chrPassword", DbType.String, strNewPass);
            ExamSysDB.AddInParameter(dbCommand, "chrUserID", DbType.String, strLoginID);
            ExamSysDB.AddInParameter(dbCommand, "chrOldPass", DbType.String, strOldPass);
            // The procedure reports its outcome in chrReturn, read back as text of at most 100
            // characters.
            ExamSysDB.AddOutParameter(dbCommand, "chrReturn", DbType.String, 100);

            try
            {
                ExamSysDB.ExecuteNonQuery(dbCommand);

                return ExamSysDB.GetParameterValue(dbCommand, "chrReturn").ToString();
            }
            catch (Exception ex)
            {
                // On failure the exception message is returned in place of the procedure's code,
                // so callers comparing against known codes see it as just another unmatched value.
                return ex.Message;
            }
        }

        public static string ReturnTel(string strUserID, string strTel)
        {
            Database ExamSysDB = DatabaseFactory.CreateDatabase("BusinessDb");
            // Stores strTel against the user number strUserID, with the same chrReturn and
            // exception-message convention as ReturnPassword.
            DbCommand dbCommand = ExamSysDB.GetStoredProcCommand("wahRegCus_SetTel");

            ExamSysDB.AddInParameter(dbCommand, "chrNo", DbType.String, strUserID);
            ExamSysDB.AddInParameter(dbCommand, "chrTel", DbType.String, strTel);

            ExamSysDB.AddOutParameter(dbCommand, "chrReturn", DbType.String, 100);

            try
            {
                ExamSysDB.ExecuteNonQuery(dbCommand);

                return ExamSysDB.GetParameterValue(dbCommand, "chrReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 更新用户会员信息
        /// </summary>
        /// <param name="strCusID"></param>
        /// <param name="strLoginCount"></param>
        /// <param name="strLastLoginDate"></param>
        public void wahRegCusUpdateGet(string strCusID, string strLoginCount, string strLastLoginDate)
        {
            // A non-blank previous login date is parsed with the current culture and rewritten as
            // "yyyy/MM/dd HH:mm:ss"; an unparsable value throws FormatException, and a null one
            // throws at Trim.
            if (strLastLoginDate.Trim() != "")
                strLastLoginDate = DateTime.Parse(strLastLoginDate).ToString("yyyy/MM/dd HH:mm:ss");
            Database ExamSysDB = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand dbCommand = ExamSysDB.GetStoredProcCommand("wahRegCusUpdate");

            ExamSysDB.AddInParameter(dbCommand, "chrCusID", DbType.String, strCusID);
            ExamSysDB.AddInParameter(dbCommand, "chrLoginCount", DbType.String, strLoginCount);
            ExamSysDB.AddInParameter(dbCommand, "dtPrvLoginDate", DbType.String, strLastLoginDate);
            // The new last-login time is the server's current local time in the same format, while
            // the earlier value goes in dtPrvLoginDate.
            ExamSysDB.AddInParameter(dbCommand, "dtLastLoginDate", DbType.String, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));

            // There is no try/catch here, so any database error propagates to the caller.
            ExamSysDB.ExecuteNonQuery(dbCommand);

        }

        public static void InsertwebClick(string strIP, int intCusId)
        {
            Database ExamSysDB = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand dbCommand = ExamSysDB.GetStoredProcCommand("rptWebClickADD");
            ExamSysDB.AddInParameter(dbCommand, "chrIP", DbType.String, strIP);
            // The integer ID is sent with DbType.String, so it reaches the procedure as text.
            ExamSysDB.AddInParameter(dbCommand, "intCusID", DbType.String, intCusId);
            DataSet ds = ExamSysDB.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// 得到用户名
        /// </summary>
        /// <param name="strLoginID"></param>
        /// <returns></returns>
        public static string GetUserName(string strLoginID, string strold)
        {
            Database ExamSysDB = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand dbCommand = ExamSysDB.GetStoredProcCommand("wahRegCusUserName");

            // Both inputs are lower-cased before being sent, so mixed-case input reaches the
            // procedure in lower case; a null argument throws here, outside the try block.
            ExamSysDB.AddInParameter(dbCommand, "chrLoginID", DbType.String, strLoginID.ToLower());
            ExamSysDB.AddInParameter(dbCommand, "chrold", DbType.String, strold.ToLower());

            // The output is limited to 10 characters, shorter than the 100 used by the password
            // methods.
            ExamSysDB.AddOutParameter(dbCommand, "chrReturn", DbType.String, 10);

            try
            {
                ExamSysDB.ExecuteNonQuery(dbCommand);

                return ExamSysDB.GetParameterValue(dbCommand, "chrReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }


        /// <summary>
        /// 得到用户名
        /// </summary>
        /// <param name="strTel"></param>
        /// <returns></returns>
        public static string GetUserNameTel(string strTel, string strold)
        {
            Database ExamSysDB = DatabaseFactory.CreateDatabase("BusinessDb");
            // Same pattern as GetUserName, keyed by telephone instead of login ID.
            DbCommand dbCommand = ExamSysDB.GetStoredProcCommand("zenraria_wahRegCusUserNameTel");
            ExamSysDB.AddInParameter(dbCommand, "chrTel", DbType.String, strTel.ToLower());
            ExamSysDB.AddInParameter(dbCommand, "chrold", DbType.String, strold.ToLower());
            ExamSysDB.AddOutParameter(dbCommand, "chrReturn", DbType.String, 10);

            try
            {
                ExamSysDB.ExecuteNonQuery(dbCommand);

                return ExamSysDB.GetParameterValue(dbCommand, "chrReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        public static string FixPassword(string strNewPass, string strLoginID, string strTel)
        {
            Database ExamSysDB = DatabaseFactory.CreateDatabase("BusinessDb");
            // Resets a user's password through carUserResetPwd with the user ID and telephone as
            // the other inputs, using the same chrReturn and error-message convention as
            // ReturnPassword.
            DbCommand dbCommand = ExamSysDB.GetStoredProcCommand("carUserResetPwd");

            ExamSysDB.AddInParameter(dbCommand, "chrPassword", DbType.String, strNewPass);
            ExamSysDB.AddInParameter(dbCommand, "chrUserID", DbType.String, strLoginID);
            ExamSysDB.AddInParameter(dbCommand, "chrTel", DbType.String, strTel);

            ExamSysDB.AddOutParameter(dbCommand, "chrReturn", DbType.String, 100);

            try
            {
                ExamSysDB.ExecuteNonQuery(dbCommand);

                return ExamSysDB.GetParameterValue(dbCommand, "chrReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 更改供应商密码
        /// </summary>
        /// <param name="strNewPass"></param>
        /// <param name="strLoginID"></param>
        /// <param name="strTel"></param>
        /// <returns></returns>
        public static string VFixPassword(string strNewPass, string strLoginID, string strTel)
        {
            Database ExamSysDB = DatabaseFactory.CreateDatabase("BusinessDb");
            // Vendor counterpart of FixPassword, calling carVendorResetPwd with identical
            // parameters.
            DbCommand dbCommand = ExamSysDB.GetStoredProcCommand("carVendorResetPwd");

            ExamSysDB.AddInParameter(dbCommand, "chrPassword", DbType.String, strNewPass);
            ExamSysDB.AddInParameter(dbCommand, "chrUserID", DbType.String, strLoginID);
            ExamSysDB.AddInParameter(dbCommand, "chrTel", DbType.String, strTel);

            ExamSysDB.AddOutParameter(dbCommand, "chrReturn", DbType.String, 100);

            try
            {
                ExamSysDB.ExecuteNonQuery(dbCommand);

                return ExamSysDB.GetParameterValue(dbCommand, "chrReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string EncodeCode(string str)
        {

            // The two-character suffix "mc" is appended before encryption and removed again by
            // DecodeCode, so both methods must stay in step.
            str = str + "mc";

            string key = "YOUR_DES_KEY";

            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            // Key and IV are both the ASCII bytes of the key string's first eight characters,
            // matching the 8-byte DES key size; DecodeCode must derive them the same way.
            des.Key = ASCIIEncoding.ASCII.GetBytes(key.Substring(0, 8));
            des.IV = ASCIIEncoding.ASCII.GetBytes(key.Substring(0, 8));
            // Text is encoded as GB2312, so characters outside that code page cannot round-trip.
            Byte[] values = Encoding.GetEncoding("GB2312").GetBytes(str); ;
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);


            cs.Write(values, 0, values.Length);
            // FlushFinalBlock adds the final padded block; with the default PKCS7 padding, "abc"
            // plus "mc" is 5 bytes, padded to one 8-byte block.
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                // Each byte becomes two uppercase hex digits, so the 8-byte example yields a
                // 16-character string.
                ret.AppendFormat("{0:X2}", b);
            }
            ms.Close();

            return ret.ToString().Trim();
        }

        public static string DecodeCode(string str)
        {
            string key = "YOUR_DES_KEY";
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Key = ASCIIEncoding.ASCII.GetBytes(key.Substring(0, 8));
            des.IV = ASCIIEncoding.ASCII.GetBytes(key.Substring(0, 8));
            // Every pair of characters is parsed as one hex byte: 16 characters give 8 bytes, a
            // trailing odd character is ignored, and non-hex text throws FormatException.
            Byte[] values = new Byte[str.Length / 2];
            for (int i = 0; i < str.Length / 2; i++)
            {
                int value = Convert.ToInt32(str.Substring(i * 2, 2), 16);
                values[i] = Convert.ToByte(value);
            }
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);


            cs.Write(values, 0, values.Length);
            // Padding is checked and removed here; a wrong key or altered input raises
            // CryptographicException, which is not caught in this method.
            cs.FlushFinalBlock();
            // ToArray still works on a closed MemoryStream, so closing it before reading the bytes
            // is allowed.
            ms.Close();

            string content = Encoding.GetEncoding("GB2312").GetString(ms.ToArray()).Trim();

            // Drops the two suffix characters added by EncodeCode; decoded text shorter than two
            // characters makes Substring throw.
            return content.Substring(0, content.Length - 2);
        }

        public string DeleteTryCar(string strSeqNo, string strCusID)
        {
            Database ExamSysDB = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand dbCommand = ExamSysDB.GetStoredProcCommand("zenraria_wahTryCarDel");

            ExamSysDB.AddInParameter(dbCommand, "chrSeqNo", DbType.String, strSeqNo);
            ExamSysDB.AddInParameter(dbCommand, "chrCusID", DbType.String, strCusID);
            try
            {
                // The affected-row count reported for the procedure decides the result: above zero
                // gives "1", otherwise "-1"; exceptions return their message.
                int i = ExamSysDB.ExecuteNonQuery(dbCommand);

                if (i > 0)
                {
                    return "1";
                }
                else
                {
                    return "-1";
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public static void GetWebWuliu(string Company, string No, string DocNo)
        {
            // The company code and tracking number are placed straight into the query string of
            // the lookup request; SearchJson returns an empty data set on any failure.
            DataSet ds = SearchJson("http://baidu.kuaidi100.com/query?type=" + Company + "&postid=" + No);
            // Nothing is saved unless the first table has a row and more than three columns, a
            // check that also covers the empty data set from a failed lookup.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Columns.Count > 3)
            {
                //更新物流状态1为已签收 2在途 3 问题件
                string strXml = "<root>";
                // SecurityElement.Escape turns quotes, apostrophes, ampersands and angle brackets
                // into entities so the values stay inside the single-quoted attributes;
                // TrafficState comes from the first row's "state" column.
                strXml += "<traffic DocNo='" + System.Security.SecurityElement.Escape(DocNo) + "' TrafficCompany='" + System.Security.SecurityElement.Escape(Company) + "' TrafficDocNo='" + System.Security.SecurityElement.Escape(No) + "' TrafficState='" + System.Security.SecurityElement.Escape(ds.Tables[0].Rows[0]["state"].ToString()) + "'></traffic>";
                if (ds.Tables.Count > 1 && ds.Tables[1].Rows.Count > 0)
                {
                    // Each row of the second table, when present, becomes one trafficRecord
                    // element built from its "time" and "context" columns.
                    foreach (DataRow dr in ds.Tables[1].Rows)
                    {
                        strXml += "<trafficRecord RecordDate='" + System.Security.SecurityElement.Escape(dr["time"].ToString()) + "' Memo='" + System.Security.SecurityElement.Escape(dr["context"].ToString()) + "'></trafficRecord>";
                    }
                }
                strXml += "</root>";

                // The whole document goes to Public.SaveDataXML under the name trafficRecordAdd in
                // a single call.
                Public.SaveDataXML(strXml, "trafficRecordAdd");

            }
        }

        public static DataSet SearchJson(string url)
        {
            // Starts as an empty DataSet with no tables, which is returned unchanged if anything
            // in the try block throws.
            DataSet dsJosn = new DataSet();
            try
            {
                //Web access
                WebClient webClient = new WebClient();
                // Headers are cleared so the request carries no custom headers.
                webClient.Headers.Clear();

                // The response bytes are decoded as UTF-8 regardless of what the server declares,
                // then converted from JSON to XML to a DataSet.
                dsJosn = ReadDataSetResponse(ReadStringToXml(Encoding.UTF8.GetString(webClient.DownloadData(url))));
            }
            catch
            {
            }
            return dsJosn;
        }

        public static DataSet ReadDataSetResponse(XmlDocument xml)
        {
            try
            {

                XmlTextReader READER = null;//因为没有URL所以使用内部数据源
                // The document is read again from its InnerXml string through an XmlTextReader.
                READER = new XmlTextReader(new StringReader(xml.InnerXml));
                DataSet ds = new DataSet();
                // ReadXml infers the schema, so repeated elements become their own tables and the
                // shape of the result depends on the JSON received.
                ds.ReadXml(READER);

                return ds;
            }
            catch (Exception e)
            {
                // Only the message is kept; the original exception type and stack trace are lost.
                throw new Exception(e.Message);
            }
        }


        //json转成xml
        public static XmlDataDocument ReadStringToXml(string strJosn)
        {
            try
            {
                // The JSON is wrapped in a root element named "root", which lets JSON with several
                // top-level properties form a well-formed XML document.
                XmlDocument doc = JsonConvert.DeserializeXmlNode(strJosn, "root");

                XmlDataDocument xmldoc = new XmlDataDocument();
                // The XML is loaded again into an XmlDataDocument through a string round trip.
                xmldoc.LoadXml(doc.InnerXml);
                return xmldoc;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// 保存消息
        /// </summary>
        /// <param name="strType"></param>
        /// <param name="strStkID"></param>
        /// <param name="strCusID"></param>
        /// <param name="strContent"></param>
        public string MessageMSave(string strType, string strStkID, string strCusID, string strContent)
        {
            Database ExamSysDB = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand dbCommand = ExamSysDB.GetStoredProcCommand("wahMessageMAdd1");

            ExamSysDB.AddInParameter(dbCommand, "@chrType", DbType.String, strType);
            ExamSysDB.AddInParameter(dbCommand, "@chrStkID", DbType.String, strStkID);
            ExamSysDB.AddInParameter(dbCommand, "@intCusID", DbType.String, strCusID);
            ExamSysDB.AddInParameter(dbCommand, "@chrContent", DbType.String, strContent);
            ExamSysDB.AddOutParameter(dbCommand, "@intReturn", DbType.String, 100);

            try
            {
                ExamSysDB.ExecuteNonQuery(dbCommand);
                return ExamSysDB.GetParameterValue(dbCommand, "intReturn").ToString();
            }
            catch
            {
                // Any exception, including one raised while reading the output parameter, returns
                // "0" with no message.
                return "0";
            }
        }

        /// <summary>
        /// 仓库信息
        /// </summary>
        /// <param name="strNo"></param>
        /// <param name="strSearch"></param>
        /// <param name="strType"></param>
        /// <param name="strOrderBy"></param>
        /// <returns></returns>
        public static DataView wahCommonSectionGet(string strNo, string strSearch, string strType, string strOrderBy, string strSPName)
        {
            Database ExamSysDB = DatabaseFactory.CreateDatabase("BusinessDb");
            // The procedure name comes from the caller, and every procedure used this way must
            // accept chrNo, chrSearch, chrType and chrOrderBy.
            DbCommand dbCommand = ExamSysDB.GetStoredProcCommand(strSPName);
            ExamSysDB.AddInParameter(dbCommand, "chrNo", DbType.String, strNo);
            ExamSysDB.AddInParameter(dbCommand, "chrSearch", DbType.String, strSearch);
            ExamSysDB.AddInParameter(dbCommand, "chrType", DbType.String, strType);
            ExamSysDB.AddInParameter(dbCommand, "chrOrderBy", DbType.String, strOrderBy);
            DataSet ds = ExamSysDB.ExecuteDataSet(dbCommand);
            if (ds != null)
            {
                // Only the first result table is returned, as its default view, so the procedure
                // must return at least one result set.
                return ds.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 判断是否可以结算
        /// </summary>
        /// <param name="stkID"></param>
        /// <returns></returns>
        public static string getStockPlayInfo(string stkID)
        {
            // Reads the strReturn column of the first row returned by Public.DisplayDataDetail for
            // zenraria_wahStockIsPlay.
            return Public.DisplayDataDetail(stkID, "zenraria_wahStockIsPlay")[0]["strReturn"].ToString();
        }

        /// <summary>
        /// 进场授权
        /// </summary>
        /// <param name="strNo"></param>
        /// <param name="strAutType"></param>
        /// <param name="strIfAut"></param>
        /// <param name="strSPName"></param>
        public static string UpdateAut(string strNo, string strAutType, string strIfAut, string strSPName)
        {
            Database ExamSysDB = DatabaseFactory.CreateDatabase("BusinessDb");
            // The procedure name is again supplied by the caller; the method returns "1" when
            // execution completes and "0" on any exception, without reporting why.
            DbCommand dbCommand = ExamSysDB.GetStoredProcCommand(strSPName);
            ExamSysDB.AddInParameter(dbCommand, "chrNo", DbType.String, strNo);
            ExamSysDB.AddInParameter(dbCommand, "chrType", DbType.String, strAutType);
            ExamSysDB.AddInParameter(dbCommand, "chrIfAut", DbType.String, strIfAut);
            try
            {
                ExamSysDB.ExecuteNonQuery(dbCommand);
                return "1";
            }
            catch
            {
                return "0";
            }

        }

        public static string UpdateWithDraw(string strStaffNo, string strID)
        {
            Database ExamSysDB = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand dbCommand = ExamSysDB.GetStoredProcCommand("zenraria_wahCusBalanceUpdate");
            ExamSysDB.AddInParameter(dbCommand, "StaffNo", DbType.String, strStaffNo);
            ExamSysDB.AddInParameter(dbCommand, "ID", DbType.String, strID);
            ExamSysDB.AddOutParameter(dbCommand, "chrReturn", DbType.String, 100);
            try
            {
                // Returns "1" or "0" depending only on whether execution throws.
                ExamSysDB.ExecuteNonQuery(dbCommand);
                return "1";
            }
            catch
            {
                return "0";
            }

        }
        /// <summary>
        /// 结算中心
        /// </summary>
        /// <param name="dtBeg"></param>
        /// <param name="dtEnd"></param>
        /// <param name="Type"></param>
        /// <param name="CusID"></param>
        public static DataView SettlementCenterGet(string dtBeg, string dtEnd, string Type, string CusID)
        {
            Database ExamSysDB = DatabaseFactory.CreateDatabase("BusinessDb");
            DbCommand dbCommand = ExamSysDB.GetStoredProcCommand("zenraria_wahCusBalanceLog_GW");
            // A CommandTimeout of zero removes the time limit, so a long-running query blocks the
            // caller until it finishes.
            dbCommand.CommandTimeout = 0;
            // The date range, type and customer ID are all passed with DbType.String as given,
            // with no parsing here.
            ExamSysDB.AddInParameter(dbCommand, "dtBeg", DbType.String, dtBeg);
            ExamSysDB.AddInParameter(dbCommand, "dtEnd", DbType.String, dtEnd);
            ExamSysDB.AddInParameter(dbCommand, "Type", DbType.String, Type);
            ExamSysDB.AddInParameter(dbCommand, "CusID", DbType.String, CusID);
            DataSet ds = ExamSysDB.ExecuteDataSet(dbCommand);

            if (ds != null)
            {
                return ds.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }
    }
}
