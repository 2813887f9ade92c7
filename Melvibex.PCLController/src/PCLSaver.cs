/*
 * Static access point for key-value storage that forwards each call to one IPCLSaver instance and
 * adds JSON object save and load on top of its plain string store. MakeReal must run before any
 * other member, since every other member calls through the stored instance.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace Melvibex.PCLController
{
    public static class PCLSaver
    {
        /// <summary>
        /// Set only by MakeReal; while it is null, every forwarding call throws
        /// NullReferenceException.
        /// </summary>
        private static IPCLSaver real;

        /// <summary>
        /// Replaces any earlier instance; nothing synchronizes the field.
        /// </summary>
        public static void MakeReal(IPCLSaver saver)
        {
            real = saver;
        }

        public static void SaveString(string key, string value)
        {
            real.SaveString(key, value);
        }

        public static string LoadString(string key)
        {
            return real.LoadString(key);
        }

        public static void SaveToBackup(string key, string value)
        {
            real.SaveToBackup(key, value);
        }

        public static string LoadFromBackup(string key)
        {
            return real.LoadFromBackup(key);
        }

        public static string LoadFromKeychain(string key)
        {
            return real.LoadFromKeychain(key);
        }

        public static void SaveToKeychain(string key, string value)
        {
            real.SaveToKeychain(key, value);
        }

        public static void SaveObject(string key, object obj)
        {
            real.SaveString(key, JsonHelper.ToJsonString(obj));
        }

        /// <summary>
        /// Reads the same plain store that SaveObject writes to; null or empty stored text returns
        /// defaultValue without parsing, so LoadObject&lt;int&gt;("x") gives 0 when LoadString
        /// returns null.
        /// </summary>
        public static T LoadObject<T>(string key, T defaultValue = default(T))
        {
            var text = real.LoadString(key);
            if (string.IsNullOrEmpty(text))
            {
                return defaultValue;
            }

            return JsonHelper.ToJsonObject<T>(text);
        }

        public static void SaveToCloud(string key, string value)
        {
            real.SaveToCloud(key, value);
        }

        public static string LoadFromCloud(string key)
        {
            return real.LoadFromCloud(key);
        }
    }
}
