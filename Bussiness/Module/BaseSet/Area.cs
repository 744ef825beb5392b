/*
 * Wraps calls to stored procedures on the "BusinessDb" database through Enterprise Library and
 * fills ASP.NET list controls for base-data screens such as areas, brands, catalogs, specs,
 * depots, staff and prices. Static methods bind their arguments to a named procedure and return
 * one of two things: the default view of the first result table, or the text of an output
 * parameter. Save, delete and price methods all follow the same steps: create the database, build
 * the command, add inputs, add an output, execute, and return the output as a string or, if
 * execution throws, the exception message. The tree builders CreateArea, CreateTechCatalog and
 * CreateCatalog walk parent-child rows and share the instance field m_strPlace as the current
 * indent, so one Area instance should build one tree at a time. Several filters built from caller
 * text pass through EscapeSql before being concatenated.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
namespace Bussiness.Module.BaseSet
{
    /// <summary>
    /// Mixes static members, callable without an instance, with instance members; the tree builders
    /// must be instance methods because they read and write m_strPlace.
    /// </summary>
    public class Area
    {
        /// <summary>
        /// 显示区域信息
        /// </summary>
        /// <param name="strAreaNo"></param>
        /// <param name="strSearch"></param>
        /// <returns></returns>
        public static DataView GetData(string strAreaNo, string strSearch)
        {
            // Delegates to Public.Public.DisplayData with the basAreaGet procedure and returns the
            // default view of the first table; if the returned DataSet had no tables, indexing
            // Tables[0] would throw.
            return Public.Public.DisplayData(strAreaNo, strSearch, "basAreaGet").Tables[0].DefaultView;
        }
        /// <summary>
        /// Hands the area number and the basAreaDel procedure name to Public.Public.DeleteData and
        /// returns whatever status string that method produces.
        /// </summary>
        public static string DeleteBase(string strAreaNo)
        {
            return Public.Public.DeleteData (strAreaNo, "basAreaDel");
        }
        public static string SaveData(string strAreaNo,string strAreaName,string strParentNo,string strType,string strFlag,string strOtherNo)
        {
            // A Database is created from the "BusinessDb" configuration entry on every call; this
            // and the parameter setup sit outside the try block, so a missing entry surfaces as an
            // exception rather than a returned message.
            Database BusinessDb = DatabaseFactory.CreateDatabase("BusinessDb");

            DbCommand BusinessDbCmd = BusinessDb.GetStoredProcCommand("basAreaSave");
            BusinessDb.AddInParameter(BusinessDbCmd, "chrAreaNo", DbType.String, strAreaNo);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrAreaName", DbType.String, strAreaName);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrParentNo", DbType.String, strParentNo);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrType", DbType.String, strType);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrFlag", DbType.String, strFlag);
            // Reserves 251 characters for the procedure's text result; the output sits between
            // chrFlag and chrOtherNo in the list, and its value is read back by name after
            // execution.
            BusinessDb.AddOutParameter(BusinessDbCmd, "chrReturn", DbType.String, 251);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrOtherNo", DbType.String, strOtherNo);
            try
            {
                // ExecuteNonQuery ignores any result rows, so the output parameter is the only way
                // the outcome reaches this method.
                BusinessDb.ExecuteNonQuery(BusinessDbCmd);
                // Returns the output value as text; a database NULL comes back as an empty string,
                // because DBNull.ToString returns one.
                return BusinessDb.GetParameterValue(BusinessDbCmd, "chrReturn").ToString();
            }
            catch (Exception ex)
            {
                // Errors raised while executing come back as the exception message, so success and
                // failure share the string return type and callers must tell them apart by
                // content.
                return ex.Message;
            }
        }
        /// <summary>
        /// 显示品牌信息
        /// </summary>
        /// <param name="strBrandNo"></param>
        /// <param name="strSearch"></param>
        /// <returns></returns>
        public static DataView WahBrandGet(string strBrandNo, string strSearch)
        {
            // Same pattern as GetData, but it runs wahBrandGet with the brand number and search
            // text and returns the first table's default view.
            return Public.Public.DisplayData(strBrandNo, strSearch, "wahBrandGet").Tables[0].DefaultView;
        }

        /// <summary>
        /// 保存编辑的品牌
        /// </summary>
        /// <param name="strBrandNo"></param>
        /// <param name="strBrandName"></param>
        /// <param name="strBrandNameEng"></param>
        /// <param name="strDemo"></param>
        /// <param name="strDemoEng"></param>
        /// <param name="strIfUse"></param>
        /// <param name="strBrandCode"></param>
        /// <param name="strMemo"></param>
        /// <returns></returns>
        public static string WahBrandSave(string strBrandNo, string strBrandName, string strBrandNameEng, string strDemo, string strDemoEng,
            string strIfUse, string strBrandCode, string strMemo, int intType,
            string strPhotoPath, string strSeqNo)
        {
            // Sends eleven inputs to wahBrandAdd. intType is the only one bound as Int32, and the
            // result returns through the chrReturn text output.
            Database BusinessDb = DatabaseFactory.CreateDatabase("BusinessDb");

            DbCommand BusinessDbCmd = BusinessDb.GetStoredProcCommand("wahBrandAdd");

            BusinessDb.AddInParameter(BusinessDbCmd, "chrBrandNo", DbType.String, strBrandNo);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrBrandName", DbType.String, strBrandName);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrBrandNameEng", DbType.String, strBrandNameEng);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrDemo", DbType.String, strDemo);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrDemoEng", DbType.String, strDemoEng);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrIfUse", DbType.String, strIfUse);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrBrandCode", DbType.String, strBrandCode);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrMemo", DbType.String, strMemo);
            BusinessDb.AddInParameter(BusinessDbCmd, "intType", DbType.Int32, intType);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrPhotoPath", DbType.String, strPhotoPath);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrSeqNo", DbType.String, strSeqNo);
            // The output is added last, after every input, and is read back by name once the
            // procedure has run.
            BusinessDb.AddOutParameter(BusinessDbCmd, "chrReturn", DbType.String, 251);

            try
            {
                BusinessDb.ExecuteNonQuery(BusinessDbCmd);
                return BusinessDb.GetParameterValue(BusinessDbCmd, "chrReturn").ToString();
            }
            catch (Exception ex)
            {
                // A failed execution returns the exception text in place of the chrReturn value.
                return ex.Message;
            }
        }
        /// <summary>
        ///保存编辑的分类
        /// </summary>
        /// <param name="strCatalogNo"></param>
        /// <param name="strCatalogName"></param>
        /// <param name="strCatalogNameEng"></param>
        /// <param name="strParentNo"></param>
        /// <param name="strCatalogIcon"></param>
        /// <param name="strIfUse"></param>
        /// <param name="strIfChannels">终端分类是否同步到线上1:是 否则否</param>
        /// <param name="intType">分类类型=0(经营分类);分类类型=1(终端分类)</param>
        /// <returns></returns>
        public static string WahCatalogSave(string strCatalogNo, string strCatalogName, string strCatalogNameEng, string strParentNo, string strCatalogIcon, string strIfUse,string strIfChannels, int intType)
        {
            // Sends the catalog fields to wahCatalogAdd. Unlike the brand save, the outcome is an
            // Int32 output named intReturn, which is returned as its decimal text; a value of 1,
            // for example, comes back as "1".
            Database BusinessDb = DatabaseFactory.CreateDatabase("BusinessDb");

            DbCommand BusinessDbCmd = BusinessDb.GetStoredProcCommand("wahCatalogAdd");

            BusinessDb.AddInParameter(BusinessDbCmd, "chrCatalogNo", DbType.String, strCatalogNo);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrCatalogName", DbType.String, strCatalogName);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrCatalogNameEng", DbType.String, strCatalogNameEng);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrParentNo", DbType.String, strParentNo);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrCatalogIcon", DbType.String, strCatalogIcon);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrIfUse", DbType.String, strIfUse);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrIfChannels", DbType.String, strIfChannels);
            BusinessDb.AddInParameter(BusinessDbCmd, "intType", DbType.Int32, intType);
            // The size 251 is passed with an Int32 output here, as in the other integer-returning
            // saves.
            BusinessDb.AddOutParameter(BusinessDbCmd, "intReturn", DbType.Int32, 251);

            try
            {
                BusinessDb.ExecuteNonQuery(BusinessDbCmd);
                return BusinessDb.GetParameterValue(BusinessDbCmd, "intReturn").ToString();
            }
            catch (Exception ex)
            {
                // On failure the message text replaces the number, so a caller parsing the result
                // as an integer must expect non-numeric strings.
                return ex.Message;
            }
        }
      
        /// <summary>
        ///保存编辑的规格
        /// </summary>
        /// <param name="strSpecNo"></param>
        /// <param name="strSpecName"></param>
        /// <param name="strSpecNameEng"></param>
        /// <param name="strParentNo"></param>
        /// <param name="strCatalogNo"></param>
        /// <param name="intType"></param>
        /// <returns></returns>
        public static string WahStockSpecSave(string strSpecNo, string strSpecName, string strSpecNameEng, string strParentNo, string strCatalogNo, int intType)
        {
            // Sends the spec number, names, parent spec and catalog number to wahStockSpecAdd,
            // plus intType bound as Int32, and returns the intReturn output as text.
            Database BusinessDb = DatabaseFactory.CreateDatabase("BusinessDb");

            DbCommand BusinessDbCmd = BusinessDb.GetStoredProcCommand("wahStockSpecAdd");

            BusinessDb.AddInParameter(BusinessDbCmd, "chrSpecNo", DbType.String, strSpecNo);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrSpecName", DbType.String, strSpecName);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrSpecNameEng", DbType.String, strSpecNameEng);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrParentNo", DbType.String, strParentNo);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrCatalogNo", DbType.String, strCatalogNo);
            BusinessDb.AddInParameter(BusinessDbCmd, "intType", DbType.Int32, intType);
            BusinessDb.AddOutParameter(BusinessDbCmd, "intReturn", DbType.Int32, 251);

            try
            {
                BusinessDb.ExecuteNonQuery(BusinessDbCmd);
                // The integer result is converted with ToString after the call; it is read only
                // when ExecuteNonQuery did not throw.
                return BusinessDb.GetParameterValue(BusinessDbCmd, "intReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// 保存编辑的产地
        /// </summary>
        /// <param name="strAreaNo"></param>
        /// <param name="strAreaName"></param>
        /// <param name="strAreaNameEng"></param>
        /// <param name="strIfUse"></param>
        /// <returns></returns>
        public static string WahProduingAreaSave(string strAreaNo, string strAreaName, string strAreaNameEng, string strIfUse, int intType)
        {
            // Sends the production-area fields and intType to wahProduingAreaAdd and returns
            // intReturn as text, or the exception message if execution fails.
            Database BusinessDb = DatabaseFactory.CreateDatabase("BusinessDb");

            DbCommand BusinessDbCmd = BusinessDb.GetStoredProcCommand("wahProduingAreaAdd");

            BusinessDb.AddInParameter(BusinessDbCmd, "chrAreaNo", DbType.String, strAreaNo);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrAreaName", DbType.String, strAreaName);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrAreaNameEng", DbType.String, strAreaNameEng);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrIfUse", DbType.String, strIfUse);
            BusinessDb.AddInParameter(BusinessDbCmd, "intType", DbType.Int32, intType);
            BusinessDb.AddOutParameter(BusinessDbCmd, "intReturn", DbType.Int32, 251);

            try
            {
                BusinessDb.ExecuteNonQuery(BusinessDbCmd);
                return BusinessDb.GetParameterValue(BusinessDbCmd, "intReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// 招聘保存
        /// </summary>
        /// <param name="strPostNo"></param>
        /// <param name="strEducation"></param>
        /// <param name="strPeopleNum"></param>
        /// <param name="strSalary"></param>
        /// <param name="strWorkYear"></param>
        /// <param name="strDescribe"></param>
        /// <param name="strAddress"></param>
        /// <param name="strTrnDate"></param>
        /// <param name="strIfUse"></param>
        /// <returns></returns>
        public static string WahRecruitSave(string strPostNo, string strEducation, string strPeopleNum, string strSalary,
            string strWorkYear, string strDescribe, string strAddress, string strTrnDate, string strIfUse)
        {
            // Binds all nine recruitment inputs, including head count, salary, work years and
            // date, as strings, so any conversion is left to the procedure.
            Database BusinessDb = DatabaseFactory.CreateDatabase("BusinessDb");

            DbCommand BusinessDbCmd = BusinessDb.GetStoredProcCommand("wahRecruitAdd");

            BusinessDb.AddInParameter(BusinessDbCmd, "chrPostNo", DbType.String, strPostNo);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrEducation", DbType.String, strEducation);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrPeopleNum ", DbType.String, strPeopleNum);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrSalary", DbType.String, strSalary);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrWorkYear", DbType.String, strWorkYear);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrDescribe", DbType.String, strDescribe);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrAddress", DbType.String, strAddress);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrTrnDate", DbType.String, strTrnDate);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrIfUse", DbType.String, strIfUse);
            BusinessDb.AddOutParameter(BusinessDbCmd, "intReturn", DbType.Int32, 251);

            try
            {
                BusinessDb.ExecuteNonQuery(BusinessDbCmd);
                // Returns the procedure's integer outcome as text.
                return BusinessDb.GetParameterValue(BusinessDbCmd, "intReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        public static string WahPostSave(string strPostNo,string strPostName,string strPostNameEng,string strIfUse,int intType)
        {
           
            // Calls wahPostAdd; the post number travels in a parameter named intPostNo, but it is
            // declared DbType.String and carries the caller's string unchanged.
            Database BusinessDb = DatabaseFactory.CreateDatabase("BusinessDb");

            DbCommand BusinessDbCmd = BusinessDb.GetStoredProcCommand("wahPostAdd");

            BusinessDb.AddInParameter(BusinessDbCmd, "intPostNo", DbType.String, strPostNo);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrPostName", DbType.String, strPostName);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrPostNameEng ", DbType.String, strPostNameEng);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrIfUse", DbType.String, strIfUse);
            BusinessDb.AddInParameter(BusinessDbCmd, "intType", DbType.Int32, intType);
            BusinessDb.AddOutParameter(BusinessDbCmd, "intReturn", DbType.Int32, 251);

            try
            {
                BusinessDb.ExecuteNonQuery(BusinessDbCmd);
                // Same outcome handling as the other saves: the intReturn value as text on
                // success.
                return BusinessDb.GetParameterValue(BusinessDbCmd, "intReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        public static string WahDepotSave(string strDepotNo,string strDepotName,string strDepotNameEng,string strSysDepot,string strIfUse,int intType)
        {
            // Sends depot number, names, the strSysDepot value, the in-use flag and intType to
            // wahDepotAdd, and returns intReturn as text.
            Database BusinessDb = DatabaseFactory.CreateDatabase("BusinessDb");

            DbCommand BusinessDbCmd = BusinessDb.GetStoredProcCommand("wahDepotAdd");

            BusinessDb.AddInParameter(BusinessDbCmd, "chrDepotNo", DbType.String, strDepotNo);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrDepotName", DbType.String, strDepotName);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrDepotNameEng", DbType.String, strDepotNameEng);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrSysDepot", DbType.String, strSysDepot);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrIfUse", DbType.String, strIfUse);
            BusinessDb.AddInParameter(BusinessDbCmd, "intType", DbType.Int32, intType);
            BusinessDb.AddOutParameter(BusinessDbCmd, "intReturn", DbType.Int32, 251);

            try
            {
                BusinessDb.ExecuteNonQuery(BusinessDbCmd);
                return BusinessDb.GetParameterValue(BusinessDbCmd, "intReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        public static string WahTechCatalogSave(string strCatalogID, string strChiName, string strEngName, string strIfUse, string strType,
          string strParentID, int intFlag)
        {
            // This is one of three overloads that call wahTechCatalogAdd; they differ only in
            // which parameters they send. This seven-argument form sends chrType, chrParentID and
            // an Int32 intFlag, but no integral or image fields.
            Database BusinessDb = DatabaseFactory.CreateDatabase("BusinessDb");

            DbCommand BusinessDbCmd = BusinessDb.GetStoredProcCommand("wahTechCatalogAdd");

            BusinessDb.AddInParameter(BusinessDbCmd, "chrCatalogID", DbType.String, strCatalogID);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrChiName", DbType.String, strChiName);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrEngName", DbType.String, strEngName);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrIfUse", DbType.String, strIfUse);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrType", DbType.String, strType);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrParentID", DbType.String, strParentID);
            BusinessDb.AddInParameter(BusinessDbCmd, "intFlag", DbType.Int32, intFlag);
            BusinessDb.AddOutParameter(BusinessDbCmd, "intReturn", DbType.Int32, 251);
            try
            {
                BusinessDb.ExecuteNonQuery(BusinessDbCmd);
                // Returns the integer outcome as text, or the exception message from the catch
                // below.
                return BusinessDb.GetParameterValue(BusinessDbCmd, "intReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        public static string WahTechCatalogSave(string strCatalogID, string strChiName, string strEngName,string strIntegralRequire,string strMarkImg,
            string strIfUse,string strType, int intFlag)
        {
            // The eight-argument overload sends an integral requirement and a mark image instead
            // of a parent ID; overload resolution picks it by argument count.
            Database BusinessDb = DatabaseFactory.CreateDatabase("BusinessDb");

            DbCommand BusinessDbCmd = BusinessDb.GetStoredProcCommand("wahTechCatalogAdd");

            BusinessDb.AddInParameter(BusinessDbCmd, "chrCatalogID", DbType.String, strCatalogID);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrChiName", DbType.String, strChiName);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrEngName", DbType.String, strEngName);
            // The integral requirement arrives as a string but is declared Int32, so it is
            // converted when the command runs. Non-numeric text then fails inside the try and
            // comes back as the exception message.
            BusinessDb.AddInParameter(BusinessDbCmd, "chrIntegralRequire", DbType.Int32, strIntegralRequire);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrMarkImg", DbType.String, strMarkImg);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrIfUse", DbType.String, strIfUse);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrType", DbType.String, strType);
            // In this overload the flag is declared as a string parameter, whereas the
            // seven-argument overload binds intFlag as Int32.
            BusinessDb.AddInParameter(BusinessDbCmd, "intFlag", DbType.String, intFlag);
            BusinessDb.AddOutParameter(BusinessDbCmd, "intReturn", DbType.Int32, 251);
            try
            {
                BusinessDb.ExecuteNonQuery(BusinessDbCmd);
                return BusinessDb.GetParameterValue(BusinessDbCmd, "intReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        public static string WahTechCatalogSave(string strCatalogID, string strChiName, string strEngName, string strIfUse,int intType)
        {
            // The five-argument overload sends no flag, parent, integral or image; its integer
            // intType goes into chrType, which is declared as a string.
            Database BusinessDb = DatabaseFactory.CreateDatabase("BusinessDb");

            DbCommand BusinessDbCmd = BusinessDb.GetStoredProcCommand("wahTechCatalogAdd");

            BusinessDb.AddInParameter(BusinessDbCmd, "chrCatalogID", DbType.String, strCatalogID);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrChiName", DbType.String, strChiName);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrEngName", DbType.String, strEngName);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrIfUse", DbType.String, strIfUse);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrType", DbType.String, intType);
            BusinessDb.AddOutParameter(BusinessDbCmd, "intReturn", DbType.Int32, 251);
            try
            {
                BusinessDb.ExecuteNonQuery(BusinessDbCmd);
                // Returns intReturn as text; execution failures return the message below.
                return BusinessDb.GetParameterValue(BusinessDbCmd, "intReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// 保存编辑的技术
        /// </summary>
        /// <param name="strTechID"></param>
        /// <param name="strCatalogID"></param>
        /// <param name="strTitle"></param>
        /// <param name="strDesc"></param>
        /// <param name="strContent"></param>
        /// <param name="strFilePath"></param>
        /// <param name="strAuStaff"></param>
        /// <param name="strIfStop"></param>
        /// <returns></returns>
        public static string WahTechSave(string strTechID, string strCatalogID, string strTitle, string strDesc, string strContent,
            string strFilePath, string strAuStaff, string strIfStop, string strTitleEng, string strDescEng, string strContentEng,
            string strFilePathEng, string strType)
        {
            // Sends a technical-document record to wahTechAdd with Chinese and English title,
            // description, content and file path, and returns the chrReturn text output.
            Database BusinessDb = DatabaseFactory.CreateDatabase("BusinessDb");

            DbCommand BusinessDbCmd = BusinessDb.GetStoredProcCommand("wahTechAdd");

            BusinessDb.AddInParameter(BusinessDbCmd, "chrTechID", DbType.String, strTechID);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrCatalogID", DbType.String, strCatalogID);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrTitle", DbType.String, strTitle);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrDesc", DbType.String, strDesc);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrContent", DbType.String, strContent);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrFilePath", DbType.String, strFilePath);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrAuStaff", DbType.String, strAuStaff);
            // The caller's strIfStop value is sent under the name chrIfUse.
            BusinessDb.AddInParameter(BusinessDbCmd, "chrIfUse", DbType.String, strIfStop);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrTitleEng", DbType.String, strTitleEng);//用于标题的英文翻译
            BusinessDb.AddInParameter(BusinessDbCmd, "chrDescEng", DbType.String, strDescEng);//用于描述的英文翻译
            BusinessDb.AddInParameter(BusinessDbCmd, "chrContentEng", DbType.String, strContentEng);//用于内容的英文翻译
            BusinessDb.AddInParameter(BusinessDbCmd, "chrFilePathEng", DbType.String, strFilePathEng);//用于技术资料的英文路径
            BusinessDb.AddInParameter(BusinessDbCmd, "chrType", DbType.String, strType);
            // This save reports through a 251-character text output rather than an integer.
            BusinessDb.AddOutParameter(BusinessDbCmd, "chrReturn", DbType.String, 251);

            try
            {
                BusinessDb.ExecuteNonQuery(BusinessDbCmd);
                return BusinessDb.GetParameterValue(BusinessDbCmd, "chrReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// Sends an area record to wahAreaAdd. The integer area ID, parent ID and type are bound
        /// with DbType.String, so they leave this method as typed values declared as strings.
        /// </summary>
        public static string WahAreaSave(int intAreaID, string strChiName, int intParentID, string strStaff, string strIfUse,string strEngName,int intType)
        {
            Database BusinessDb = DatabaseFactory.CreateDatabase("BusinessDb");

            DbCommand BusinessDbCmd = BusinessDb.GetStoredProcCommand("wahAreaAdd");

            BusinessDb.AddInParameter(BusinessDbCmd, "intAreaID", DbType.String, intAreaID);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrChiName", DbType.String, strChiName);
            BusinessDb.AddInParameter(BusinessDbCmd, "intParentID", DbType.String, intParentID);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrStaff", DbType.String, strStaff);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrIfUse", DbType.String, strIfUse);
            BusinessDb.AddInParameter(BusinessDbCmd, "intType", DbType.String, intType);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrEngName", DbType.String, strEngName);

            // Declares the Int32 output with size 1, where the other integer-returning saves pass
            // 251.
            BusinessDb.AddOutParameter(BusinessDbCmd, "intReturn", DbType.Int32, 1);

            try
            {
                BusinessDb.ExecuteNonQuery(BusinessDbCmd);
                // Returns the integer outcome as text, or the exception message when execution
                // fails.
                return BusinessDb.GetParameterValue(BusinessDbCmd, "intReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// Fills ddlTechCatalog with each top-level catalog (ParentID=0 from CatalogGet), each
        /// followed by its direct children indented one level. intRow holds the index of the next
        /// item to be added, so the list is expected to start empty.
        /// </summary>
        public void CreateTechCatalog(System.Web.UI.WebControls.DropDownList ddlTechCatalog)
        {
            int intRow = 0;
            //显示父栏目
            DataTable dt = Public.Public.DisplayDataView("", " and ParentID=0", "CatalogGet").ToTable();
            // When there are no root rows the list is left untouched, which also keeps the final
            // Items.Count - 1 lookup from running on an empty list.
            if (dt.Rows.Count > 0)
            {
                string strCatalogID = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ddlTechCatalog.Items.Add(dt.Rows[i]["CatalogName"].ToString());
                    strCatalogID = dt.Rows[i]["CID"].ToString();
                    // Items.Add(string) creates an item whose value equals its text, so the
                    // catalog ID is set afterwards through index intRow; this works only while
                    // intRow counts every item added so far.
                    ddlTechCatalog.Items[intRow].Value = strCatalogID;
                    intRow++;

                    // intRow is passed by reference, so the child rows added there advance the
                    // counter that the next root uses.
                    LoadSubNodeByTech(ddlTechCatalog, strCatalogID, ref intRow);
                    // Resets the shared indent before the next root, so each root starts from an
                    // empty prefix.
                    m_strPlace = "";
                }

                // Swaps the branch marker on whichever item ended up last, giving the list's tail
                // a "|_" corner. A root has no marker, so if the last root has no children this
                // replacement changes nothing.
                ddlTechCatalog.Items[ddlTechCatalog.Items.Count - 1].Text = ddlTechCatalog.Items[ddlTechCatalog.Items.Count - 1].Text.Replace("|-", "|_");
            }
        }

        /// <summary>
        /// Adds only the direct children of strCatalogID, each prefixed with the current indent and
        /// "|-"; it does not call itself, so deeper levels are not listed.
        /// </summary>
        private void LoadSubNodeByTech(System.Web.UI.WebControls.DropDownList ddlTechCatalog, string strCatalogID, ref int intRow)
        {
            // The catalog ID is appended to the filter text; an ID of 5, for example, gives " and
            // ParentID=5".
            DataView dv = Public.Public.DisplayDataView("", " and ParentID=" + strCatalogID, "CatalogGet");
            if (dv.Table.Rows.Count > 0)
            {
                // Saves the caller's indent and widens it by one full-width space, so the children
                // print one step deeper; at the first level "" becomes one space.
                string strPlace = m_strPlace;
                m_strPlace += "　";
                for (int i = 0; i < dv.Table.Rows.Count; i++)
                {
                    ddlTechCatalog.Items.Add(m_strPlace + "|-" + dv.Table.Rows[i]["CatalogName"].ToString());
                    string strParentID = dv.Table.Rows[i]["CID"].ToString();
                    // The index matches the item just added because intRow has been incremented
                    // for every earlier add, including those made by the caller.
                    ddlTechCatalog.Items[intRow].Value = strParentID;
                    intRow++;
                }
                // Restores the indent so the caller's next sibling is not shifted by this level's
                // extra space.
                m_strPlace = strPlace;

                ddlTechCatalog.Items[ddlTechCatalog.Items.Count - 1].Text = ddlTechCatalog.Items[ddlTechCatalog.Items.Count - 1].Text.Replace("|-", "|_");
            }
        }
        /// <summary>
        /// 货品管理
        /// </summary>
        /// <param name="strNo"></param>
        /// <param name="strSearch"></param>
        /// <returns></returns>
        public static DataView WahStockGet(string strNo, string strSearch, string intTop, string strFirstNo,
            string strLastNo, string strType, string strCusID)
        {
            // Calls wahStockGet_ByPage with seven string inputs; the page size intTop, despite its
            // name, is a string and is bound as DbType.String.
            Database BusinessDb = DatabaseFactory.CreateDatabase("BusinessDb");

            DbCommand BusinessDbCmd = BusinessDb.GetStoredProcCommand("wahStockGet_ByPage");

            BusinessDb.AddInParameter(BusinessDbCmd, "chrNo", DbType.String, strNo);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrSearch", DbType.String, strSearch);
            BusinessDb.AddInParameter(BusinessDbCmd, "intTop", DbType.String, intTop);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrFirstNo", DbType.String, strFirstNo);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrLastNo", DbType.String, strLastNo);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrType", DbType.String, strType);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrCusID", DbType.String, strCusID);

            // ExecuteDataSet is not wrapped in a try, so a database error propagates to the caller
            // instead of being turned into a message.
            DataSet ds = BusinessDb.ExecuteDataSet(BusinessDbCmd);

            // If no DataSet is returned the caller gets null; a DataSet with no tables would
            // instead make Tables[0] throw.
            if (ds != null)
            {
               return ds.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 产品信息管理
        /// </summary>
        /// <param name="strNo"></param>
        /// <param name="strSearch"></param>
        /// <returns></returns>
        public static DataView WahGetByPage(string strNo, string strSearch, string intTop, string strFirstNo,
            string strLastNo, string strType,string SPName)
        {
            // Takes the same paging inputs as WahStockGet without the customer ID, but the
            // procedure name comes from SPName, so any procedure that accepts these six parameters
            // can be used.
            Database BusinessDb = DatabaseFactory.CreateDatabase("BusinessDb");

            DbCommand BusinessDbCmd = BusinessDb.GetStoredProcCommand(SPName);

            BusinessDb.AddInParameter(BusinessDbCmd, "chrNo", DbType.String, strNo);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrSearch", DbType.String, strSearch);
            BusinessDb.AddInParameter(BusinessDbCmd, "intTop", DbType.String, intTop);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrFirstNo", DbType.String, strFirstNo);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrLastNo", DbType.String, strLastNo);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrType", DbType.String, strType);

            DataSet ds = BusinessDb.ExecuteDataSet(BusinessDbCmd);

            if (ds != null)
            {
                return ds.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 生成货品静态页的路径保存在db中
        /// </summary>
        /// <param name="strStkNo"></param>
        /// <param name="strHtmlPath"></param>
        /// <returns></returns>
        public static string WahStockSetHtmlPath(string strStkNo, string strHtmlPath)
        {
            // Saves a stock item's static page path through wahStockSetHtmlPath.
            Database BusinessDb = DatabaseFactory.CreateDatabase("BusinessDb");

            DbCommand BusinessDbCmd = BusinessDb.GetStoredProcCommand("wahStockSetHtmlPath");

            BusinessDb.AddInParameter(BusinessDbCmd, "chrStkNo", DbType.String, strStkNo);
            // Adds "../" unless the path already starts with it: "html/s1.htm" becomes
            // "../html/s1.htm", while "../html/s1.htm" is sent unchanged. A null path throws here,
            // before the try block.
            BusinessDb.AddInParameter(BusinessDbCmd, "chrHtmlPath", DbType.String, strHtmlPath.IndexOf("../") == 0 ? strHtmlPath : "../" + strHtmlPath);
          
            try
            {
                BusinessDb.ExecuteNonQuery(BusinessDbCmd);
                // The procedure has no output parameter, so success is reported by the fixed
                // string "1" and failure by the exception message.
                return "1";
            }
            catch (Exception ex)
            {
                return ex.Message;

            }
        }
        /// <summary>
        /// Builds a full catalog tree in ddlCatalogNo, starting from the first-level catalog
        /// derived from strCatalogNo. Each row is added and then its subtree is loaded recursively,
        /// so every descendant appears directly under its parent.
        /// </summary>
        public void CreateCatalog(System.Web.UI.WebControls.DropDownList ddlCatalogNo, string strCatalogNo)
        {
            int intRow = 0;
            // Keeps only the first two characters as the first-level catalog number, e.g. "0103"
            // becomes "01". Values of two characters or fewer pass through unchanged, and a null
            // value would throw.
            strCatalogNo =strCatalogNo.Length>2?strCatalogNo.Substring(0,2):strCatalogNo; //取得第一层目录
            //显示父栏目
            DataTable dt = Public.Public.DisplayDataDetail(strCatalogNo, "wahCatalogTreeGet").ToTable();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                     //ListItem定义下下拉列表
                    ListItem item = new ListItem();
                    item.Value = dt.Rows[i]["CatalogNo"].ToString();
                    // Top-level entries show the English and Chinese names joined by " - ", e.g.
                    // "Tools - T"; child entries added by LoadSubNode show only CatalogName.
                    item.Text = string.Format("{0} - {1}", dt.Rows[i]["CatalogNameEng"], dt.Rows[i]["CatalogName"]);
                    //表dropDownCatalogName增加一条数据 
                    intRow++;
                    // The ListItem carries its own value, so unlike CreateArea no index lookup is
                    // needed; intRow is only counted and handed on.
                    ddlCatalogNo.Items.Add(item);

                    //循环递归
                    LoadSubNode(ddlCatalogNo, dt.Rows[i]["CatalogNo"].ToString(), intRow);
                    // Resets the shared indent after each top-level subtree.
                    m_strPlace = "";
                }

                // Gives the "|_" corner to whatever item is now last, which may be a deep
                // descendant of the final top-level row.
                ddlCatalogNo.Items[ddlCatalogNo.Items.Count - 1].Text = ddlCatalogNo.Items[ddlCatalogNo.Items.Count - 1].Text.Replace("|-", "|_");
            }
        }
        /// <summary>
        /// Recursive helper: it adds each child and then loads that child's own children before
        /// moving to the next sibling, producing depth-first order. Recursion stops at a catalog
        /// whose lookup returns no rows.
        /// </summary>
        private void LoadSubNode(System.Web.UI.WebControls.DropDownList ddlCatalogNo, string strCatalog, int intRow)
        {
            // Looks up the direct children of strCatalog through wahCatalogTreeGet, the same
            // procedure the top level uses.
            DataView dv = Public.Public.DisplayDataDetail(strCatalog, "wahCatalogTreeGet");
            if (dv.Table.Rows.Count > 0)
            {
                // Saves the indent so it can be restored after this whole subtree, which keeps the
                // parent's later siblings at the shallower prefix.
                string strPlace = m_strPlace;
                m_strPlace += "　";                    //添加一个空白符号
                for (int i = 0; i < dv.Table.Rows.Count; i++)
                {
                    //显示下拉框的子目录
                    ListItem item = new ListItem ();
                    item.Value = dv.Table.Rows[i]["CatalogNo"].ToString();
                    // Child text is the current indent, the branch marker "|-", and the name; two
                    // levels down that is two full-width spaces before "|-".
                    item.Text = m_strPlace + "|-" + dv.Table.Rows[i]["CatalogName"].ToString();
                    string strParentCatalogNo = dv.Table.Rows[i]["CatalogNo"].ToString();
                    intRow++;
                    ddlCatalogNo.Items.Add(item);
                     //循环列出所有子栏目递归
                    LoadSubNode(ddlCatalogNo, strParentCatalogNo, intRow);
                }
                // Restores the indent only after every recursive call at this level has returned.
                m_strPlace = strPlace;

                ddlCatalogNo.Items[ddlCatalogNo.Items.Count - 1].Text = ddlCatalogNo.Items[ddlCatalogNo.Items.Count - 1].Text.Replace("|-", "|_");
            }
        }
        /// <summary>
        /// 绑定仓库
        /// </summary>
        /// <param name="ddlDepot"></param>
        public void BindDepot(System.Web.UI.WebControls.DropDownList ddlDepot)
        {
            // Binds the depot lookup; with the default AppendDataBoundItems setting, DataBind
            // replaces the list's items with one per row, showing DepotName and holding DepotNo.
            DataView dv = Public.Public.DisplayDataBase("wahDepotGet");

            ddlDepot.DataSource = dv;
            ddlDepot.DataTextField = "DepotName";
            ddlDepot.DataValueField = "DepotNo";
            ddlDepot.DataBind();
        }
        /// <summary>
        /// 绑定品牌
        /// </summary>
        /// <param name="ddlBrand"></param>
        public void BindBrand(System.Web.UI.WebControls.DropDownList ddlBrand)
        {
            // Uses the same wahBrandGet procedure as WahBrandGet, called through DisplayDataView
            // with an empty number and an empty search, then binds BrandName and BrandNo.
            DataView dv = Public.Public.DisplayDataView("", "", "wahBrandGet");
            ddlBrand.DataSource = dv;
            ddlBrand.DataTextField = "BrandName";
            ddlBrand.DataValueField = "BrandNo";
            ddlBrand.DataBind();
        }
        public void BindSpecName(System.Web.UI.WebControls.DropDownList ddlSpecName,string stkNo)
        {
            // Selects top-level specs (ParentNo null or empty) for one stock item. EscapeSql
            // doubles any quote in stkNo, so "A'1" is sent as 'A''1' inside the literal.
            DataView dv = Public.Public.DisplayDataDetail(" and isnull(ParentNo,'') = '' and isnull(StkNo,'')='" + EscapeSql(stkNo) + "'", "wahStockD_SpecGet");
            ddlSpecName.DataSource = dv;
            ddlSpecName.DataTextField = "SpecName";
            ddlSpecName.DataValueField = "SpecNo";
            ddlSpecName.DataBind();
            // The placeholder is inserted after DataBind because binding rebuilds the item list
            // and would drop an item added earlier; its empty value means no spec is chosen.
            ddlSpecName.Items.Insert(0, new ListItem("--请选择--", ""));
        }
        /// <summary>
        /// Lists the child specs of specNo for one stock item as check boxes; unlike the drop-down
        /// overload, no placeholder item is added.
        /// </summary>
        public void BindSpecCoefficient(System.Web.UI.WebControls.CheckBoxList cblSpec,string specNo, string stkNo)
        {
            // The filter matches rows whose ParentNo equals specNo and whose StkNo equals stkNo;
            // null columns are compared as empty strings because of isnull.
            DataView dv = Public.Public.DisplayDataDetail(" and isnull(ParentNo,'') = '" + EscapeSql(specNo) + "' and isnull(StkNo,'')='" + EscapeSql(stkNo) + "'", "wahStockD_SpecGet");
            cblSpec.DataSource = dv;
            cblSpec.DataTextField = "SpecName";
            cblSpec.DataValueField = "SpecNo";
            cblSpec.DataBind();
        }
        /// <summary>
        /// Drop-down version of BindSpecCoefficient, with the same filter; overload resolution
        /// picks it by the control type.
        /// </summary>
        public void BindSpecCoefficient(System.Web.UI.WebControls.DropDownList ddlSpecCoefficient, string specNo, string stkNo)
        {
            DataView dv = Public.Public.DisplayDataDetail(" and isnull(ParentNo,'') = '" + EscapeSql(specNo) + "' and isnull(StkNo,'')='" + EscapeSql(stkNo) + "'", "wahStockD_SpecGet");
            ddlSpecCoefficient.DataSource = dv;
            ddlSpecCoefficient.DataTextField = "SpecName";
            ddlSpecCoefficient.DataValueField = "SpecNo";
            ddlSpecCoefficient.DataBind();
            // Adds the same empty-valued first entry as BindSpecName, again after binding so it
            // survives.
            ddlSpecCoefficient.Items.Insert(0, new ListItem("--请选择--", ""));
        }
        /// <summary>
        /// 绑定产品分类
        /// </summary>
        /// <param name="ddlCatalog"></param>
        /// <param name="strType"></param>
        public void BindBasCatalog(System.Web.UI.WebControls.DropDownList ddlCatalog, string strType)
        {
            // Restricts wahTechCatalogGet to rows whose a.Type equals strType, with quotes in
            // strType doubled first; it shows ChiName and holds CatalogID.
            DataView dv = Public.Public.DisplayDataView("", " and a.Type='" + EscapeSql(strType)+"'", "wahTechCatalogGet");
            ddlCatalog.DataSource = dv;
            ddlCatalog.DataTextField = "ChiName";
            ddlCatalog.DataValueField = "CatalogID";
            ddlCatalog.DataBind();
        }
        /// <summary>
        /// 绑定技术资料分类
        /// </summary>
        /// <param name="ddlCatalog"></param>
        public void BindCatalog(System.Web.UI.WebControls.DropDownList ddlCatalog)
        {
            // Same procedure and fields as BindBasCatalog but with no type filter, so every
            // catalog the procedure returns is listed.
            DataView dv = Public.Public.DisplayDataView("", "", "wahTechCatalogGet");
            ddlCatalog.DataSource = dv;
            ddlCatalog.DataTextField = "ChiName";
            ddlCatalog.DataValueField = "CatalogID";
            ddlCatalog.DataBind();
        }
        /// <summary>
        /// 绑定员工
        /// </summary>
        /// <param name="lstStaff"></param>
        public void BindStaff(System.Web.UI.WebControls.ListBox lstStaff)
        {
            // Fills a ListBox from basGetStaffInfo, showing StaffName and holding StaffNo.
            DataView dv = Public.Public.DisplayDataBase("basGetStaffInfo");
            lstStaff.DataSource = dv;
            lstStaff.DataTextField = "StaffName";
            lstStaff.DataValueField = "StaffNo";
            lstStaff.DataBind();
        }
        /// <summary>
        /// 按客户分类下拉框
        /// </summary>
        /// <param name="ddlCusType"></param>
        public void BindCusType(System.Web.UI.WebControls.DropDownList ddlCusType)
        {
            // Binds customer types from wahCusTypeGet, with ChiName as the text and TypeID as the
            // value.
            DataView dv = Public.Public.DisplayDataBase("wahCusTypeGet");
            ddlCusType.DataSource = dv;
            ddlCusType.DataTextField = "ChiName";
            ddlCusType.DataValueField = "TypeID";
            ddlCusType.DataBind();

        }
        /// <summary>
        /// 价格组下拉框
        /// </summary>
        /// <param name="ddlGroup"></param>
        public void BindPriceGroup(System.Web.UI.WebControls.DropDownList ddlGroup)
        {
            // Binds price groups from wahPriceGroupGet, with GroupName as the text and GroupNo as
            // the value.
            DataView dv = Public.Public.DisplayDataBase("wahPriceGroupGet");
            ddlGroup.DataSource = dv;
            ddlGroup.DataTextField = "GroupName";
            ddlGroup.DataValueField = "GroupNo";
            ddlGroup.DataBind();

        }
        /// <summary>
        /// 绑定所有的客户
        /// </summary>
        /// <param name="ddlCus"></param>
        public void BindRegCus(System.Web.UI.WebControls.DropDownList ddlCus)
        {
            // Binds every row wahRegCusGet returns for an empty number and search, with CusName as
            // the text and CusID as the value.
            DataView dv = Public.Public.DisplayDataView("", "", "wahRegCusGet");
            ddlCus.DataSource = dv;
            ddlCus.DataTextField = "CusName";
            ddlCus.DataValueField = "CusID";
            ddlCus.DataBind();

        }
        /// <summary>
        /// Current indent prefix for the tree builders: empty at the roots, with one full-width
        /// space added per level. Each helper restores it on return, and each root loop resets it
        /// to empty.
        /// </summary>
        private string m_strPlace = "";
        /// <summary>
        /// Builds the area tree in ddlArea, starting from rows whose parent is "0" in
        /// wahAreaTreeGet and recursing to any depth; like CreateTechCatalog, it places values by
        /// index, so the list should start empty.
        /// </summary>
        public void CreateArea(System.Web.UI.WebControls.DropDownList ddlArea)
        {
            int intRow = 0;
            //显示父栏目
            DataTable dt = Public.Public.DisplayDataDetail("0", "wahAreaTreeGet").ToTable();
            // With no root areas nothing is added and the final marker replacement is skipped.
            if (dt.Rows.Count > 0)
            {
                string strAreaID = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ddlArea.Items.Add(dt.Rows[i]["ChiName"].ToString());
                    strAreaID = dt.Rows[i]["AreaID"].ToString();
                    // Items.Add(string) sets the value equal to the text, so the area ID is
                    // written through index intRow afterwards.
                    ddlArea.Items[intRow].Value = strAreaID;
                    intRow++;

                    // Passing intRow by reference lets items added anywhere in the subtree advance
                    // the counter before the next root.
                    LoadSubNodeByArea(ddlArea, strAreaID, ref intRow);
                    // Clears the indent so the next root starts unprefixed.
                    m_strPlace = "";
                }

                // Gives the last item in the whole list the "|_" corner.
                ddlArea.Items[ddlArea.Items.Count - 1].Text = ddlArea.Items[ddlArea.Items.Count - 1].Text.Replace("|-", "|_");
            }
        }
        /// <summary>
        /// Recursive, depth-first: each child is added and then its own children are loaded through
        /// the same ref counter before the next sibling, so values stay aligned with item indexes
        /// at every depth.
        /// </summary>
        private void LoadSubNodeByArea(System.Web.UI.WebControls.DropDownList ddlArea, string strAreaID, ref int intRow)
        {
            DataView dv = Public.Public.DisplayDataDetail(strAreaID, "wahAreaTreeGet");
            if (dv.Table.Rows.Count > 0)
            {
                string strPlace = m_strPlace;
                // Deepens the indent by one full-width space for this level's children; the saved
                // copy in strPlace is put back after the loop.
                m_strPlace += "　";

                for (int i = 0; i < dv.Table.Rows.Count; i++)
                {
                    ddlArea.Items.Add(m_strPlace + "|-" + dv.Table.Rows[i]["ChiName"].ToString());
                    string strParentAreaID = dv.Table.Rows[i]["AreaID"].ToString();
                    // intRow equals the new item's index only because it was incremented once for
                    // every item added earlier, including those added inside nested calls.
                    ddlArea.Items[intRow].Value = strParentAreaID;
                    intRow++;
                    LoadSubNodeByArea(ddlArea, strParentAreaID, ref intRow);
                }
                m_strPlace = strPlace;

                // Executes after the nested calls, so it marks whatever item is last, possibly a
                // descendant of this level's final child.
                ddlArea.Items[ddlArea.Items.Count - 1].Text = ddlArea.Items[ddlArea.Items.Count - 1].Text.Replace("|-", "|_");
            }
        }
        /// <summary>
        /// 显示客户售价
        /// </summary>
        /// <param name="strNo"></param>
        /// <param name="strSearch"></param>
        /// <returns></returns>
        public static DataView WahPriceGet(string strNo, string strSearch, string strFirstNo, string strLastNo, string strType)
        {
            // Pages customer prices through wahStkPriceGet_ForePage; unlike the stock paging
            // methods it takes no intTop. It returns the first table's view, or null if no DataSet
            // comes back.
            Database BusinessDb = DatabaseFactory.CreateDatabase("BusinessDb");

            DbCommand BusinessDbCmd = BusinessDb.GetStoredProcCommand("wahStkPriceGet_ForePage");

            BusinessDb.AddInParameter(BusinessDbCmd, "chrNo", DbType.String, strNo);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrSearch", DbType.String, strSearch);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrFirstNo", DbType.String, strFirstNo);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrLastNo", DbType.String, strLastNo);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrType", DbType.String, strType);
            DataSet ds = BusinessDb.ExecuteDataSet(BusinessDbCmd);

            if (ds != null)
            {
                return ds.Tables[0].DefaultView;
            }
            else
            {
                return null;
            }
        }
        public static string WahPriceDel(string strObjNo, string strType, string strStkNo)
        {
            // Deletes a price by object number, type and stock number through wahStkPriceDel. The
            // object number goes into a parameter named intObjNo but is bound as a string.
            Database BusinessDb = DatabaseFactory.CreateDatabase("BusinessDb");

            DbCommand BusinessDbCmd = BusinessDb.GetStoredProcCommand("wahStkPriceDel");
            BusinessDb.AddInParameter(BusinessDbCmd, "intObjNo", DbType.String, strObjNo);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrType", DbType.String, strType);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrStkNo", DbType.String, strStkNo);
            BusinessDb.AddOutParameter(BusinessDbCmd, "intReturn", DbType.Int32, 251);
            try
            {
                BusinessDb.ExecuteNonQuery(BusinessDbCmd);
                // Returns the integer outcome as text, or the exception message when execution
                // fails.
                return BusinessDb.GetParameterValue(BusinessDbCmd, "intReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public static string WahPriceUpDate(string strObjNo, string strType, string strStkNo, string strPrice, string strDisCount)
        {
            // Updates a price through wahStkPriceUpDate; the price and discount arrive as strings
            // and are bound as DbType.String, so the procedure receives them as text.
            Database BusinessDb = DatabaseFactory.CreateDatabase("BusinessDb");

            DbCommand BusinessDbCmd = BusinessDb.GetStoredProcCommand("wahStkPriceUpDate");
            BusinessDb.AddInParameter(BusinessDbCmd, "intObjNo", DbType.String, strObjNo);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrType", DbType.String, strType);
            BusinessDb.AddInParameter(BusinessDbCmd, "chrStkNo", DbType.String, strStkNo);
            BusinessDb.AddInParameter(BusinessDbCmd, "numPrice", DbType.String, strPrice);
            BusinessDb.AddInParameter(BusinessDbCmd, "numDiscount", DbType.String, strDisCount);
            BusinessDb.AddOutParameter(BusinessDbCmd, "intReturn", DbType.Int32, 251);
            try
            {
                BusinessDb.ExecuteNonQuery(BusinessDbCmd);
                // Same result convention as WahPriceDel: intReturn as text, or the exception
                // message.
                return BusinessDb.GetParameterValue(BusinessDbCmd, "intReturn").ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// 显示货品列表
        /// </summary>
        /// <param name="strStock"></param>
        /// <param name="strSearch"></param>
        /// <returns></returns>
        public DataView WahStockGet(string strStock, string strSearch)
        {
            // Instance method with the same name as the static seven-argument WahStockGet; the
            // argument count decides which one is called. This one runs wahStockGet through
            // DisplayDataView.
            return Public.Public.DisplayDataView(strStock, strSearch, "wahStockGet");
        }

        public string SaleSpecalSave(string strParaXml)
        {
            // Passes a caller-built XML string to Public.Public.SaveDataXML with the wahSaleAdd
            // procedure and returns its result string.
            return Public.Public.SaveDataXML(strParaXml, "wahSaleAdd");
        }
        /// <summary>
        /// 基础资料维护项
        /// </summary>
        /// <param name="ddl"></param>
        /// <param name="chrNo"></param>
        /// <param name="TextFile"></param>
        /// <param name="ValueFile"></param>
        public void BindFrmBaseDDL(System.Web.UI.WebControls.DropDownList ddl, string chrNo, string TextFile, string ValueFile)
        {
            //显示表格
            DataView dv = Public.Public.DisplayData(chrNo, "zenraria_frmBaseTypeGet");
            // The display and value field names come from the caller, so they must match column
            // names in the rows that zenraria_frmBaseTypeGet returns for chrNo.
            ddl.DataSource = dv;
            ddl.DataTextField = TextFile;         //表格数据
            ddl.DataValueField = ValueFile;
            ddl.DataBind();
        }
        /// <summary>
        /// 基础资料维护项
        /// </summary>
        /// <param name="ddl"></param>
        /// <param name="chrNo"></param>
        /// <param name="Search"></param>
        /// <param name="SPName"></param>
        /// <param name="TextField"></param>
        /// <param name="ValueField"></param>
        public void BindDropDownList(System.Web.UI.WebControls.DropDownList ddl, string chrNo, string Search, string SPName, string TextField, string ValueField)
        {
            //显示表格
            DataView dv =Public.Public.DisplayDataView(chrNo, Search, SPName);
            // A general binder: the procedure, filter and column names are all supplied by the
            // caller, and Search is passed through as given.
            ddl.DataSource = dv;
            ddl.DataTextField = TextField;         //表格数据
            ddl.DataValueField = ValueField;
            ddl.DataBind();
        }

        public void BindDropDownList(System.Web.UI.WebControls.DropDownList ddl, DataTable dt, string TextField, string ValueField)
        {
            // Binds a table the caller already holds, with no database call.
            ddl.DataSource = dt;
            ddl.DataTextField = TextField;         //表格数据
            ddl.DataValueField = ValueField;
            ddl.DataBind();
        }

        public void BindRadio(System.Web.UI.WebControls.RadioButtonList rbl, string chrNo, string Search, string SPName, string TextField, string ValueField)
        {
            //显示表格
            DataView dv =Public.Public.DisplayDataView(chrNo, Search, SPName);
            // RadioButtonList counterpart of BindDropDownList, with the same caller-supplied
            // procedure and column names.
            rbl.DataSource = dv;
            rbl.DataTextField = TextField;         //表格数据
            rbl.DataValueField = ValueField;
            rbl.DataBind();
        }
        /// <summary>
        /// 基础资料维护项
        /// </summary>
        /// <param name="rbl"></param>
        /// <param name="chrNo"></param>
        /// <param name="TextField"></param>
        /// <param name="ValueField"></param>
        public void BindFrmBaseRadio(System.Web.UI.WebControls.RadioButtonList rbl, string chrNo, string TextField, string ValueField)
        {
            //显示表格
            DataView dv = Public.Public.DisplayData(chrNo, "frmBaseTypeGet");
            // Calls frmBaseTypeGet, a different procedure name from the zenraria_frmBaseTypeGet
            // used by BindFrmBaseDDL.
            rbl.DataSource = dv;
            rbl.DataTextField = TextField;         //表格数据
            rbl.DataValueField = ValueField;
            rbl.DataBind();
        }

        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal, e.g.
            // O'Neil becomes O''Neil; null is returned as null, and concatenating null yields an
            // empty string between the quotes.
            return value == null ? null : value.Replace("'", "''");
        }
        
    }
}
