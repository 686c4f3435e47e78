using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.Serialization.Json;
using System.Web.Script.Serialization;
using System.IO;
namespace IxvoDex.Common.JsonHelper
{
    /// <summary>
    /// Json序列化帮助类
    /// </summary>
    public class JsonHelper
    {
        /// <summary>
        /// Obj to json
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ObjToJson(Object obj)
        {
            // A serialization failure, such as a null object, is thrown on to the caller.
            string r = "";
            try
            {
                DataContractJsonSerializer serialize = new DataContractJsonSerializer(obj.GetType());
                //序列化对象  
                using (MemoryStream stream = new MemoryStream())
                {
                    serialize.WriteObject(stream, obj);
                    byte[] jsonBytes = stream.ToArray();
                    r = Encoding.UTF8.GetString(jsonBytes, 0, jsonBytes.Length);
                    //将其中的DateTime格式处理
                    string regex = @"\\/Date\((\d+)(?:[+-]\d+)?\)\\/";
                    MatchEvaluator matchEvaluator = ConvertJsonDateToDateString;
                    Regex reg = new Regex(regex);
                    r = reg.Replace(r, matchEvaluator);
                }
            }
            catch
            {
                throw;
            }
            return r;
        }
        /// <summary>
        /// JSON转换private
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        private static string ConvertJsonDateToDateString(Match m)
        {
            string result = string.Empty;
            DateTime dt = new DateTime(1970, 1, 1);
            // The captured number is milliseconds since 1970-01-01 UTC; the offset, which a UTC date
            // does not have, is ignored.
            dt = dt.AddMilliseconds(long.Parse(m.Groups[1].Value));
            // The result is treated as UTC and shifted to the machine's local time before
            // formatting.
            dt = dt.ToLocalTime();
            result = dt.ToString("yyyy-MM-dd HH:mm:ss");
            return result;
        }
        /// <summary>
        /// 私有转换方法
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        private static string ConvertDateTimeToJsonDate(Match m)
        {
            string result = string.Empty;
            // Group 0 is the whole match, which must parse as a date or this throws.
            DateTime dt = DateTime.Parse(m.Groups[0].Value);
            dt = dt.ToUniversalTime();
            TimeSpan ts = dt - DateTime.Parse("1970-01-01");
            // Always writes +0800 regardless of the actual local offset.
            result = string.Format("\\/Date({0}+0800)\\/", ts.TotalMilliseconds);
            return result;
        }
    }
    /// <summary>  
    /// Json通用序列化帮助类  
    /// </summary>  
    public class SerializeHelper
    {
        /// <summary>  
        /// 将对象序列化为Json字符串  
        /// 如果抛出序列化异常，请确认原因之后在调用此方法  
        /// </summary>  
        /// <typeparam name="T"></typeparam>  
        /// <param name="value"></param>  
        /// <returns></returns>  
        public static string SerializeObjectToJson<T>(T value)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Uses the runtime type, not T, so a null value throws here.
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(value.GetType());
                serializer.WriteObject(ms, value);
                byte[] jsonBytes = new byte[ms.Length];
                ms.Position = 0;
                // Position is reset to 0 because WriteObject leaves it at the end, and Read would
                // otherwise copy nothing.
                ms.Read(jsonBytes, 0, (int)ms.Length);
                return Encoding.UTF8.GetString(jsonBytes);
            }
        }
        /// <summary>  
        /// 反序列化 用到了JavaScriptSerializer中的方法  
        /// </summary>  
        /// <typeparam name="T"></typeparam>  
        /// <param name="json"></param>  
        /// <returns></returns>  
        public static T DeSerializeStringToObject<T>(string json)
        {
            // Unlike the other methods this uses JavaScriptSerializer, so DataContract attributes
            // are not what decides the mapping.
            JavaScriptSerializer deserializer = new JavaScriptSerializer();
            return deserializer.Deserialize<T>(json);
        }
        /// <summary>
        /// Json转换为对象
        /// </summary>
        /// <param name="jsonString"></param>
        /// <returns></returns>
        public static object JsonToObject(string jsonString, object obj)
        {
            // The obj argument only supplies the target type; its contents are not filled in, and
            // a new object is returned.
            DataContractJsonSerializer ser = new DataContractJsonSerializer(obj.GetType());
            MemoryStream mStream = new MemoryStream(Encoding.UTF8.GetBytes(jsonString));
            return ser.ReadObject(mStream);
        }
    }
}
