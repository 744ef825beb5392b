/*
 * Teacher-record access: master and detail reads, single and batch deletes, and XML-based saves,
 * each forwarded to a Public helper or a "BusinessDb" stored procedure.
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
        public DataView BasTeacherMGet(string strTeacherNo, string strSearch)
        {
            return Bussiness.Public.Public.DisplayData(strTeacherNo, strSearch, "basTeacherMGet").Tables[0].DefaultView;
        }
        public DataView BasTeacherDGet(string strTeacherNo)
        {
            return Bussiness.Public.Public.DisplayDataDetail(strTeacherNo, "basTeacherDGet");
        }
        public string BasTeacherDel(string strTeacherNo)
        {
            return Bussiness.Public.Public.DeleteBase(strTeacherNo, "basTeacherDel");
        }

		/// <summary>
		/// Deletes the teachers described in strXmlPara in one call; the chrReturn output, up to
		/// 100 characters, or the exception message is returned.
		/// </summary>
		public string DeleteTeachers(string strXmlPara)
		{
			Database db = DatabaseFactory.CreateDatabase("BusinessDb");
			System.Data.Common.DbCommand cm = db.GetStoredProcCommand("basTeachersDel");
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

		public string BasTeacherSave(string strParaXml)
        {
            return Bussiness.Public.Public.SaveDataXML(strParaXml, "basTeacherAdd");
        }

		/// <summary>
		/// Same XML save path as BasTeacherSave but runs the separate "basTeacherAdd_Excel"
		/// procedure.
		/// </summary>
		public string BasTeacherSave_Excel(string strParaXml)
		{
			return Bussiness.Public.Public.SaveDataXML(strParaXml, "basTeacherAdd_Excel");
		}
	}
}
