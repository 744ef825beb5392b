/*
 * Adds a string extension that splits text on one separator into a list of ints or strings, and
 * returns an empty list for null, empty input or any other type.
 */
using System;
using System.Collections.Generic;

namespace Bussiness.Public
{
    public static class Public_ext
    {
        public static List<T> ToList<T>(this string str, string split)
        {
            if (!string.IsNullOrEmpty(str))
            {
                // Convert.ToChar needs split to be exactly one character, otherwise it throws.
                string[] arr = str.Split(Convert.ToChar(split));//刚好分成数组
                if (typeof(T) == typeof(int))
                {
                    // "1,2,3" with "," gives 1, 2 and 3; an empty or non-numeric part such as in
                    // "1,,2" makes int.Parse throw.
                    return new List<int>(Array.ConvertAll(arr, s => int.Parse(s))) as List<T>;
                }
                else if (typeof(T) == typeof(string))
                {
                    return new List<string>(arr) as List<T>;
                }
                else
                {
                    return new List<T>();
                }
            }
            else
            {
                return new List<T>();
            }
        }
    }
}
