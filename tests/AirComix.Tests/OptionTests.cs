using System;
using System.Collections;
using System.IO;
using System.Linq;
using AirComixForms;
using AirComixPCL;
using Android.App;
using Android.Views;
using Melvibex.PCLController;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using Xunit;
using Application = Xamarin.Forms.Application;

namespace AirComix.Tests
{
    /// <summary>The Option tab: its rows, what they store and what follows them.</summary>
    public class OptionTests
    {
        static string S(string key) => PCLLocal.GetString(key);

        static ListView List => Screen.Elements(User.Page).OfType<ListView>().First();
        static OptionRow[] Rows => ((IEnumerable)List.ItemsSource).Cast<OptionRow>().ToArray();

        /// <summary>Taps the Option tab's row whose label is this string's text, as the list's renderer reports a tap.</summary>
        static void Tap(string key)
        {
            List.NotifyRowTapped(Array.FindIndex(Rows, row => row.Text == S(key)), null);
            // The page ignores taps for 100 ms after each one.
            AndroidHost.Settle(150);
        }

        /// <summary>What the row shows: its texts and its check image.</summary>
        static string Shown(string key)
        {
            var list = List;
            var row = Rows.First(r => r.Text == S(key));
            var cell = (Cell)list.ItemTemplate.SelectDataTemplate(row, list).CreateContent();
            cell.Parent = list;
            cell.BindingContext = row;
            return Screen.Text(cell) + " " + Screen.Elements(cell).OfType<Image>().Select(i => ((FileImageSource)i.Source).File).FirstOrDefault();
        }

        /// <summary>
        /// Each setting row, tapped round its values, shows and stores a new value at each tap and comes back to the
        /// first. Dark mode sets the app's theme and the status bar; text size sets the app's text style.
        /// </summary>
        [Fact]
        public void EachRowStoresItsOptionAndTheAppFollowsIt()
        {
            User.Tab(4);
            var window = AndroidHost.Activities.Last().Window;
            Color Resource(string key) => (Color)Application.Current.Resources[key];
            Tap("cell_option_darkmode");
            Assert.Equal(OSAppTheme.Light, Application.Current.UserAppTheme);
            Assert.Equal(Resource("MainColor").ToAndroid(), window.StatusBarColor);
            Tap("cell_option_darkmode");
            Assert.Equal(OSAppTheme.Dark, Application.Current.UserAppTheme);
            Assert.Equal(Resource("MainColorDark").ToAndroid(), window.StatusBarColor);
            Assert.Equal(Resource("CellBackgroundDark").ToAndroid(), window.DecorView.Descendants().OfType<AirComixForms.Droid.BottomBar>().Single().BackgroundColor);
            Tap("cell_option_darkmode");
            Assert.Equal(OSAppTheme.Unspecified, Application.Current.UserAppTheme);
            Tap("cell_option_fontsize");
            Assert.Same(Application.Current.Resources["MediumFontSize"], Application.Current.Resources["FontSizeStyle"]);
            Tap("cell_option_fontsize");
            Tap("cell_option_fontsize");
            Assert.Same(Application.Current.Resources["SmallFontSize"], Application.Current.Resources["FontSizeStyle"]);

            foreach (var (row, key, values) in new[]
            {
                ("cell_option_darkmode", "DarkMode", 3), ("cell_option_fontsize", "FontSize", 3), ("cell_option_allow3g", "Allow3GDownload", 2),
                ("cell_option_allow3g_thumbnail", "Allow3GThumbnail", 2), ("option_bookmark_compaction", "CompactBookmark", 2),
                ("cell_option_book_detection", "BookDetection", 3), ("cell_option_delete_confirm", "DeleteConfirm", 2),
                ("UI_LABEL_PAGING_ANIMATION", "NoPagingAnimation", 2), ("cell_option_usevolume", "UseVolume", 2),
                ("section_option_reading", "DefaultIsKoreanBook", 2), ("cell_option_page_direction", "PageDir", 4),
                ("cell_option_page_region", "TouchRegion", 4), ("cell_option_page_region_vertical", "VerticalTouchRegion", 4),
                ("cell_option_border", "UseAutoTrim", 2), ("cell_option_fullscreen", "Fullscreen", 2), ("cell_option_showtoolbar", "ShowToolbar", 2),
                ("cell_option_volumeconfirm", "VolumeOption", 3), ("cell_option_keepscreen", "Keepscreen", 2),
            })
            {
                var first = Shown(row);
                var seen = Enumerable.Range(0, values).Select(_ =>
                {
                    Tap(row);
                    return (shown: Shown(row), stored: Preferences.Get("NewAirComixOption" + key, null));
                }).ToArray();
                Assert.Equal(first, seen.Last().shown);
                Assert.Equal(values, seen.Select(s => s.shown).Distinct().Count());
                Assert.Equal(values, seen.Select(s => s.stored).Distinct().Count());
            }

            Tap("cell_option_original");
            Assert.Equal(new[] { "off.png", "on.png" }, new[] { "cell_option_twopage", "cell_option_original" }.Select(r => Shown(r).Split(' ').Last()));
            Assert.Equal(("false", "true"), (Preferences.Get("NewAirComixOptionTwoPageMode3", null), Preferences.Get("NewAirComixOptionOriginalMode3", null)));
            Tap("cell_option_twopage");
            Assert.Equal(new[] { "on.png", "off.png" }, new[] { "cell_option_twopage", "cell_option_original" }.Select(r => Shown(r).Split(' ').Last()));
        }

        /// <summary>
        /// The rows that act: feedback mails through the mail app, rating and the server's site open in the browser,
        /// the update notice shows, and clearing the cache, once confirmed, deletes the covers made while browsing.
        /// </summary>
        [Fact]
        public void TheActionRowsMailBrowseShowTheNoticeAndClearTheCache()
        {
            using var server = ServerTests.NewServer();
            ServerTests.AddUrlServer("Cache", server.Port);
            RecentTests.OpenSeries("Cache");
            var cover = ServerTests.Saved("Cache").Child(RealServers.SeriesFolder).Child("vol 2").ThumbnailPath();
            User.WaitFor(() => File.Exists(cover));

            User.Tab(4);
            Assert.Contains("act=android.intent.action.SENDTO dat=mailto:feedback@comicreader.example", User.Printed(() => Tap("cell_option_email")));
            Assert.Contains("[browser] market://details", User.Printed(() => Tap("cell_option_rate")));
            Assert.Contains("[browser] http://comicserver.example", User.Printed(() => Tap("cell_option_server")));
            Assert.Contains("[alert] " + S("UPDATE_NOTICE"), User.Printed(() => Tap("cell_option_update_notice")));
            Tap("cell_option_clearcache");
            Assert.True(File.Exists(cover));
            User.Answer(S("yes"));
            Tap("cell_option_clearcache");
            Assert.Equal(S("clearcache_complete"), Dialogs.Last);
            Assert.Empty(Directory.GetFiles(AirComixPath.ThumbnailFolder, "*", SearchOption.AllDirectories));
        }

        /// <summary>
        /// A folder holding both pages and a subfolder opens as a folder by default, and as a book once the book
        /// detection row says so.
        /// </summary>
        [Fact]
        public void BookDetectionDecidesHowAFolderWithPagesAndSubfoldersOpens()
        {
            var root = Path.Combine(Path.GetTempPath(), "aircomix-detect-" + Guid.NewGuid().ToString("N"));
            RealServers.Book(Path.Combine(root, "Mixed", "Inner"));
            RealServers.Book(Path.Combine(root, "Mixed"));
            RealServers.Book(Path.Combine(root, "Other"));
            using var server = new AirComixServer.Server(root);
            server.Start();
            ServerTests.AddUrlServer("Detect", server.Port);
            ServerTests.OpenServer("Detect");
            User.TapRow("Mixed");
            User.WaitFor(() => Screen.Title(User.Page) == "Mixed");
            Assert.Equal(new[] { "Inner" }, User.Rows);

            User.Tab(4);
            Tap("cell_option_book_detection");
            Assert.Contains(S("cell_option_book_detection_2"), Shown("cell_option_book_detection"));
            try
            {
                ServerTests.OpenServer("Detect");
                RecentTests.Read("Mixed");
                LeavingTests.Back();
            }
            finally
            {
                User.Tab(4);
                Tap("cell_option_book_detection");
                Tap("cell_option_book_detection");
            }
        }

        /// <summary>
        /// The reader follows the page-turning rows: without animation the next-page button turns the page at once,
        /// without scrolling the pager to the next page, and with the volume keys on, volume down and up turn it forward
        /// and back.
        /// </summary>
        [Fact]
        public void TheReaderTurnsPagesAsThePageTurningRowsSay()
        {
            using var server = ServerTests.NewServer();
            ServerTests.AddUrlServer("Turning", server.Port);
            User.Tab(4);
            Tap("UI_LABEL_PAGING_ANIMATION");
            Tap("cell_option_usevolume");
            try
            {
                RecentTests.OpenSeries("Turning");
                RecentTests.Read("vol 1");
                var scrolled = false;
                Screen.Elements(User.Page).OfType<CarouselView>().Single().ScrollToRequested += (s, e) => scrolled |= e.ScrollToPosition == ScrollToPosition.MakeVisible;
                User.Press(S("next_page"));
                var turned = Screen.Text(User.Page);
                Assert.DoesNotContain("1 / 3", turned);
                Assert.False(scrolled);
                var activity = AndroidHost.Activities.Last();
                Assert.True(activity.DispatchKeyEvent(new KeyEvent(KeyEventActions.Down, Keycode.VolumeUp)));
                User.Settle();
                Assert.Contains("1 / 3", Screen.Text(User.Page));
                activity.DispatchKeyEvent(new KeyEvent(KeyEventActions.Down, Keycode.VolumeDown));
                User.Settle();
                Assert.Equal(turned, Screen.Text(User.Page));
                LeavingTests.Back();
            }
            finally
            {
                User.Tab(4);
                Tap("UI_LABEL_PAGING_ANIMATION");
                Tap("cell_option_usevolume");
            }
        }
    }
}
