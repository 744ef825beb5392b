/*
 * Converts loosely typed values such as data-row fields: ToStr maps null and DBNull to "", and
 * ToInt parses that result.
 */
using System;

namespace Utility
{
    /// <summary>
    /// 常用类型转换扩展
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// 转为字符串,null 为空字符串
        /// </summary>
        public static string ToStr(this object obj)
        {
            return obj == null || obj == DBNull.Value ? "" : obj.ToString();
        }

        /// <summary>
        /// 转为整数,无法转换时为 0
        /// </summary>
        public static int ToInt(this object obj)
        {
            int result;
            // A failed TryParse leaves 0, so " 42 " gives 42 while "4.2", "abc", null and DBNull
            // all give 0.
            int.TryParse(obj.ToStr().Trim(), out result);
            return result;
        }
    }
}
