/*
 * Wraps Newtonsoft.Json so objects become JSON text and text becomes typed objects, a JObject or a
 * JArray. Every parse catches all exceptions and returns null or default, so callers see bad input
 * only as an empty result.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Melvibex.PCLController
{
    public static class JsonHelper
    {
        public static string ToJsonString(this object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static T ToJsonObject<T>(this string str)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(str);
            }
            catch (Exception)
            {
                // For a value type T this is zero or false, which can't be told apart from JSON
                // that really held that value.
                return default(T);
            }
        }

        public static object ToJsonObject(this string str, Type type)
        {
            try
            {
                return JsonConvert.DeserializeObject(str, type);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static JObject ToJsonObject(this string str)
        {
            try
            {
                return JObject.Parse(str);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static JArray ToJsonArray(this string str)
        {
            try
            {
                return JArray.Parse(str);
            }
            catch(Exception)
            {
                return null;
            }
        }

        public static string Extract(string jsonText, string target)
        {
            // Reads the text as a flat object of string values: for {"id":"7"} and target "id" the
            // result is "7". Unparsable text or a missing key gives null.
            var temp = ToJsonObject<Dictionary<string, string>>(jsonText);
            string result = null;
            temp?.TryGetValue(target, out result);
            return result;
        }
    }
}
