/*
 * Converts between DataTable and JSON for page calls. Dtb2Json serializes each row as an object
 * keyed by column name. JsonToDataTable parses text shaped like {name:[{...},{...}]} with regular
 * expressions and string splits rather than a JSON parser.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Web.UI.WebControls;

namespace Bussiness.Public
{
    /// <summary>
    /// 功能：提供同数据库和同ASPX页面的交互
    /// </summary>
    public class DBAndAjax
    {
        /// <summary>
        /// 把DataTable转化成Json
        /// </summary>
        /// <param name="dtb"></param>
        /// <returns></returns>
        public static string Dtb2Json(DataTable dtb)
        {
            var javaScriptSerializer = new JavaScriptSerializer();
            // Each row becomes one dictionary, so a table with columns Id and Name gives an array
            // of objects holding Id and Name keys.
            var rowsList = new ArrayList();
            foreach (DataRow dr in dtb.Rows)
            {
                var dict = new Dictionary<string, object>();
                foreach (DataColumn dc in dtb.Columns)
                {
                    dict.Add(dc.ColumnName, dr[dc.ColumnName]);
                }
                rowsList.Add(dict);
            }
            return javaScriptSerializer.Serialize(rowsList);
        }

        /// <summary>
        /// 从String中获取DataTable
        /// </summary>
        /// <param name="strJson"></param>
        /// <returns></returns>
        public static DataTable JsonToDataTable(string strJson)
        {
            // Takes the text between the first '{' and ':[' as the table name, so {"Goods":[...]}
            // yields "Goods", with its quotes removed when the table is created.
            Regex reg = new Regex(@"(?<={)[^:]+(?=:\[)", RegexOptions.IgnoreCase);
            string tableName = reg.Match(strJson).Value;
            DataTable tb = null;
            // Keeps only the text between the first '[' and the next ']', so a ']' inside a value
            // ends the array early.
            strJson = strJson.Substring(strJson.IndexOf("[") + 1);
            strJson = strJson.Substring(0, strJson.IndexOf("]"));

            // Each {...} span is one row. Its fields are split on ',' and ':', so a comma or colon
            // inside a value splits it.
            Regex reg1 = new Regex(@"(?<={)[^}]+(?=})");
            MatchCollection mc = reg1.Matches(strJson);
            for (int i = 0; i < mc.Count; i++)
            {
                string strRow = mc[i].Value;
                string[] strRows = strRow.Split(',');


                //创建表    
                if (tb == null)
                {
                    // Columns come from the first row's keys only; later rows are filled by
                    // position, not by name.
                    tb = new DataTable();
                    tb.TableName = tableName.Replace("\"", "");
                    foreach (string str in strRows)
                    {
                        DataColumn dc = new DataColumn();
                        string[] strCell = str.Split(':');
                        dc.ColumnName = strCell[0].Trim().Replace("\"", "");
                        tb.Columns.Add(dc);
                    }
                    tb.AcceptChanges();
                }


                //增加内容 
                DataRow dr = tb.NewRow();
                for (int r = 0; r < strRows.Length; r++)
                {
                    // Index [1] keeps only the text between the first and second colon. Full-width
                    // ， and ： in a value are turned into ASCII ones after splitting. A row with
                    // more fields than the first row throws.
                    dr[r] = strRows[r].Split(':')[1].Trim().Replace("，", ",").Replace("：", ":").Replace("\"", "");
                }
                tb.Rows.Add(dr);
                tb.AcceptChanges();
            }

            return tb;
        }
    }
}
