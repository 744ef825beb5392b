using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
namespace Utility
{
    public static class Json
    {
        /// <summary>
        /// Json格式字符串转对象
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static object ToJson(this string json)
        {
            // With no target type, Json.NET returns JObject, JArray or JValue tokens rather than
            // typed objects.
            return json == null ? null : JsonConvert.DeserializeObject(json);
        }
        /// <summary>
        /// 对象转Json格式字符串(默认时间格式:yyyy-MM-dd HH:mm:ss)
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ToJson(this object obj)
        {
            // The format carries no time zone, so the offset of a date is lost when it is written.
            JsonConverter converter = new Newtonsoft.Json.Converters.IsoDateTimeConverter { DateTimeFormat = "yyyy-MM-dd HH:mm:ss" };
            return JsonConvert.SerializeObject(obj, converter);

        }
        /// <summary>
        /// 对象转Json格式字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="datetimeformats">时间格式 yyyy-MM-dd HH:mm:ss</param>
        /// <returns></returns>
        public static string ToJson(this object obj, string datetimeformats)
        {
            JsonConverter converter = new Newtonsoft.Json.Converters.IsoDateTimeConverter { DateTimeFormat = datetimeformats };
            return JsonConvert.SerializeObject(obj, converter);
        }
        /// <summary>
        /// Json格式字符串转对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="json"></param>
        /// <returns></returns>
        public static T ToObject<T>(this string json)
        {
            // Null input gives default(T): null for reference types, and zero or false for value
            // types.
            return json == null ? default(T) : JsonConvert.DeserializeObject<T>(json);
        }
        /// <summary>
        /// Json格式字符串转集合
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="json"></param>
        /// <returns></returns>
        public static List<T> ToList<T>(this string json)
        {
            return json == null ? null : JsonConvert.DeserializeObject<List<T>>(json);
        }
        /// <summary>
        /// Json格式字符串转DataTable
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static DataTable ToTable(this string json)
        {
            // The DataTable column types are inferred from the values in the first row.
            return json == null ? null : JsonConvert.DeserializeObject<DataTable>(json);
        }
        /// <summary>
        /// Json格式字符串转JObject
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static JObject ToJObject(this string json)
        {
            // Null input gives an empty object rather than null. "&nbsp;" is removed everywhere,
            // including inside string values.
            return json == null ? JObject.Parse("{}") : JObject.Parse(json.Replace("&nbsp;", ""));
        }
        /// <summary>
        /// Json格式字符串转JArray
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static JArray ToJArray(this string json)
        {
            return json == null ? JArray.Parse("[]") : JArray.Parse(json.Replace("&nbsp;", ""));
        }
    }
}
