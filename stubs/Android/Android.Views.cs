// Stand-in for the view system of Mono.Android (Android.Views, Android.Widget) as the head calls it.
// Why: Android can't run on these machines. Views form a plain tree that keeps what is set on it (ids, texts,
// visibility, colours, children), so code can find and inspect it; nothing is measured or drawn. Layouts are
// inflated from the app's Resources/layout files (copied beside the program); Toast prints its text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum GravityFlags { Center = 0x11, CenterHorizontal = 0x01, Bottom = 0x50 }

    [Flags]
    public enum SystemUiFlags { LayoutFullscreen = 0x400 }

    public enum StatusBarVisibility { Visible = 0 }

    [Flags]
    public enum WindowManagerFlags { Fullscreen = 0x400, ForceNotFullscreen = 0x800 }

    public enum WindowFeatures { NoTitle = 1 }

    public enum Keycode { VolumeUp = 24, VolumeDown = 25 }

    public enum KeyEventActions { Down = 0 }

    /// <summary>A key press, as the system hands it to the activity in front.</summary>
    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
            KeyCode = code;
        }

        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
    }

    public class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyle) : this(context) { }

        public Context Context { get; }
        public int Id { get; set; }
        public ViewGroup Parent { get; internal set; }
        public ViewStates Visibility { get; set; }
        public bool Clickable { set { } }
        public StatusBarVisibility SystemUiVisibility { get; set; }
        public Android.Graphics.Color BackgroundColor { get; private set; }

        public event EventHandler Click;

        /// <summary>A tap on the view: its click handlers run.</summary>
        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        public void SetBackgroundColor(Android.Graphics.Color color) => BackgroundColor = color;
        /// <summary>
        /// The resource is ignored and BackgroundColor keeps its last value, whereas Android
        /// replaces the view's background with that resource.
        /// </summary>
        public void SetBackgroundResource(int resid) { }
        public void SetPadding(int left, int top, int right, int bottom) { }

        /// <summary>Nothing is laid out here, so every view sits at the window's origin.</summary>
        public void GetLocationOnScreen(int[] outLocation)
        {
            outLocation[0] = 0;
            outLocation[1] = 0;
        }

        /// <summary>
        /// A view with a matching id but of another type gives null here, and the search goes on.
        /// In Xamarin.Android, FindViewById&lt;T&gt; instead casts the first match and throws on
        /// the wrong type, and Android's own lookup refuses only -1 (no id), not 0.
        /// </summary>
        public virtual T FindViewById<T>(int id) where T : View => id != 0 && Id == id ? this as T : null;
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public int ChildCount => children.Count;
        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;
        public int IndexOfChild(View child) => children.IndexOf(child);

        public void AddView(View child) => AddView(child, -1, null);
        public void AddView(View child, LayoutParams @params) => AddView(child, -1, @params);

        public void AddView(View child, int index, LayoutParams @params)
        {
            if (child.Parent != null)
                throw new InvalidOperationException("The specified child already has a parent.");
            children.Insert(index < 0 ? children.Count : index, child);
            child.Parent = this;
        }

        public void RemoveView(View view)
        {
            if (children.Remove(view))
                view.Parent = null;
        }

        public void RemoveAllViews()
        {
            foreach (var child in children.ToList())
                RemoveView(child);
        }

        /// <summary>Every view below this one, depth first.</summary>
        public IEnumerable<View> Descendants() => children.SelectMany(c => new[] { c }.Concat((c as ViewGroup)?.Descendants() ?? Enumerable.Empty<View>()));

        /// <summary>
        /// A match found on this view wins; otherwise the descendants are tried depth first, so
        /// with duplicate ids the first one met in that order is returned.
        /// </summary>
        public override T FindViewById<T>(int id) => base.FindViewById<T>(id) ?? Descendants().Select(v => v.FindViewById<T>(id)).FirstOrDefault(v => v != null);

        public class LayoutParams
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            /// <summary>
            /// Width and height are discarded, and AddView keeps no layout params, so nothing set
            /// on them can be read back, unlike Android.
            /// </summary>
            public LayoutParams(int width, int height) { }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public int LeftMargin { set { } }
            public int TopMargin { set { } }
        }
    }

    public class WindowManagerLayoutParams
    {
        /// <summary>0 to 1; a negative value follows the system setting.</summary>
        public float ScreenBrightness { get; set; } = -1;
    }

    public class Window
    {
        public Window(Context context) { DecorView = new Android.Widget.FrameLayout(context); }

        public Android.Widget.FrameLayout DecorView { get; }
        public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();
        public Android.Graphics.Color StatusBarColor { get; private set; }

        /// <summary>
        /// Window flags are neither stored nor applied in this stub, unlike Android, where
        /// fullscreen flags change the window.
        /// </summary>
        public void AddFlags(WindowManagerFlags flags) { }
        public void ClearFlags(WindowManagerFlags flags) { }
        public void SetStatusBarColor(Android.Graphics.Color color) => StatusBarColor = color;

        public void SetContentView(View view)
        {
            DecorView.RemoveAllViews();
            DecorView.AddView(view);
        }
    }

    /// <summary>Builds views from Resources/layout/{name}.xml: element names are Android.Widget classes, android:id
    /// and android:text are applied.</summary>
    public class LayoutInflater
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        readonly Context context;

        LayoutInflater(Context context) { this.context = context; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root)
        {
            var name = context.Resources.GetResourceEntryName(resource);
            var view = Create(XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "layout", name + ".xml")).Root);
            // Android's Inflate with a non-null root attaches the view and returns the root; this
            // stub attaches the view but returns the inflated view itself.
            root?.AddView(view);
            return view;
        }

        View Create(XElement element)
        {
            var type = typeof(View).Assembly.GetType("Android.Widget." + element.Name.LocalName)
                ?? throw new InvalidOperationException($"Binary XML: error inflating class {element.Name.LocalName}");
            var view = (View)Activator.CreateInstance(type, context);
            if (element.Attribute(android + "id")?.Value is string id)
                view.Id = context.Resources.GetIdentifier(id.Substring(id.IndexOf('/') + 1), "id", context.PackageName);
            if (view is Android.Widget.TextView text)
                text.Text = element.Attribute(android + "text")?.Value ?? "";
            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Create(child));
            return view;
        }
    }
}

namespace Android.Widget
{
    using Android.Views;

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public GravityFlags Gravity { set { } }
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public class TextView : View
    {
        public TextView(Context context) : base(context) { }

        public string Text { get; set; } = "";
        public GravityFlags Gravity { set { } }
        public Android.Graphics.Typeface Typeface { get; private set; }

        /// <summary>
        /// Text colour, gravity and text size are dropped here, so none of them can be read back,
        /// unlike Android.
        /// </summary>
        public void SetTextColor(Android.Graphics.Color color) { }
        public void SetTypeface(Android.Graphics.Typeface tf, Android.Graphics.TypefaceStyle style) => Typeface = Android.Graphics.Typeface.Create(tf, style);
        public void SetTextSize(ComplexUnitType unit, float size) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        public sealed class ScaleType
        {
            public static readonly ScaleType CenterInside = new ScaleType();
            public static readonly ScaleType FitXy = new ScaleType();
        }

        /// <summary>What the view shows: a drawable, or null (a resource or nothing).</summary>
        public Android.Graphics.Drawables.Drawable Drawable { get; private set; }

        public void SetScaleType(ScaleType scaleType) { }

        public void SetImageResource(int resId)
        {
            Drawable = null;
        }

        public void SetImageDrawable(Android.Graphics.Drawables.Drawable drawable)
        {
            Drawable = drawable;
        }
    }

    public enum ToastLength { Short = 0, Long = 1 }

    /// <summary>Showing a toast prints its text.</summary>
    public class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text)
        {
            this.text = text;
        }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public void SetGravity(GravityFlags gravity, int xOffset, int yOffset) { }

        public void Show() => Console.WriteLine($"[toast] {text}");
    }
}
