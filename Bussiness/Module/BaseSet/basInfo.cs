/*
 * Info-item and student data access on "BusinessDb". GetDataInfo supplies the lists that
 * GetDataInfo_Cache caches; info-item saves bind each field as its own parameter, while student
 * saves and batch deletes pass one XML string. Methods with a catch return the exception message
 * as text instead of throwing.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Bussiness.Module.BaseSet
{
    public partial class basInfo
    {
        public static DataView GetDataInfo(string strSchoolNo,string strSearch)
        {
            return Bussiness.Public.Public.DisplayData(strSchoolNo, strSearch, "basInfoGet").Tables[0].DefaultView;
        }
        public static string DeleteBaseInfo(string strSchoolNo)
        {
            return Bussiness.Public.Public.DeleteBase(strSchoolNo, "basInfoDel");
        }

        /// <summary>
        /// intIDNo is bound as DbType.Int16; strFlag goes through as chrFlag and the chrReturnNo
        /// output, up to 10 characters, is the result.
        /// </summary>
        public static string SaveDataInfo(int intIDNo, string strInfoName, string strInfoCode, string strMemo, string strItemNo, string strArea, string strSchoolType, string strFlag)
        {
            Database db = DatabaseFactory.CreateDatabase("BusinessDb");
            System.Data.Common.DbCommand cm = db.GetStoredProcCommand("basInfoAdd");

            db.AddInParameter(cm, "intIDNo", DbType.Int16, intIDNo);
            db.AddInParameter(cm, "chrInfoName", DbType.String, strInfoName);
            db.AddInParameter(cm, "chrInfoCode", DbType.String, strInfoCode);
            db.AddInParameter(cm, "chrMemo", DbType.String, strMemo);
            db.AddInParameter(cm, "chrItemNo", DbType.String, strItemNo);
            db.AddInParameter(cm, "chrArea", DbType.String, strArea);
            db.AddInParameter(cm, "chrSchoolType", DbType.String, strSchoolType);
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

        /// <summary>
        /// Student reads use DisplayDataView, which hands back a view directly, whereas GetDataInfo
        /// unwraps Tables[0] itself.
        /// </summary>
        public static DataView GetDataStudentD(string strSchoolNo, string strSearch)
        {
            return Bussiness.Public.Public.DisplayDataView(strSchoolNo, strSearch, "basStudentDGet");
        }

		public static DataView GetDataStudentM(string strSchoolNo, string strSearch)
		{
			return Bussiness.Public.Public.DisplayDataView(strSchoolNo, strSearch, "basStudentMGet");
		}

		public static string DeleteBaseStudent(string strSchoolNo)
        {
            return Bussiness.Public.Public.DeleteBase(strSchoolNo, "basStudentDel");
        }

        /// <summary>
        /// The XML string carries the whole set of students to delete; the 100-character chrReturn
        /// output or the exception message is returned.
        /// </summary>
        public static string DeleteStudents(string strXmlPara)
        {
			Database db = DatabaseFactory.CreateDatabase("BusinessDb");
			System.Data.Common.DbCommand cm = db.GetStoredProcCommand("basStudentsDel");
			db.AddInParameter(cm, "chrXML", DbType.String, strXmlPara);
			db.AddOutParameter(cm, "chrReturn", DbType.String, 100);

			try
			{
				db.ExecuteNonQuery(cm);
				return db.GetParameterValue(cm, "chrReturn").ToString();
			}
			catch (Exception e)
			{
				return e.Message;
			}
		}

        public static string SaveDataStudent(string strParaXml)
        {
            return Bussiness.Public.Public.SaveDataXML(strParaXml, "basStudentAdd");
        }
    }
}
