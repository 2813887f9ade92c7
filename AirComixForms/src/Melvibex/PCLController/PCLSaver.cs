/*
 * Persists strings and JSON-serialized objects in Xamarin.Essentials Preferences, and sensitive
 * strings in SecureStorage.
 */
using System;
using Xamarin.Forms;
using Xamarin.Essentials;
using System.Threading.Tasks;

namespace Melvibex.PCLController
{
    public static class PCLSaver
    {
        public static void SaveString(string key, string value)
        {
            Preferences.Set(key, value);
        }

        public static string LoadString(string key, string defaultValue = "")
        {            
            return Preferences.Get(key, defaultValue);
        }

        public static void SaveObject(string key, object obj)
        {
            // Stores the object as JSON text, which LoadObject<T> reads back with the same
            // serializer.
            Preferences.Set(key, obj.ToJsonString());
        }

        public static T LoadObject<T>(string key, T defaultValue = default)
        {                        
            string temp = LoadString(key);
            if (string.IsNullOrEmpty(temp))
            {
                // A missing key reads as "" through LoadString's default, so it also yields
                // defaultValue.
                return defaultValue;
            }
            // Invalid JSON gives default(T) here, not defaultValue.
            return temp.ToJsonObject<T>();
        }
        // 민감한 정보는 OS의 보안 저장소를 통해 저장한다.
        public static async Task SaveToKeychain(string key, string value)
        {
            try
            {
                // Failures are swallowed, so the caller can't tell whether the value was stored.
                await SecureStorage.SetAsync(key, value);
            }
            catch (Exception)
            {
            }
        }

        public static async Task<string> LoadFromKeychain(string key)
        {
            try
            {
                return await SecureStorage.GetAsync(key);
            }
            catch (Exception)
            {
                // Returns null both for a missing entry and for a storage error.
                return null;
            }
        }
        // 클라우드 저장은 지원하지 않는다
        public static string LoadFromCloud(string key)
        {
            return "";
        }

        public static void SaveToCloud(string key, string value)
        {
            
        }
    }
}
