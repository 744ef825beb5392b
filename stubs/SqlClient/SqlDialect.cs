// Stand-in: rewrites the T-SQL that the site's given SQL text uses into MariaDB syntax
// (SQL Server cannot be had here; MariaDB runs with sql_mode MSSQL, which takes [bracket] names).
using System.Text.RegularExpressions;

namespace Stubs.SqlClient
{
    public static class SqlDialect
    {
        static readonly Regex Top = new Regex(@"\bselect\s+top\s*\(?\s*(\d+)\s*\)?\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex IsNull = new Regex(@"\bisnull\s*\(", RegexOptions.IgnoreCase);
        static readonly Regex DateAdd = new Regex(@"\bdateadd\s*\(\s*(\w+)\s*,\s*([^,]+?)\s*,\s*([^()]*(?:\([^()]*\))?[^()]*)\)", RegexOptions.IgnoreCase);

        /// <summary>TOP n, two-argument ISNULL and DATEADD written the MariaDB way.</summary>
        public static string Rewrite(string sql)
        {
            if (string.IsNullOrEmpty(sql)) return sql;
            sql = IsNull.Replace(sql, "ifnull(");
            sql = DateAdd.Replace(sql, m => "date_add(" + m.Groups[3].Value + ", interval " + m.Groups[2].Value + " " + m.Groups[1].Value + ")");
            Match top = Top.Match(sql);
            if (top.Success)
                sql = sql.Substring(0, top.Index) + "select " + top.Groups[2].Value.TrimEnd().TrimEnd(';') + " limit " + top.Groups[1].Value;
            return sql;
        }
    }
}
