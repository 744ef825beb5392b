using System;
using System.Data;
using System.Security.Permissions;

namespace Utility
{
    /// <summary>
    /// SQL通用、安全的信息检索类
    /// </summary>
    public class StringUtil
    {
        /// <summary>
        /// 当刷选字符串为空时转化为0
        /// </summary>
        /// <param name="strInput">输入字符串</param>
        /// <returns>替换结果</returns>
        public static string IsEmptyTransZero(string strInput)
        {
            // Trim runs before the null check, so a null input throws here. Example: "  12 " gives
            // "12", and "   " gives "0".
            if (string.IsNullOrEmpty(strInput.Trim()))
                return "0";
            else
                return strInput.Trim();
        }


        /// <summary>
        /// 从后向前移除字符串模式字符串
        /// </summary>
        /// <param name="strSource">原字符串</param>
        /// <param name="strRemove">移除字符串</param>
        /// <returns>移除结果</returns>
        public static string Remove(string strSource, string strRemove)
        {

            // Every failure falls through to the catch, which hands back the source unchanged.
            // This includes the deliberate throw below and a null argument.
            try
            {
                // IndexOf(string) is case-sensitive and culture-aware. Example: Remove("abcX",
                // "x") returns the source unchanged, so the case-insensitive tail test below only
                // runs when strRemove already appears with its exact case.
                if (strSource.IndexOf(strRemove) < 0)
                {
                    throw new Exception("原字符串中不包含移除字符串！");
                }
                string strReturn = strSource;
                int intSource = strSource.Length;
                int intRemove = strRemove.Length;
                // This is the start index of a tail as long as strRemove. Example: "a,b," with ","
                // gives 4 - 1 = 3, and the result is "a,b". Only one trailing occurrence is
                // removed.
                int intSubStr = intSource - intRemove;
                string strSubStr = strSource.Substring(intSubStr);
                if (strSubStr.ToUpper().Equals(strRemove.ToUpper())) //忽略大小写
                {
                    strReturn = strSource.Remove(intSubStr, intRemove);
                }
                return strReturn;
            }
            catch
            {
                return strSource;
            }
        }

        /// <summary>
        /// 用于返回一个分割后字符串数组的某个字符串 (编号从 1 开始)
        /// </summary>
        /// <param name="strSource">原始字符串</param>
        /// <param name="chrSplit">分割字符</param>
        /// <param name="intN">返回编号</param>
        /// <returns>返回结果</returns>
        public static string GetSplit(string strSource, char chrSplit, int intN)
        {
            string strReturn = null;
            // Split always yields at least one element, so the Length test passes for any non-null
            // input. Only intN decides whether a value is returned.
            string[] arrString = strSource.Split(chrSplit);
            if (arrString.Length != 0 && intN > 0)
            {
                // The position is 1-based. GetSplit("a,b,c", ',', 2) gives "b". If intN is past
                // the element count, this line throws IndexOutOfRangeException. If intN is 0 or
                // less, the method returns null.
                strReturn = arrString[intN - 1].ToString();
            }
            return strReturn;
        }

        /// <summary>
        /// 删除不可视字符（ASCII码小于16）,通常用于网页复制后，
        /// 用答题格式的ascii码精华标记的方法解决
        /// </summary>
        /// <param name="strSource">原始字符串</param>
        /// <returns>返回结果</returns>
        public static string DeleteUnVisibleChar(string strSource)
        {
            // 0-31号Ascii码为不可视字符
            System.Text.StringBuilder sbRet = new System.Text.StringBuilder(131);
            // The size 131 is only the starting capacity; the builder grows as needed.
            for (int i = 0; i < strSource.Length; i++)
            {
                // Only code units below 16 are dropped, such as tab (9), LF (10) and CR (13).
                // Codes 16–31 are kept.
                if (strSource[i] >= 16)
                    sbRet.Append(strSource[i].ToString());
            }
            return sbRet.ToString();
        }


        /// <summary>
        /// 组合字符数组
        /// </summary>
        /// <param name="strArray">字符串数组</param>
        /// <returns>结果字符串</returns>
        public static string GetArrayString(string[] strArray)
        {
            // Starting from null means an empty array returns null, not "". Null elements add
            // nothing to the result.
            string strReturn = null;
            for (int i = 0; i < strArray.Length; i++)
            {
                strReturn = strReturn + strArray[i];
            }
            return strReturn;
        }

        /// <summary>
        /// 编码字符串
        /// </summary>
        /// <param name="strSource">原始字符串</param>
        /// <returns>编码后字符串</returns>
        public string Encode(string strSource)
        {
            // "&" is replaced first so the ampersands added by the later entities are not escaped
            // again. The single quote is doubled instead of turned into an entity.
            return strSource.Replace("&", "&amp;"
            ).Replace("'", "''"
            ).Replace("\"", "&quot;"
            ).Replace(" ", "&nbsp;"
            ).Replace("<", "&lt;"
            ).Replace(">", "&gt;"
            ).Replace("\n", "<br>"
            );
        }
        /// <summary>
        /// 解码字符串
        /// </summary>
        /// <param name="strSource">编码后字符串</param>
        /// <returns>原始字符串</returns>
        public string Decode(string strSource)
        {
            // Only the br, gt, lt, nbsp and quot replacements are reversed. "&amp;" and doubled
            // quotes come back as they are.
            return strSource.Replace("<br>", "\n"
            ).Replace("&gt;", ">"
            ).Replace("&lt;", "<"
            ).Replace("&nbsp;", " "
            ).Replace("&quot;", "\""
            );
        }
        
        /// <summary>
        /// Converts an amount string such as "1,234.56" into uppercase Chinese currency text:
        /// integer part, then 元, then either 整 or the jiao and fen digits.
        /// </summary>
        public static string ToRMB(string x)
        {
            string str = "";
            long len;
            char[] ch = new char[1];
            ch[0] = '.';
            // Only trailing dots are removed here, so "12." is treated as an integer amount. The
            // leading-plus removal and the "-" and "," removal below mean signs and thousands
            // separators never reach the parsing.
            x = x.TrimEnd(ch);
            char[] ch2 = new char[1];
            ch2[0] = '+';
            x = x.TrimStart(ch2);
            x = x.Replace("-", "");
            x = x.Replace(",", "");
            if (x.IndexOf(".") > -1)
            {
                // A single digit after the point is padded. Example: "12.5" becomes "12.50", so
                // the two-character Substring below cannot run past the end.
                if (x.Length == x.IndexOf(".") + 2)
                {
                    x = x + "0";
                }
                // Parsing the integer part to long and printing it again drops leading zeros, for
                // example "007" becomes "7". The branch without a point passes x to ToInt as it
                // is.
                len = long.Parse(x.Substring(0, x.IndexOf(".")));
                if (x.Substring(x.IndexOf(".") + 1, 2) == "00")
                {
                    str = ToInt(len.ToString()) + "元整";
                }
                else
                {
                    str = ToInt(len.ToString()) + "元"
                        + ToDot(x.Substring(x.IndexOf(".") + 1, 2));
                }
            }
            else
            {
                str = ToInt(x) + "元整";
            }

            return str;
        }


        /// <summary>
        /// 数字转汉字
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private static char ToNum(char x)
        {
            string str1 = "零壹贰叁肆伍陆柒捌玖";
            string str2 = "0123456789";

            // Maps a digit by its position in str2. A character that is not a digit gives IndexOf
            // -1, which makes the indexer throw.
            return str1[str2.IndexOf(x)];
        }
        private static string ChangeInt(string x)
        {
            string[] n = new string[4] { "", "拾", "佰", "仟" };
            return "";
        }

        /// <summary>
        /// 取整数部分
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private static string ToInt(string x)
        {
            // Chinese numbers group digits in fours: up to 4 digits is one group, up to 8 adds a 万
            // group, and longer values add an 亿 group on top. Example: "123456789" is split into
            // "1" 亿, "2345" 万 and "6789".
            int len = x.Length;
            string na;
            if (len <= 4)
            {
                na = ChangeInt(x);
            }
            else if (len <= 8)
            {
                na = ChangeInt(x.Substring(0, len - 4)) + "万";
                string str1 = ChangeInt(x.Substring(len - 4, 4));
                // When the lower group's text has no 仟 and is not empty, 零 is inserted between it
                // and the 万 so the gap in place value is shown.
                if (str1.IndexOf("仟") == -1 && str1 != "")
                {
                    na = na + "零" + str1;
                }
                else
                {
                    na = na + str1;
                }
            }
            else
            {
                na = ChangeInt(x.Substring(0, len - 8)) + "亿";
                // Here the middle four digits get the same 零 rule before 万 is added, and the last
                // four get it again after.
                string str1 = ChangeInt(x.Substring(len - 8, 4));
                if (str1.IndexOf("仟") == -1 && str1 != "")
                {
                    na = na + "零" + str1;
                }
                else
                {
                    na = na + str1;
                }
                na = na + "万";
                str1 = ChangeInt(x.Substring(len - 4, 4));
                if (str1.IndexOf("仟") == -1 && str1 != "")
                {
                    na = na + "零" + str1;
                }
                else
                {
                    na = na + str1;
                }
            }
            return na;
        }

        /// <summary>
        /// 取小数部分
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private static string ToDot(string x)
        {
            string str = "";
            string str1 = "角分";
            // Only two decimal places are read, one for 角 and one for 分.
            if (x.Length > 2)
            {
                x = x.Substring(0, 2);
            }
            for (int i = 0; i < x.Length; i++)
            {
                str = str + ToNum(x[i]).ToString() + str1.Substring(i, 1);
            }
            // Each digit adds two characters, so the text is always four long. Example: "05" gives
            // "零角伍分", and dropping the first pair leaves "伍分". "50" gives "伍角零分", and the next
            // test keeps "伍角".
            if (str.IndexOf("零角") > -1)
            {
                str = str.Substring(2, 2);
            }
            if (str.IndexOf("零分") > -1)
            {
                str = str.Substring(0, 2);
            }
            return str;

        }

        /// <summary>
        /// 将字符串转换为xml中可以保存的格式
        /// </summary>
        /// <param name="strInput"></param>
        /// <returns></returns>
        public static string ConvertXML(string strInput)
        {
            // "&" is escaped first so the entities made by the later replacements are not escaped
            // again. Double quotes are left as they are.
            strInput = strInput.Replace("&", "&amp;");
            strInput = strInput.Replace("<", "&lt;");
            strInput = strInput.Replace(">", "&gt;");
            strInput = strInput.Replace("'", "&#039;");
            return strInput;
        }

        /// <summary>
        /// 处理用户提交的请求,防止诸如 DROP TABLE Username 之类的代码,防止SQL注入
        /// </summary>
        /// <param name="value">要处理的字符串</param>
        /// <returns></returns>
        public static string SqlFilterAll(string value)
        {
            // Null and empty both return "", so callers never get null back.
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            else
            {
                string before;
                do
                {
                // The pass repeats until a full pass changes nothing, because a removal can join
                // characters into a new match. Example: "-=-" loses "=" and becomes "--", which
                // the next pass removes.
                before = value;
                value = System.Text.RegularExpressions.Regex.Replace(value, ";", string.Empty);
                value = System.Text.RegularExpressions.Regex.Replace(value, "'", string.Empty);
                value = System.Text.RegularExpressions.Regex.Replace(value, "&", string.Empty);
                value = System.Text.RegularExpressions.Regex.Replace(value, "%20", string.Empty);
                value = System.Text.RegularExpressions.Regex.Replace(value, "--", string.Empty);
                value = System.Text.RegularExpressions.Regex.Replace(value, "=", string.Empty);
                value = System.Text.RegularExpressions.Regex.Replace(value, "==", string.Empty);
                value = System.Text.RegularExpressions.Regex.Replace(value, "<", string.Empty);
                value = System.Text.RegularExpressions.Regex.Replace(value, ">", string.Empty);
                value = System.Text.RegularExpressions.Regex.Replace(value, "%", string.Empty);
                value = System.Text.RegularExpressions.Regex.Replace(value, "1=1", string.Empty);
                value = System.Text.RegularExpressions.Regex.Replace(value, "1==1", string.Empty);
                // \b with IgnoreCase removes "DROP" or "Drop" as whole words, but leaves
                // "dropdown" and "order" as they are.
                value = System.Text.RegularExpressions.Regex.Replace(value, @"\btruncate\b", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                value = System.Text.RegularExpressions.Regex.Replace(value, @"\bdelete\b", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                value = System.Text.RegularExpressions.Regex.Replace(value, @"\bdrop\b", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                value = System.Text.RegularExpressions.Regex.Replace(value, @"\bxp_cmdshell\b", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                value = System.Text.RegularExpressions.Regex.Replace(value, @"\bexec\b", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                value = System.Text.RegularExpressions.Regex.Replace(value, @"\bupdate\b", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                value = System.Text.RegularExpressions.Regex.Replace(value, @"\bnet\b", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                value = System.Text.RegularExpressions.Regex.Replace(value, @"\binsert\b", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                value = System.Text.RegularExpressions.Regex.Replace(value, @"\bor\b", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                } while (value != before);

                return value;
            }
        }

        /// <summary>
        ///  处理用户提交的请求,防止诸如 DROP TABLE Username 之类的代码,防止SQL注入
        /// </summary>
        /// <param name="value">要处理的字符串</param>
        /// <returns></returns>
        public static string SqlFilter(string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            else
            {
                string before;
                do
                {
                // This is the shorter filter: only the punctuation tokens, with no keyword
                // removal, and it uses the same repeat-until-stable loop as SqlFilterAll.
                before = value;
                value = System.Text.RegularExpressions.Regex.Replace(value, ";", string.Empty);
                value = System.Text.RegularExpressions.Regex.Replace(value, "'", string.Empty);
                value = System.Text.RegularExpressions.Regex.Replace(value, "&", string.Empty);
                value = System.Text.RegularExpressions.Regex.Replace(value, "%20", string.Empty);
                value = System.Text.RegularExpressions.Regex.Replace(value, "--", string.Empty);
                value = System.Text.RegularExpressions.Regex.Replace(value, "=", string.Empty);
                } while (value != before);
                return value;
            }
        }

        /// <summary>
        /// 处理数字字符串转换
        /// </summary>
        /// <param name="strInput">数字字符串</param>
        /// <param name="intNum">小数点位数</param>
        /// <returns>处理后字符串（空字符串处理为零,小数点位数不符合则截断）</returns>
        public static string ChangeString(string strInput, int intNum)
        {
            //非空
            if (strInput == null || strInput.Trim() == "")
            {
                // Null or blank input is treated as zero instead of failing in the conversion.
                strInput = "0";
            }
            //设置小数点位数
            strInput = System.Math.Round(System.Convert.ToDouble(strInput.Trim()), intNum).ToString();
            return strInput;
        }

        /// <summary>
        /// 获取字符串的字节长度
        /// </summary>
        /// <param name="str">输入字符串</param>
        /// <returns>字节数</returns>
        public static int GetLen(string str)
        {
            // Encoding.Default is the system ANSI code page on .NET Framework and UTF-8 on .NET
            // Core and later, so the count for non-ASCII text depends on the runtime. A null input
            // throws.
            int len = System.Text.Encoding.Default.GetBytes(str).Length;
            return len;

        }

        /// <summary>
        /// 判断输入的字符串是否全部为空格
        /// </summary>
        /// <param name="strInput">等待判断的字符串</param>
        /// <returns>true:全部为空格或NULL |false:非空格</returns>
        public static bool IsBlank(string strInput)
        {
            //判断全部为空
            if (strInput == null || strInput.Trim() == "")
            {
                // Trim removes all whitespace, so a string of only tabs or newlines also counts as
                // blank.
                return true;
            }

            return false;
        }

        /// <summary>
        /// 密码强度校验
        /// </summary>
        /// <param name="strInput"></param>
        /// <returns></returns>
        public static bool IsPassWord(string strInput)
        {
            //判断字符串长度
            if (strInput.Length < 8)
            {
                // The checks run in order, and the first one that fails reports its message
                // through JScript.Alert and returns false. A null input throws at the Length
                // check.
                JScript.Alert("密码太短，长度至少为8位！");
                return false;
            }

            //不能全为字符
            System.Text.RegularExpressions.Regex r1 = new System.Text.RegularExpressions.Regex(@"^[A-Za-z]+$");
            // Only input made entirely of ASCII letters is rejected. "abcdefgh" fails here, while
            // "abc!@#$%" passes every check.
            if (r1.Match(strInput).Success)
            {
                JScript.Alert("密码强度不足，不能全为字符！");
                return false;
            }

            //不能全为数字
            System.Text.RegularExpressions.Regex r2 = new System.Text.RegularExpressions.Regex(@"^\d+$");
            // \d in .NET matches Unicode decimal digits as well as 0–9. "abcd1234" passes because
            // it mixes letters and digits.
            if (r2.Match(strInput).Success)
            {
                JScript.Alert("密码强度不足，不能全为数字！");
                return false;
            }

            return true;
        }

    }
}
