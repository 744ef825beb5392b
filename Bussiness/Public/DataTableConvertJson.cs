/*
 * Builds JSON text by hand from DataTable rows, writing every cell as a quoted string.
 * DataTable2Json produces an array of row objects. Dataset2Json wraps each table's array under its
 * table name, and DataTableToJson wraps one table under a name the caller supplies.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web.Script.Serialization;
using Utility;

namespace Bussiness.Public
{
    public class DataTableConvertJson
    {
        public static string DataTable2Json(DataTable dt)
        {
            StringBuilder jsonBuilder = new StringBuilder();
            jsonBuilder.Append("[");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                jsonBuilder.Append("{");
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    jsonBuilder.Append("\"");
                    jsonBuilder.Append(dt.Columns[j].ColumnName);
                    jsonBuilder.Append("\":\"");
                    // Each cell value passes through StringUtil.ConvertXML before it is quoted.
                    jsonBuilder.Append(StringUtil.ConvertXML(dt.Rows[i][j].ToString()));
                    jsonBuilder.Append("\",");
                }
                // Drops the comma after the last cell. For a table with no columns it removes the
                // '{' instead.
                jsonBuilder.Remove(jsonBuilder.Length - 1, 1);
                jsonBuilder.Append("},");
            }
            if (dt.Rows.Count > 0)
            {
                // Drops the comma after the last row; this is skipped for zero rows so "[]" stays
                // intact.
                jsonBuilder.Remove(jsonBuilder.Length - 1, 1);
            }
            jsonBuilder.Append("]");
            return jsonBuilder.ToString();
        }

        public static string Dataset2Json(DataSet ds)
        {
            StringBuilder json = new StringBuilder();

            // Objects for several tables are joined with no separator, giving
            // {"A":[...]}{"B":[...]}.
            foreach (DataTable dt in ds.Tables)
            {
                json.Append("{\"");
                json.Append(dt.TableName);
                json.Append("\":");
                json.Append(DataTable2Json(dt));
                json.Append("}");
            }
            return json.ToString();
        }

        public static string DataTableToJson(string jsonName, DataTable dt)
        {
            StringBuilder Json = new StringBuilder();
            Json.Append("{\"" + jsonName + "\":[");
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Json.Append("{");
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        // Cell values are inserted raw here, without the ConvertXML step that
                        // DataTable2Json applies.
                        Json.Append("\"" + dt.Columns[j].ColumnName.ToString() + "\":" + "\"" + dt.Rows[i][j].ToString() + "\"");
                        if (j < dt.Columns.Count - 1)
                        {
                            Json.Append(",");
                        }
                    }
                    Json.Append("}");
                    if (i < dt.Rows.Count - 1)
                    {
                        Json.Append(",");
                    }
                }
            }
            Json.Append("]}");
            return Json.ToString();

        }



    }
}
