// Stand-in for the application side of Mono.Android (Android.App, Android.Content, Android.OS, Android.Net,
// Android.Util, Android.Runtime's resource designer, Java.Lang.JavaSystem, Java.IO.File), AndroidX AppCompat and
// Xamarin.Essentials' Android entry points.
// Why: Android can't run on these machines. Activities run in this process: AndroidHost does what the system
// does when it starts, stops and finishes them, and when the user goes home; the device is the portrait phone of the Essentials stand-in, and
// its storage lies under the same data folder (FileSystem.DataRoot).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public bool Exported { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string[] DataSchemes { get; set; }
        public string DataPath { get; set; }
    }

    public class Application : Context
    {
        /// <summary>The application's context, as Android hands it to every component.</summary>
        public static Context Context { get; } = new Application();
    }

    public class Activity : Context
    {
        public Activity()
        {
            Window = new Window(this);
        }

        public Intent Intent { get; set; }
        public Window Window { get; }
        public Context BaseContext => Application.Context;
        public ScreenOrientation RequestedOrientation { get; set; }
        public bool IsFinishing { get; private set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnStop() { }

        /// <summary>The user's answer to a permission request; nothing asks here (the Essentials stand-in grants each).</summary>
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }

        /// <summary>The back key: by default the activity finishes.</summary>
        public virtual void OnBackPressed() => Finish();

        /// <summary>A key pressed; false leaves it to the system (the volume keys set the volume).</summary>
        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e) => false;

        /// <summary>The system hands each key event to the activity in front; a press goes to OnKeyDown.</summary>
        public virtual bool DispatchKeyEvent(KeyEvent e) => e.Action == KeyEventActions.Down && OnKeyDown(e.KeyCode, e);

        public void SetContentView(View view) => Window.SetContentView(view);
        public T FindViewById<T>(int id) where T : View => Window.DecorView.FindViewById<T>(id);

        public void Finish()
        {
            if (!IsFinishing)
            {
                IsFinishing = true;
                AndroidHost.Finished(this);
            }
        }

        // The lifecycle steps AndroidHost takes; each runs only from the state before it.
        bool started;

        internal void Create(Bundle state) => OnCreate(state);

        internal void NewIntent(Intent intent)
        {
            Intent = intent;
        }

        internal void Resume()
        {
            if (!started)
            {
                started = true;
                OnStart();
            }
        }

        internal void Stop()
        {
            if (started)
            {
                started = false;
                OnStop();
            }
        }
    }

    /// <summary>A dialog window over the current activity; showing it prints its texts.</summary>
    public class Dialog : Java.Lang.Object
    {
        View content;
        bool created;

        public Dialog(Context context) { Context = context; }

        public Context Context { get; }
        public bool IsShowing { get; private set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        public bool RequestWindowFeature(int featureId) => !created;
        public void SetCancelable(bool flag) { }
        public void SetCanceledOnTouchOutside(bool cancel) { }
        public void SetContentView(int layoutResID) => content = LayoutInflater.From(Context).Inflate(layoutResID, null);
        public T FindViewById<T>(int id) where T : View => content?.FindViewById<T>(id);

        public void Show()
        {
            if (!created)
            {
                created = true;
                OnCreate(null);
            }
            IsShowing = true;
            var texts = (content as ViewGroup)?.Descendants().OfType<Android.Widget.TextView>().Select(t => t.Text);
            Console.WriteLine($"[dialog] {string.Join(" ", texts ?? Enumerable.Empty<string>())}");
        }

        public void Dismiss()
        {
            if (IsShowing)
            {
                IsShowing = false;
                Console.WriteLine("[dialog closed]");
            }
        }
    }

    /// <summary>
    /// What the system does with activities: starts them (create, start; the one below stops),
    /// brings back an existing one for an intent flagged ClearTop, and finishes them. An implicit intent starts the
    /// app's activity whose intent filter takes it; the browser hands the addresses it can't load (a sign-in's return to
    /// the app) on as such intents. Runs and tests launch the app through it: <c>AndroidHost.Launch&lt;MainActivity&gt;()</c>.
    /// </summary>
    public static class AndroidHost
    {
        static readonly List<Activity> stack = new List<Activity>();

        static AndroidHost()
        {
            // An app's process runs in the root folder, as Android starts it.
            System.Environment.CurrentDirectory = "/";
            Xamarin.Essentials.Browser.OpenApp = uri => StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri.OriginalString)).AddCategory(Intent.CategoryBrowsable));
        }

        /// <summary>The running activities, the one in front last.</summary>
        public static IReadOnlyList<Activity> Activities => stack;

        /// <summary>Starts the activity; from the launcher (no intent), a running one in front is brought back instead.</summary>
        public static T Launch<T>(Intent intent = null) where T : Activity
        {
            if (intent == null && stack.LastOrDefault() is T running)
            {
                running.Resume();
                return running;
            }
            return (T)StartActivity(intent ?? new Intent(Application.Context, typeof(T)));
        }

        /// <summary>The user goes to the home screen: the activity in front stops.</summary>
        public static void Home() => stack.LastOrDefault()?.Stop();

        /// <summary>
        /// Waits until the app has nothing left to run: no work queued on the thread pool and the process nearly idle
        /// (under a tenth of a core) for <paramref name="quietMilliseconds"/>, or until the timeout. Work that only
        /// waits (a network request, a timer) counts as idle.
        /// </summary>
        public static void Settle(int quietMilliseconds = 300, int timeoutMilliseconds = 20000)
        {
            var process = Process.GetCurrentProcess();
            var total = Stopwatch.StartNew();
            var quiet = Stopwatch.StartNew();
            while (total.ElapsedMilliseconds < timeoutMilliseconds && quiet.ElapsedMilliseconds < quietMilliseconds)
            {
                var cpu = process.TotalProcessorTime;
                Thread.Sleep(50);
                process.Refresh();
                if (ThreadPool.PendingWorkItemCount > 0 || (process.TotalProcessorTime - cpu).TotalMilliseconds > 5)
                    quiet.Restart();
            }
        }

        internal static Activity StartActivity(Intent intent)
        {
            var type = intent.Component ?? Resolve(intent);
            if (type == null)
            {
                // The system shows a chooser itself; any other intent needs another app, and none is installed here.
                if (intent.Action != Intent.ActionChooser)
                    throw new Android.Content.ActivityNotFoundException($"No Activity found to handle {intent}");
                Console.WriteLine($"[intent] {intent}");
                return null;
            }
            var front = stack.LastOrDefault();
            var existing = (intent.Flags & ActivityFlags.ClearTop) != 0 ? stack.LastOrDefault(a => a.GetType() == type) : null;
            if (existing != null)
            {
                existing.NewIntent(intent);
                while (stack.Last() != existing)
                    stack.Last().Finish();
                existing.Resume();
                return existing;
            }
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            stack.Add(activity);
            activity.Create(null);
            if (!activity.IsFinishing)
            {
                activity.Resume();
                front?.Stop();
            }
            return activity;
        }

        /// <summary>
        /// The app's exported activity with an intent filter that takes the intent: its action, its categories and
        /// DEFAULT (which starting an activity adds), and its data's scheme. As on Android, a filter's path counts only
        /// with a host, and these filters name none.
        /// </summary>
        static Type Resolve(Intent intent)
            => AppDomain.CurrentDomain.GetAssemblies().Where(a => a.GetCustomAttribute<Android.Runtime.ResourceDesignerAttribute>() is { IsApplication: true })
                .SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>() is { Exported: true } && t.GetCustomAttributes<IntentFilterAttribute>().Any(f =>
                    f.Actions.Contains(intent.Action) && intent.Categories.Append(Intent.CategoryDefault).All(c => f.Categories?.Contains(c) == true)
                    && f.DataSchemes?.Contains(intent.Data?.Scheme) == true));

        internal static void Finished(Activity activity)
        {
            var wasFront = stack.LastOrDefault() == activity;
            if (!stack.Remove(activity))
                return;
            activity.Stop();
            if (wasFront)
                stack.LastOrDefault()?.Resume();
        }
    }
}

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        static readonly string packageName = System.Xml.Linq.XDocument.Load(System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", "AndroidManifest.xml"))
            .Root.Attribute("package").Value;

        public string PackageName => packageName;
        public Resources Resources { get; } = new Resources();

        /// <summary>The app's folder on the primary external storage.</summary>
        public Java.IO.File GetExternalFilesDir(string type) => VolumeFilesDir(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, type);

        /// <summary>
        /// One entry per storage volume: the primary one, then an SD card while the folder "sdcard" lies in the data
        /// folder (FileSystem.DataRoot).
        /// </summary>
        public Java.IO.File[] GetExternalFilesDirs(string type)
        {
            var card = System.IO.Path.Combine(Xamarin.Essentials.FileSystem.DataRoot, "sdcard");
            return System.IO.Directory.Exists(card) ? new[] { GetExternalFilesDir(type), VolumeFilesDir(card, type) } : new[] { GetExternalFilesDir(type) };
        }

        /// <summary>The app's folder on a storage volume, made if missing: Android/data/{package}/files[/type].</summary>
        Java.IO.File VolumeFilesDir(string volume, string type)
        {
            var path = System.IO.Path.Combine(volume, "Android", "data", PackageName, "files", type ?? "");
            System.IO.Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }

        public void StartActivity(Intent intent) => Android.App.AndroidHost.StartActivity(intent);
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x4000000,
        NewTask = 0x10000000,
        SingleTop = 0x20000000,
    }

    public class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionView = "android.intent.action.VIEW";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        readonly Dictionary<string, object> extras = new Dictionary<string, object>();
        readonly List<string> categories = new List<string>();

        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) : this(action) { Data = uri; }
        public Intent(Context packageContext, Type type) { Component = type; }

        public string Action { get; }
        public Android.Net.Uri Data { get; private set; }
        public ActivityFlags Flags { get; private set; }
        /// <summary>The activity class of an explicit intent.</summary>
        public Type Component { get; }

        public ICollection<string> Categories => categories;

        public Intent AddCategory(string category) { categories.Add(category); return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser).PutExtra(ExtraTitle, title);
            chooser.extras[ExtraIntent] = target;
            return chooser;
        }

        public override string ToString()
            => $"Intent {{ act={Action} dat={Data} {string.Join(" ", extras.Select(e => $"{e.Key}={e.Value}"))} }}";
    }
}

namespace Android.Content.PM
{
    public enum LaunchMode { SingleTop }

    [Flags]
    public enum ConfigChanges { Orientation = 0x80, ScreenLayout = 0x100, UiMode = 0x200, ScreenSize = 0x400, SmallestScreenSize = 0x800 }

    public enum Permission { Denied = -1, Granted = 0 }

    public enum ScreenOrientation
    {
        Unspecified = -1, Landscape = 0, Portrait = 1, ReverseLandscape = 8, ReversePortrait = 9,
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }

        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();

        /// <summary>The id of a resource by name: framework ids for the "android" package, else the app's.</summary>
        public int GetIdentifier(string name, string defType, string defPackage)
            => Designer(defPackage)?.GetNestedType(char.ToUpperInvariant(defType[0]) + defType.Substring(1))?.GetField(name)?.GetValue(null) as int? ?? 0;

        public string GetResourceEntryName(int resid)
            => new[] { "android", "" }.Select(Designer).Where(t => t != null).SelectMany(t => t.GetNestedTypes())
                .SelectMany(t => t.GetFields()).FirstOrDefault(f => f.IsLiteral && (int)f.GetValue(null) == resid)?.Name
                ?? throw new NotFoundException($"Resource ID #0x{resid:x}");

        /// <summary>The framework and the app define no dimensions here.</summary>
        public int GetDimensionPixelSize(int id) => throw new NotFoundException($"Resource ID #0x{id:x}");

        /// <summary>The Resource class the app's build generated (marked by ResourceDesignerAttribute).</summary>
        static Type Designer(string package) => package == "android" ? typeof(Android.Resource)
            : AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetCustomAttribute<Android.Runtime.ResourceDesignerAttribute>() is { IsApplication: true } d ? a.GetType(d.FullName) : null)
                .FirstOrDefault(t => t != null);
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object { }

    public enum BuildVersionCodes { Lollipop = 21, M = 23, Tiramisu = 33 }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
        }
    }

    public static class Environment
    {
        /// <summary>The primary external storage: {data folder}/external.</summary>
        public static Java.IO.File ExternalStorageDirectory
            => new Java.IO.File(System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Xamarin.Essentials.FileSystem.DataRoot, "external")).FullName);
    }
}

namespace Android.Net
{
    public sealed class Uri : Java.Lang.Object
    {
        readonly string text;
        Uri(string text) { this.text = text; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public string Scheme => text.IndexOf(':') is var colon && colon > 0 ? text.Substring(0, colon) : null;
        public override string ToString() => text;
    }
}

namespace Android.Util
{
    public interface IAttributeSet { }

    public enum ComplexUnitType { Dip = 1 }

    /// <summary>The screen of the Essentials stand-in's display.</summary>
    public class DisplayMetrics
    {
        public int WidthPixels => (int)Xamarin.Essentials.DeviceDisplay.MainDisplayInfo.Width;
        public int HeightPixels => (int)Xamarin.Essentials.DeviceDisplay.MainDisplayInfo.Height;
        public float Density => (float)Xamarin.Essentials.DeviceDisplay.MainDisplayInfo.Density;
    }
}

namespace Android.Runtime
{
    /// <summary>Marks the generated Resource class of an assembly.</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName) { FullName = fullName; }
        public string FullName { get; }
        public bool IsApplication { get; set; }
    }

    public static class ResourceIdManager
    {
        /// <summary>
        /// On Android this copies the app's resource ids into the Resource classes of the libraries it uses. The
        /// stand-in libraries have no Resource classes, so there is nothing to copy.
        /// </summary>
        public static void UpdateIdValues() { }
    }
}

namespace Android
{
    /// <summary>Framework resource ids.</summary>
    public static class Resource
    {
        public static class Color
        {
            public const int Transparent = 0x0106000d;
        }
    }
}

namespace Java.Lang
{
    public static class JavaSystem
    {
        public static void Exit(int status) => System.Environment.Exit(status);
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) { AbsolutePath = System.IO.Path.GetFullPath(path); }
        public string AbsolutePath { get; }
        /// <summary>Unallocated bytes on the volume that holds this path.</summary>
        public long FreeSpace => new System.IO.DriveInfo(AbsolutePath).TotalFreeSpace;
    }
}

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : Android.App.Activity { }
}

namespace Xamarin.Essentials
{
    /// <summary>
    /// Xamarin.Essentials' Android entry points. On a phone Init follows the activity for the APIs that need one, and
    /// OnRequestPermissionsResult completes a pending permission request; the Essentials stand-in needs no activity
    /// and grants every permission at once, so neither has anything to do here.
    /// </summary>
    public static class Platform
    {
        public static void Init(Android.App.Activity activity, Android.OS.Bundle bundle) { }
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }
    }
}
