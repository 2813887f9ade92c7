/*
 * Builds the app's five-tab shell and ties it to the shared download data source. Page-level
 * settings such as brightness, orientation, fullscreen, status bar and the download badge flow one
 * way from that source into bindable properties. The constructor also points the source's refresh
 * and free-space commands back at this page, and those commands act on whichever page is on top of
 * the selected tab. On a tab switch, the tab's root page is loaded on its first visit and resumed
 * on later ones. Bookmark jumps and download resumption are also routed through here.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using AirComixPCL;
using Melvibex.PCLController;


namespace AirComixForms
{
	public partial class TabbedMainPage : TabbedPage
	{
        /// <summary>
        /// Defaults to -1.0f until the binding supplies a value; one-way mode means the page never
        /// writes back to the source.
        /// </summary>
        public static readonly BindableProperty ScreenBrightnessProperty =
            BindableProperty.Create("ScreenBrightness", typeof(float),
                typeof(TabbedMainPage), -1.0f,
                BindingMode.OneWay);

        public static readonly BindableProperty LockedOrientationProperty =
            BindableProperty.Create("LockedOrientation", typeof(int),
                typeof(TabbedMainPage), -1,
                BindingMode.OneWay);

        public static readonly BindableProperty FullscreenLayoutProperty =
            BindableProperty.Create("FullscreenLayout", typeof(bool),
                typeof(TabbedMainPage), false,
                BindingMode.OneWay);

        public static readonly BindableProperty StatusbarVisibleProperty =
            BindableProperty.Create("StatusbarVisible", typeof(bool),
                typeof(TabbedMainPage), true,
                BindingMode.OneWay);

        public static readonly BindableProperty DownloadBadgeProperty = 
            BindableProperty.Create("DownloadBadge", typeof(string), 
                typeof(TabbedMainPage), "", BindingMode.OneWay);

		public TabbedMainPage()
		{
            InitializeComponent();

            // All five bindings below resolve against this shared singleton, so any page using the
            // same instance sees the same values.
            this.BindingContext = DownloadDataSource.Instance;
            this.SetBinding(ScreenBrightnessProperty, "ScreenBrightness");
            this.SetBinding(LockedOrientationProperty, "LockedOrientation");
            this.SetBinding(FullscreenLayoutProperty, "FullscreenLayout");
            this.SetBinding(StatusbarVisibleProperty, "StatusbarVisible");
            this.SetBinding(DownloadBadgeProperty, "DownloadBadge");

            // These replace any commands already on the singleton, so they always call into the
            // most recently constructed tabbed page.
            DownloadDataSource.Instance.RefreshCommand = new Command(RefreshDownload);
            DownloadDataSource.Instance.FreespaceCommand = new Command(FreespaceWarning);

            this.CurrentPageChanged += Handle_CurrentPageChanged;

            // Tab order is fixed: 0 recent, 1 server, 2 local, 3 download, 4 option. GoToBookmark
            // depends on indexes 1 and 2.
            NavigationPage rpage;

            rpage = new NavigationPage(new BookmarkPage());
            rpage.Title = LocalString("tab_recent");
            rpage.Icon = "bookmark.png";
            Children.Add(rpage);

            rpage = new NavigationPage(new ServerPage());
            rpage.Title = LocalString("tab_server");
            rpage.Icon = "online.png";
            Children.Add(rpage);

            rpage = new NavigationPage(new LocalPage());
            rpage.Title = LocalString("tab_local");
            rpage.Icon = "offline.png";
            Children.Add(rpage);

            rpage = new NavigationPage(new DownloadPage());
            rpage.Title = LocalString("tab_download");
            rpage.Icon = "download_tab.png";
            Children.Add(rpage);

            rpage = new NavigationPage(new OptionPage());
            rpage.Title = LocalString("tab_option");
            rpage.Icon = "option.png";
            Children.Add(rpage);

            if (Device.RuntimePlatform == Device.Android)
            {
                BarBackgroundColor = AirComixColor.Toolbar;
            }

            // The cast in this loop holds because every child added above is a NavigationPage.
            foreach (NavigationPage page in this.Children)
            {
                page.BarBackgroundColor = AirComixColor.MainColor;
                page.BarTextColor = Color.White;
            }
		}

        void RefreshDownload()
        {
            // The refresh does nothing unless the page on top is a ListPage whose binding context
            // is a ListViewModel.
            ListPage page = this.GetCurrentPage() as ListPage;
            if(page != null)
                (page.BindingContext as ListViewModel)?.RefreshDownloadList();
        }

        void FreespaceWarning()
        {
            AirComixPage page = this.GetCurrentPage();
            if(page != null)
                page.ShowLocalizedToast("ALERT_DOWNLOAD_FREESPACE", false, true);
        }

        void Handle_CurrentPageChanged(object sender, EventArgs e)
        {
            // No null check is needed because every tab is a NavigationPage; the cast would fail
            // otherwise.
            NavigationPage nav = this.CurrentPage as NavigationPage;
            // When a tab is switched while a pushed page is showing, the root page is neither
            // loaded nor resumed.
            if (nav.CurrentPage == nav.RootPage)
            {
                AirComixPage acpage = nav.RootPage as AirComixPage;
                if (acpage == null)
                    return;

                // The flag ensures LoadPage runs only on the first visit; every later visit calls
                // OnResumeSpare instead.
                if (!acpage.LoadPageCalled)
                {
                    acpage.LoadPageCalled = true;
                    acpage.LoadPage();
                }
                else
                    acpage.OnResumeSpare();
            }
        }

        public async System.Threading.Tasks.Task GoToBookmark(AirComixBookmark bookmark)
        {
            int idx = 1;    // オンライン
            if (bookmark.IsOffline())
                idx = 2;    // オフライン

            NavigationPage nav = this.Children[idx] as NavigationPage;
            // The root page follows the link when it appears (AirComixPage.OnResume).
            AirComixLink.ToBookmark(bookmark);
            // A tab change raises CurrentPageChanged, so the root page is loaded or resumed at
            // this point.
            this.CurrentPage = nav;
            if (nav.CurrentPage != nav.RootPage)
            {
                // 先に（下位の）ブックマークを消しとかないとまずい。
                await nav.PopToRootAsync();
            }
        }

		public string LocalString(string key)
        { 
            return PCLLocal.GetString(key);
        }

        public AirComixPage GetCurrentPage()
        {
            NavigationPage page = this.CurrentPage as NavigationPage;

            // A modal page takes precedence over the navigation stack. The result is null when the
            // top page is not an AirComixPage.
            return (page.Navigation.ModalStack.LastOrDefault() ?? page.Navigation.NavigationStack.LastOrDefault()) as AirComixPage;
        }

        public event EventHandler<bool> BannerEvent;
        /// <summary>
        /// Subscribers receive true here and false from PauseBanner.
        /// </summary>
        public void ResumeBanner()
        {
            if (BannerEvent != null)
                BannerEvent(this, true);
        }

        public void PauseBanner()
        {
            if (BannerEvent != null)
                BannerEvent(this, false);
        }

        public bool ResumeDownload { get; set; }

        /// <summary>
        /// The flag is cleared before PlayIfNeed, so each request to resume triggers at most one
        /// call.
        /// </summary>
        public void ResumeDownloadIfNeed()
        {
            if(ResumeDownload)
            {
                ResumeDownload = false;
                DownloadManager.PlayIfNeed();
            }
        }
    }
}
