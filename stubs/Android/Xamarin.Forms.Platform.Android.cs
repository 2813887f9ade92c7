// Stand-in for Xamarin.Forms.Platform.Android (the Forms platform of Android), as the head calls it.
// Why: Android can't run on these machines. Forms.Init gives Forms its platform services (actions run on the calling
// thread, RuntimePlatform "Android", named font sizes, timers) and registers the renderers; LoadApplication shows the
// app's Shell as its renderer does for the page lifecycle (the current tab's page is created and Forms sends
// appearing/disappearing as tabs, navigation stack and modal stack change), and the back key goes to the page in front.
// A modal page is laid out over the screen, and a carousel on it shows its current item through a view made from its
// item template, with that view's registered renderer. Nothing is drawn. Alerts, action sheets and prompts print and
// are answered from Dialogs.Answers.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Google.Android.Material.BottomNavigation;
using Xamarin.Forms.Internals;
using AView = Android.Views.View;

namespace Xamarin.Forms
{
    /// <summary>Registers a renderer for a Forms view type (read by Forms.Init).</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target) { }
    }

    public static class Forms
    {
        static bool IsInitialized { get; set; }

        public static void Init(Context activity, Bundle bundle)
        {
            if (IsInitialized)
                return;
            Device.SetIdiom(TargetIdiom.Phone);
            Device.PlatformServices = new Platform.Android.AndroidPlatformServices();
            Device.Info = new Platform.Android.AndroidDeviceInfo(activity);
            DependencyService.Register<ISystemResourcesProvider, Platform.Android.SystemResourcesProvider>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            Platform.Android.Dialogs.Subscribe();
            IsInitialized = true;
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// What the user answers to alerts, action sheets and prompts, in order: the label of the button to press (an
    /// alert is accepted only by its accept button; the cancel label cancels), or a prompt's text. When the queue is
    /// empty, or the label is not one of the dialog's buttons, the dialog is cancelled. Each dialog prints with its answer.
    /// </summary>
    public static class Dialogs
    {
        public static ConcurrentQueue<string> Answers { get; } = new ConcurrentQueue<string>();

        /// <summary>The text of the last dialog shown.</summary>
        public static string Last { get; private set; }

        static string Answer(string kind, string text, string cancel, params string[] buttons)
        {
            Last = text;
            var shown = buttons.Append(cancel).Where(b => b != null).ToArray();
            var answer = Answers.TryDequeue(out var next) ? next : cancel;
            // A user can press only a button the dialog shows; a prompt takes any text.
            var pressed = kind == "prompt" || shown.Contains(answer) ? answer : cancel;
            Console.WriteLine($"[{kind}] {text} [{string.Join(" | ", shown)}] -> {(pressed != answer ? answer + " is not shown: " : "")}{pressed ?? "(cancel)"}");
            return pressed;
        }

        internal static void Subscribe()
        {
            MessagingCenter.Subscribe<Page, AlertArguments>(Answers, Page.AlertSignalName, (page, a) =>
                a.SetResult(Answer("alert", $"{a.Title} {a.Message}".Trim(), a.Cancel, a.Accept) is string answer && answer == a.Accept));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(Answers, Page.ActionSheetSignalName, (page, a) =>
                a.SetResult(Answer("sheet", a.Title, a.Cancel, new[] { a.Destruction }.Concat(a.Buttons).ToArray())));
            MessagingCenter.Subscribe<Page, PromptArguments>(Answers, Page.PromptSignalName, (page, a) =>
            {
                var answer = Answer("prompt", $"{a.Title} {a.Message}".Trim(), a.Cancel, a.Accept);
                a.SetResult(answer == a.Cancel ? null : answer);
            });
        }
    }

    public class FormsAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        Application application;
        bool startedBefore;

        protected void LoadApplication(Application application)
        {
            this.application = application ?? throw new ArgumentNullException(nameof(application));
            Application.SetCurrentApplication(application);
            // A page gets its renderer (and so can show dialogs) when it enters the app's tree or the modal stack.
            application.DescendantAdded += (s, e) =>
            {
                if (e.Element is Page page) page.IsPlatformEnabled = true;
                if (e.Element is ItemsView list) ReportScrolls(list);
            };
            // As the platform's modal stack does: the page a modal page covers disappears until it is uncovered.
            application.ModalPushing += (s, e) =>
            {
                TopPage(application).SendDisappearing();
                foreach (var element in Screen.Elements(e.Modal).OfType<VisualElement>())
                    element.IsPlatformEnabled = true;
                e.Modal.Layout(new Rectangle(Point.Zero, Device.Info.ScaledScreenSize));
                foreach (var carousel in Screen.Elements(e.Modal).OfType<CarouselView>().ToList())
                    ShowCurrentItem(carousel);
            };
            application.ModalPushed += (s, e) => e.Modal.SendAppearing();
            application.ModalPopped += (s, e) =>
            {
                e.Modal.SendDisappearing();
                TopPage(application).SendAppearing();
            };
            var main = application.MainPage;
            main.IsPlatformEnabled = true;
            var root = new global::Android.Widget.LinearLayout(this);
            root.AddView(new global::Android.Widget.FrameLayout(this));
            if (main is Shell shell)
            {
                root.AddView(TabBar(shell));
                SetContentView(root);
                // As the tab renderers do: a new current item, tab or content gets its page created.
                foreach (var item in Screen.Elements(shell).Where(e => e is Shell || e is BaseShellItem))
                    item.PropertyChanged += (s, e) => { if (e.PropertyName == "CurrentItem") ShowCurrentPage(shell); };
                ShowCurrentPage(shell);
            }
            else
            {
                SetContentView(root);
            }
            main.SendAppearing();
        }

        /// <summary>
        /// As the list renderer does after each layout: reports the rows on screen (a phone shows ten) through the
        /// list's Scrolled event, whenever its items are set or change.
        /// </summary>
        static void ReportScrolls(ItemsView list)
        {
            System.Collections.Specialized.INotifyCollectionChanged watched = null;
            void Report(object sender, EventArgs e)
            {
                var count = (list.ItemsSource as System.Collections.IEnumerable)?.Cast<object>().Count() ?? 0;
                if (count > 0)
                    list.SendScrolled(new ItemsViewScrolledEventArgs { FirstVisibleItemIndex = 0, LastVisibleItemIndex = Math.Min(count, 10) - 1 });
            }
            void Watch()
            {
                if (watched != null)
                    watched.CollectionChanged -= Report;
                watched = list.ItemsSource as System.Collections.Specialized.INotifyCollectionChanged;
                if (watched != null)
                    watched.CollectionChanged += Report;
                Report(list, EventArgs.Empty);
            }
            list.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(ItemsView.ItemsSource)) Watch(); };
            Watch();
        }

        /// <summary>As Forms does: the page in front (top modal page, else the main page) handles back first.</summary>
        public override void OnBackPressed()
        {
            if (application == null || !TopPage(application).SendBackButtonPressed())
                base.OnBackPressed();
        }

        /// <summary>
        /// As the carousel renderer does: Position and CurrentItem follow each other, ScrollTo moves to the item asked
        /// for, and the item in view is shown by a view made from the item template (one view, rebound to each item that
        /// comes into view, as the recycler reuses it), added to the carousel's logical children with its renderer.
        /// </summary>
        void ShowCurrentItem(CarouselView carousel)
        {
            View view = null;
            var items = (System.Collections.IList)carousel.ItemsSource;
            carousel.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(CarouselView.Position))
                    carousel.CurrentItem = items[carousel.Position];
                else if (e.PropertyName == nameof(CarouselView.CurrentItem))
                    Show();
            };
            carousel.ScrollToRequested += (s, e) => carousel.Position = e.Mode == ScrollToMode.Position ? e.Index : items.IndexOf(e.Item);
            void Show()
            {
                carousel.Position = items.IndexOf(carousel.CurrentItem);
                if (view == null)
                {
                    view = (View)carousel.ItemTemplate.SelectDataTemplate(carousel.CurrentItem, carousel).CreateContent();
                    view.BindingContext = carousel.CurrentItem;
                    carousel.AddLogicalChild(view);
                    foreach (var element in Screen.Elements(view).OfType<VisualElement>())
                    {
                        element.IsPlatformEnabled = true;
                        Platform.CreateRendererWithContext(element, this);
                    }
                }
                view.BindingContext = carousel.CurrentItem;
            }
            Show();
        }

        static Page TopPage(Application application) => application.NavigationProxy.ModalStack.LastOrDefault() ?? application.MainPage;

        /// <summary>The bottom tab bar: a menu view with one item view per tab.</summary>
        BottomNavigationView TabBar(Shell shell)
        {
            var tabBar = new BottomNavigationView(this) { Id = Resources.GetIdentifier("tabbar", "id", PackageName) };
            var menu = new BottomNavigationMenuView(this);
            for (int i = 0; i < (shell.CurrentItem?.Items.Count ?? 0); i++)
                menu.AddView(new BottomNavigationItemView(this));
            tabBar.AddView(menu);
            return tabBar;
        }

        /// <summary>Creates the current tab's page; Forms then sends it appearing.</summary>
        static void ShowCurrentPage(Shell shell)
            => (shell.CurrentItem?.CurrentItem?.CurrentItem as IShellContentController)?.GetOrCreateContent();

        protected override void OnStart()
        {
            base.OnStart();
            // The first start starts the app; a later one (after OnStop) resumes it.
            if (startedBefore)
                application?.SendResume();
            else
                application?.SendStart();
            startedBefore = true;
        }

        protected override void OnStop()
        {
            base.OnStop();
            application?.SendSleep();
        }
    }

    /// <summary>What the screen shows, read as a user reads it: tabs, the page in front, its title and its list rows.</summary>
    public static class Screen
    {
        static Shell MainShell => Application.Current?.MainPage as Shell;

        /// <summary>The titles of the tabs of the Shell's current item.</summary>
        public static string[] Tabs => MainShell?.CurrentItem?.Items.Select(t => t.Title).ToArray() ?? new string[0];

        /// <summary>The page in front: the top modal page, else the current tab's presented page.</summary>
        public static Page CurrentPage => MainShell?.Navigation.ModalStack.LastOrDefault() ?? MainShell?.CurrentPage ?? Application.Current?.MainPage;

        /// <summary>The page's title, or the texts of its Shell title view.</summary>
        public static string Title(Page page) => string.IsNullOrEmpty(page.Title) && Shell.GetTitleView(page) is View titleView ? Text(titleView) : page.Title;

        /// <summary>
        /// The rows of the first list (CollectionView or ListView) on the page, each as the texts its item template
        /// shows for its item; with no items, the texts of the list's empty view.
        /// </summary>
        public static string[] Rows(Page page)
        {
            var list = Elements(page).FirstOrDefault(e => e is ItemsView || e is ListView);
            var (source, template, empty) = list is ListView listView ? (listView.ItemsSource, listView.ItemTemplate, null)
                : list is ItemsView itemsView ? (itemsView.ItemsSource, itemsView.ItemTemplate, itemsView.EmptyView) : (null, null, null);
            var items = source?.Cast<object>().ToArray() ?? new object[0];
            if (items.Length == 0)
                return empty is View emptyView ? new[] { Text(emptyView) } : empty != null ? new[] { empty.ToString() } : new string[0];
            return items.Select(item =>
            {
                var cell = (Element)template.SelectDataTemplate(item, list).CreateContent();
                cell.Parent = list;
                cell.BindingContext = item;
                return Text(cell);
            }).ToArray();
        }

        /// <summary>The texts of the labels and buttons in the element, in order, joined by " | ".</summary>
        public static string Text(Element element)
            => string.Join(" | ", Elements(element).Select(e => (e as Label)?.Text ?? (e as Button)?.Text).Where(t => !string.IsNullOrEmpty(t)));

        /// <summary>The element and every element below it, depth first.</summary>
        public static IEnumerable<Element> Elements(Element element)
            => new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(Elements));
    }

    public interface IVisualElementRenderer : IRegisterable
    {
        void SetElement(VisualElement element);
    }

    public static class Platform
    {
        /// <summary>The renderer registered (ExportRenderer) for the element's type, given the element; null if none.</summary>
        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
        {
            var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element, context);
            renderer?.SetElement(element);
            if (renderer != null)
                renderers.AddOrUpdate(element, renderer);
            return renderer;
        }

        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<VisualElement, IVisualElementRenderer> renderers = new System.Runtime.CompilerServices.ConditionalWeakTable<VisualElement, IVisualElementRenderer>();

        /// <summary>The renderer made for the element, or null.</summary>
        public static IVisualElementRenderer GetRenderer(VisualElement element) => renderers.TryGetValue(element, out var renderer) ? renderer : null;
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }
        public TElement NewElement { get; }
    }

    /// <summary>A renderer that shows a Forms view as a native control.</summary>
    public abstract class ViewRenderer<TView, TNativeView> : global::Android.Views.ViewGroup, IVisualElementRenderer
        where TView : View where TNativeView : AView
    {
        protected ViewRenderer(Context context) : base(context) { }

        public TView Element { get; private set; }
        public TNativeView Control { get; private set; }

        public void SetElement(VisualElement element)
        {
            var old = Element;
            if (old != null)
                old.PropertyChanged -= OnElementPropertyChanged;
            Element = (TView)element;
            if (Element != null)
                Element.PropertyChanged += OnElementPropertyChanged;
            OnElementChanged(new ElementChangedEventArgs<TView>(old, Element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e) { }
        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) { }

        protected void SetNativeControl(TNativeView control)
        {
            if (Control != null)
                RemoveView(Control);
            Control = control;
            AddView(control);
        }
    }

    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToAndroid(this Color self)
            => new global::Android.Graphics.Color((int)(self.R * 255), (int)(self.G * 255), (int)(self.B * 255), (int)(self.A * 255));
    }

    public static class ContextExtensions
    {
        public static float ToPixels(this Context self, double dp) => (float)Math.Round(dp * self.Resources.DisplayMetrics.Density);
        public static double FromPixels(this Context self, double pixels) => pixels / self.Resources.DisplayMetrics.Density;
    }

    public static class ViewExtensions
    {
        public static void RemoveFromParent(this AView view) => view.Parent?.RemoveView(view);
    }

    /// <summary>The screen's size in pixels and in dp (pixels / density), as layouts round to it.</summary>
    class AndroidDeviceInfo : DeviceInfo
    {
        readonly global::Android.Util.DisplayMetrics screen;

        public AndroidDeviceInfo(Context context) { screen = context.Resources.DisplayMetrics; }

        public override Size PixelScreenSize => new Size(screen.WidthPixels, screen.HeightPixels);
        public override Size ScaledScreenSize => new Size(screen.WidthPixels / screen.Density, screen.HeightPixels / screen.Density);
        public override double ScalingFactor => screen.Density;
    }

    class SystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    class AndroidPlatformServices : IPlatformServices
    {
        static readonly HttpClient http = new HttpClient();

        public bool IsInvokeRequired => false;
        public OSAppTheme RequestedTheme => OSAppTheme.Light;
        public string RuntimePlatform => Device.Android;

        /// <summary>There is no UI thread here: the action runs on the calling thread.</summary>
        public void BeginInvokeOnMainThread(Action action) => action();

        public Ticker CreateTicker() => new TimerTicker();
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public string GetHash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();
        public string GetMD5Hash(string input) => GetHash(input);

        /// <summary>Android's text sizes, in dp.</summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10,
            NamedSize.Small => 14,
            NamedSize.Medium => 17,
            NamedSize.Large => 22,
            NamedSize.Body => 16,
            NamedSize.Header => 96,
            NamedSize.Title => 24,
            NamedSize.Subtitle => 16,
            NamedSize.Caption => 12,
            _ => 14,
        };

        /// <summary>Android names no system colours for Forms.</summary>
        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            var response = await http.GetAsync(uri, cancellationToken).ConfigureAwait(false);
            return response.IsSuccessStatusCode ? await response.Content.ReadAsStreamAsync().ConfigureAwait(false) : null;
        }

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException("no isolated storage in the Android stand-in");
        public void OpenUriAction(Uri uri) => Console.WriteLine($"[browser] {uri}");

        /// <summary>Calls back after each interval until the callback returns false.</summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback)
            => Task.Run(async () => { do await Task.Delay(interval); while (callback()); });

        public void QuitApplication() => Console.Error.WriteLine("Platform doesn't implement QuitApp");

        /// <summary>Nothing is measured here.</summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();

        /// <summary>Animation frames every 16 ms while Forms runs animations.</summary>
        class TimerTicker : Ticker
        {
            Timer timer;
            protected override void EnableTimer() => timer = new Timer(_ => SendSignals(), null, 16, 16);
            protected override void DisableTimer() => timer?.Dispose();
        }
    }
}
