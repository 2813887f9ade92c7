// Stand-in for Xamarin.Essentials. The package's netstandard build throws NotImplementedInReferenceAssemblyException
// off a device, so the members the app calls are written here: values persist in files under one data folder
// (environment variable AIRCOMIX_DATA, default {temp}/aircomix), the device is a portrait phone on WiFi with every
// permission granted, Share and Clipboard print what they are given, and Browser does what the phone's browser does
// with an address (below).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        public static string DataRoot => Folder(Environment.GetEnvironmentVariable("AIRCOMIX_DATA") is string root && root != ""
            ? root : Path.Combine(Path.GetTempPath(), "aircomix"));
        public static string AppDataDirectory => Folder(Path.Combine(DataRoot, "files"));
        public static string CacheDirectory => Folder(Path.Combine(DataRoot, "cache"));

        static string Folder(string path)
        {
            Directory.CreateDirectory(path);
            return path;
        }
    }

    /// <summary>A string table kept as one JSON file under the data folder.</summary>
    class FileStore
    {
        readonly string name;
        public FileStore(string name) { this.name = name; }
        string PathName => Path.Combine(FileSystem.DataRoot, name);

        public string Get(string key)
        {
            lock (this)
            {
                return Load().TryGetValue(key, out var value) ? value : null;
            }
        }

        public void Set(string key, string value)
        {
            lock (this)
            {
                var table = Load();
                table[key] = value;
                File.WriteAllText(PathName, JsonConvert.SerializeObject(table));
            }
        }

        Dictionary<string, string> Load() => File.Exists(PathName)
            ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(PathName)) : new Dictionary<string, string>();
    }

    public static class Preferences
    {
        static readonly FileStore store = new FileStore("preferences.json");
        public static string Get(string key, string defaultValue) => store.Get(key) ?? defaultValue;
        public static void Set(string key, string value) => store.Set(key, value);
    }

    public static class SecureStorage
    {
        static readonly FileStore store = new FileStore("securestorage.json");
        public static Task<string> GetAsync(string key) => Task.FromResult(store.Get(key));
        public static Task SetAsync(string key, string value)
        {
            store.Set(key, value);
            return Task.CompletedTask;
        }
    }

    public static class VersionTracking
    {
        static readonly FileStore store = new FileStore("versiontracking.json");
        static string[] builds = new string[0];
        static Version AppVersion => (Assembly.GetEntryAssembly() ?? typeof(VersionTracking).Assembly).GetName().Version;
        public static string CurrentVersion => AppVersion.ToString(2);
        public static string CurrentBuild => Math.Max(AppVersion.Build, 0).ToString();
        public static bool IsFirstLaunchForCurrentBuild { get; private set; }
        public static string PreviousBuild => builds.LastOrDefault(build => build != CurrentBuild);

        /// <summary>Records this launch's build; the builds of earlier launches stay in launch order.</summary>
        public static void Track()
        {
            builds = (store.Get("builds") ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            IsFirstLaunchForCurrentBuild = !builds.Contains(CurrentBuild);
            if (IsFirstLaunchForCurrentBuild)
            {
                store.Set("builds", string.Join("|", builds.Append(CurrentBuild)));
            }
        }
    }

    public enum NetworkAccess { None, Internet }
    public enum ConnectionProfile { Cellular, WiFi }

    public static class Connectivity
    {
        // Settable so that a run or test can take the phone off WiFi or off the network.
        public static NetworkAccess NetworkAccess { get; set; } = NetworkAccess.Internet;
        public static IEnumerable<ConnectionProfile> ConnectionProfiles { get; set; } = new[] { ConnectionProfile.WiFi };
    }

    public enum PermissionStatus { Granted }

    public static class Permissions
    {
        public abstract class BasePermission { }
        public class StorageWrite : BasePermission { }
        public static Task<PermissionStatus> CheckStatusAsync<T>() where T : BasePermission, new() => Task.FromResult(PermissionStatus.Granted);
        public static Task<PermissionStatus> RequestAsync<T>() where T : BasePermission, new() => Task.FromResult(PermissionStatus.Granted);
    }

    public enum DisplayOrientation { Portrait, Landscape }
    public enum DisplayRotation { Unknown, Rotation0, Rotation90, Rotation180, Rotation270 }

    public struct DisplayInfo
    {
        public double Width { get; set; }
        public double Height { get; set; }
        public double Density { get; set; }
        public DisplayOrientation Orientation { get; set; }
        public DisplayRotation Rotation { get; set; }
    }

    public static class DeviceDisplay
    {
        public static bool KeepScreenOn { set { } }
        public static DisplayInfo MainDisplayInfo { get; } = new DisplayInfo
        {
            Width = 1080, Height = 1920, Density = 3, Orientation = DisplayOrientation.Portrait, Rotation = DisplayRotation.Rotation0
        };
    }

    public static class MainThread
    {
        public static void BeginInvokeOnMainThread(Action action) => Xamarin.Forms.Device.BeginInvokeOnMainThread(action);
    }

    public enum BrowserLaunchMode { SystemPreferred }

    /// <summary>
    /// The phone's browser. It loads the address, as the app's RestClient sends it (with AIRCOMIX_CLOUD set,
    /// https://HOST/PATH from {AIRCOMIX_CLOUD}/HOST/PATH), and follows its redirects. An address of another scheme, given
    /// or redirected to (a sign-in's return to the app), goes to the system through OpenApp, which Android's stand-in
    /// sets: there it becomes a VIEW intent for the activity that takes it. OpenAsync returns once the browser opens.
    /// </summary>
    public static class Browser
    {
        static readonly string cloud = Environment.GetEnvironmentVariable("AIRCOMIX_CLOUD")?.TrimEnd('/');
        static readonly HttpClient http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });

        public static Action<Uri> OpenApp { get; set; }

        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode) => OpenAsync(new Uri(uri), launchMode);

        public static Task OpenAsync(Uri uri, BrowserLaunchMode launchMode)
        {
            Console.WriteLine($"[browser] {uri}");
            Task.Run(() => Load(uri));
            return Task.CompletedTask;
        }

        static async Task Load(Uri uri)
        {
            while (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
            {
                var address = string.IsNullOrEmpty(cloud) || uri.AbsoluteUri.StartsWith(cloud) ? uri : new Uri(cloud + "/" + uri.Host + uri.PathAndQuery);
                try
                {
                    using (var response = await http.GetAsync(address))
                    {
                        Console.WriteLine($"[browser] {(int)response.StatusCode} {uri}");
                        if (response.Headers.Location == null)
                            return;
                        uri = new Uri(uri, response.Headers.Location);
                    }
                }
                catch (HttpRequestException e)
                {
                    Console.WriteLine($"[browser] {uri}: {e.Message}");
                    return;
                }
            }
            OpenApp?.Invoke(uri);
        }
    }

    public class ShareFile
    {
        public ShareFile(string fullPath) { FullPath = fullPath; }
        public string FullPath { get; }
    }

    public class ShareFileRequest
    {
        public ShareFile File { get; set; }
    }

    public static class Share
    {
        public static Task RequestAsync(ShareFileRequest request)
        {
            Console.WriteLine($"[share] {request.File.FullPath}");
            return Task.CompletedTask;
        }
    }

    public static class Clipboard
    {
        public static Task SetTextAsync(string text)
        {
            Console.WriteLine($"[clipboard] {text}");
            return Task.CompletedTask;
        }
    }
}
