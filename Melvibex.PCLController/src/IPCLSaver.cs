/*
 * Contract for string key-value storage, with a save and load pair for each of four targets: plain
 * store, backup, keychain and cloud; PCLSaver forwards its calls here.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace Melvibex.PCLController
{
    public interface IPCLSaver
    {
        void SaveString(string key, string value);
        string LoadString(string key);
        void SaveToBackup(string key, string value);
        string LoadFromBackup(string key);
        string LoadFromKeychain(string key);
        void SaveToKeychain(string key, string value);
        void SaveToCloud(string key, string value);
        string LoadFromCloud(string key);
    }
}
