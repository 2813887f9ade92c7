using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using AirComixForms;
using AirComixPCL;
using Android.Views;
using Android.Widget;
using Google.Android.Material.BottomNavigation;
using Melvibex.PCLController;
using Plugin.CurrentActivity;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace AirComix.Tests
{
    /// <summary>
    /// Downloads for offline reading: the download button of the server lists, the Download tab and the Local tab,
    /// with AirComix server stand-ins serving trees of their own.
    /// </summary>
    public class DownloadTests
    {
        internal static string S(string key) => PCLLocal.GetString(key);

        /// <summary>
        /// A server serving a folder "name" with a folder book "name 1" and a zip book "name 2.zip" (three pages each);
        /// their downloads land in Downloads/name.
        /// </summary>
        public static AirComixServer.Server Serve(string name, int port = 0)
        {
            var root = Path.Combine(Path.GetDirectoryName(Setup.Comics), "served", name);
            var zip = Path.Combine(root, name, name + " 2.zip");
            if (!File.Exists(zip))
            {
                RealServers.Book(Path.Combine(root, name, name + " 1"));
                ZipFile.CreateFromDirectory(Path.Combine(root, name, name + " 1"), zip);
            }
            var server = new AirComixServer.Server(root, port);
            server.Start();
            return server;
        }

        /// <summary>Adds a server for Serve(name) and opens its folder "name".</summary>
        static void OpenFolder(string name, int port)
        {
            ServerTests.AddUrlServer(name, port);
            User.TapRow(name);
            User.WaitFor(() => User.Page is OnlineListPage && User.Rows.Contains(name));
            User.TapRow(name);
            User.WaitFor(() => Screen.Title(User.Page) == name && User.Rows.Length == 2);
        }

        static string Downloaded(params string[] path) => Path.Combine(new[] { AirComixPath.DownloadFolder }.Concat(path).ToArray());

        static bool HasPages(string folder) => RealServers.PageNames.Select(p => Path.Combine(folder, p))
            .All(p => File.Exists(p) && File.ReadAllBytes(p).SequenceEqual(RealServers.Pages[Array.IndexOf(RealServers.PageNames, Path.GetFileName(p))]));

        /// <summary>The icon of a list row's download button.</summary>
        public static string Icon(string title) => ((IEnumerable)Screen.Elements(User.Page).OfType<ItemsView>().First().ItemsSource)
            .Cast<Book>().First(b => b.Title == title).Button;

        /// <summary>The badge of the Download tab in the bottom tab bar ("" when hidden).</summary>
        static string Badge()
        {
            var bar = CrossCurrentActivity.Current.Activity.FindViewById<BottomNavigationView>(AirComixForms.Droid.Resource.Id.tabbar);
            var item = (ViewGroup)((ViewGroup)bar.GetChildAt(0)).GetChildAt(3);
            return item.GetChildAt(item.ChildCount - 1) is TextView badge && badge.Visibility == ViewStates.Visible ? badge.Text : "";
        }

        /// <summary>The download bar of the Download tab: its folder and title, and the icon of its play/pause button.</summary>
        static DownloadBar Bar => Screen.Elements(User.Page).OfType<DownloadBar>().First();
        static string BarText => Screen.Text(Bar);
        static string BarIcon => ((FileImageSource)Screen.Elements(Bar).OfType<ImageButton>().First().Source).File;

        /// <summary>Presses the image button of the page that shows this icon.</summary>
        static void PressIcon(string icon)
        {
            var button = Screen.Elements(User.Page).OfType<ImageButton>().First(b => (b.Source as FileImageSource)?.File == icon);
            ((IButtonController)button).SendClicked();
            User.Settle();
        }

        static void NetworkOn()
        {
            Connectivity.NetworkAccess = NetworkAccess.Internet;
            Connectivity.ConnectionProfiles = new[] { ConnectionProfile.WiFi };
        }

        /// <summary>
        /// Job 1: a row's download button queues the book (badge on the Download tab); pressed again while it waits, it takes
        /// it back; queued books land page by page in the download folder and leave the queue.
        /// </summary>
        [Fact]
        public void TheDownloadButtonQueuesAFolderBookAndAZipBookAndTakesBackAQueuedOne()
        {
            using var server = Serve("Queued");
            OpenFolder("Queued", server.Port);
            try
            {
                // Without network the queue waits, so the book stays queued.
                Connectivity.NetworkAccess = NetworkAccess.None;
                User.Answer(S("yes"));
                User.PressInRow("Queued 1");
                Assert.Equal("download_stop.png", Icon("Queued 1"));
                Assert.Equal("1", Badge());
                User.PressInRow("Queued 1");
                Assert.Equal("download.png", Icon("Queued 1"));
                Assert.Equal("", Badge());
            }
            finally
            {
                NetworkOn();
            }

            User.Answer(S("yes"), S("yes"));
            User.PressInRow("Queued 1");
            User.PressInRow("Queued 2.zip");
            User.WaitFor(() => HasPages(Downloaded("Queued", "Queued 1")) && HasPages(Downloaded("Queued", "Queued 2.zip")));
            // The finished books leave the queue: their buttons and the badge follow.
            User.WaitFor(() => Icon("Queued 1") == "download.png" && Icon("Queued 2.zip") == "download.png" && Badge() == "");
        }

        /// <summary>Job 2: the Download tab lists finished books, opens one in the reader through the Local tab, deletes one and all.</summary>
        [Fact]
        public void TheDownloadTabListsFinishedBooksOpensOneInTheReaderAndDeletesThem()
        {
            // The tab is open before the downloads finish: its rows come from the download manager's events.
            User.Tab(3);
            using var server = Serve("Finished");
            OpenFolder("Finished", server.Port);
            User.Answer(S("yes"), S("yes"));
            User.PressInRow("Finished 1");
            User.PressInRow("Finished 2.zip");
            User.Tab(3);
            User.WaitFor(() => User.Rows.Contains("Finished | Finished 1") && User.Rows.Contains("Finished | Finished 2.zip"));

            User.TapRow("Finished 1");
            User.WaitFor(() => User.Page is BookPage page && page.BindingContext is BookViewModel book && book.BookTitle == "Finished 1"
                && File.Exists(book.CenterPageBinding?.Path1));
            Assert.Same(User.Shell.CurrentItem.Items[2], User.Shell.CurrentItem.CurrentItem);

            User.Tab(3);
            User.PressInRow("Finished 1");
            Assert.DoesNotContain("Finished | Finished 1", User.Rows);
            Assert.Contains("Finished | Finished 2.zip", User.Rows);
            User.Answer(S("yes"));
            User.Press("DeleteAllButtonClicked");
            Assert.Equal(new[] { S("empty_tab_download") }, User.Rows);
        }

        /// <summary>The download bar shows the book in progress, pauses it, and stops (emptying the queue) only after a Yes.</summary>
        [Fact]
        public void TheDownloadBarShowsTheBookInProgressPausesAndStopsAfterAsking()
        {
            User.Tab(3);
            var server = Serve("Paused");
            var port = server.Port;
            OpenFolder("Paused", port);
            server.Dispose();
            // Now the server takes requests and never answers: the first book stays in progress.
            var silent = new TcpListener(IPAddress.Loopback, port);
            silent.Start();
            try
            {
                User.Answer(S("yes"), S("yes"));
                User.PressInRow("Paused 1");
                User.PressInRow("Paused 2.zip");
                User.Tab(3);
                User.WaitFor(() => BarText == "Paused | Paused 1" && BarIcon == "download_stop.png");
                PressIcon("download_stop.png");
                User.WaitFor(() => BarText == "Paused | " + S("section_download_pause") && BarIcon == "download.png");

                User.Answer(S("no"));
                PressIcon("download_del.png");
                Assert.Equal(S("confirm_stop_download"), Dialogs.Last);
                Assert.Equal("2", Badge());
                User.Answer(S("yes"));
                PressIcon("download_del.png");
                Assert.Equal("", Badge());
                Assert.False(Bar.IsVisible);
                Assert.True(DownloadManager.IsEmpty);
            }
            finally
            {
                silent.Stop();
            }
        }

        /// <summary>
        /// Job 4: without network the queue waits; resuming tells why it can't (no network, mobile data, full disk), then
        /// resumes.
        /// </summary>
        [Fact]
        public void WithoutNetworkOnMobileDataOrWithAFullDiskTheQueueWaitsAndResumeTellsWhy()
        {
            User.Tab(3);
            using var server = Serve("Waiting");
            OpenFolder("Waiting", server.Port);
            try
            {
                Connectivity.NetworkAccess = NetworkAccess.None;
                User.Answer(S("yes"));
                User.PressInRow("Waiting 1");
                User.Tab(3);
                User.WaitFor(() => BarText.EndsWith(S("section_download_pause")) && BarIcon == "download.png");
                PressIcon("download.png");
                Assert.Equal(S("ALERT_INTERNET_FAIL"), Dialogs.Last);

                Connectivity.NetworkAccess = NetworkAccess.Internet;
                Connectivity.ConnectionProfiles = new[] { ConnectionProfile.Cellular };
                PressIcon("download.png");
                Assert.Equal(S("ALERT_DOWNLOAD_WIFI"), Dialogs.Last);

                NetworkOn();
                // A full disk: the folder whose volume RealDevice.GetFreespace measures (the app's external files
                // folder) is put for a moment on /proc, a volume with no free space.
                var files = CrossCurrentActivity.Current.Activity.GetExternalFilesDir(null).AbsolutePath;
                Directory.Move(files, files + ".aside");
                Directory.CreateSymbolicLink(files, "/proc");
                try
                {
                    PressIcon("download.png");
                    Assert.Equal(S("ALERT_DOWNLOAD_FREESPACE"), Dialogs.Last);
                }
                finally
                {
                    Directory.Delete(files);
                    Directory.Move(files + ".aside", files);
                }
                Assert.EndsWith(S("section_download_pause"), BarText);
                Assert.False(Directory.Exists(Downloaded("Waiting", "Waiting 1")));
            }
            finally
            {
                NetworkOn();
            }
            PressIcon("download.png");
            User.WaitFor(() => User.Rows.Contains("Waiting | Waiting 1") && BarText.EndsWith(S("section_download_complete")));
        }

        /// <summary>Local tab: Internal Storage, then each folder of the path.</summary>
        static void OpenLocal(params string[] path)
        {
            User.Tab(2);
            User.TapRow(S("internal_storage"));
            foreach (var folder in path)
            {
                User.WaitFor(() => User.Page is OfflineListPage);
                // A listing seen before the download comes from the folder cache; pulling reloads it.
                if (!User.Rows.Contains(folder)) User.Pull();
                User.WaitFor(() => User.Rows.Contains(folder));
                User.TapRow(folder);
            }
        }

        /// <summary>
        /// Job 3: Internal Storage lists the downloads, a downloaded zip book opens in the reader with the network off, and an
        /// item is deleted after a Yes.
        /// </summary>
        [Fact]
        public void TheLocalTabOpensADownloadedZipBookOfflineAndDeletesAfterAsking()
        {
            using var server = Serve("Offline");
            OpenFolder("Offline", server.Port);
            User.Answer(S("yes"), S("yes"));
            User.PressInRow("Offline 1");
            User.PressInRow("Offline 2.zip");
            User.WaitFor(() => HasPages(Downloaded("Offline", "Offline 1")) && HasPages(Downloaded("Offline", "Offline 2.zip")));
            try
            {
                Connectivity.NetworkAccess = NetworkAccess.None;
                OpenLocal("Downloads", "Offline", "Offline 2.zip");
                User.WaitFor(() => User.Page is BookPage page && page.BindingContext is BookViewModel book && book.BookTitle == "Offline 2.zip"
                    && book.TotalPage == 3 && File.Exists(book.CenterPageBinding?.Path1));
            }
            finally
            {
                NetworkOn();
            }

            OpenLocal("Downloads", "Offline");
            User.WaitFor(() => Screen.Title(User.Page) == "Offline");
            User.Answer(S("no"));
            User.PressInRow("Offline 1");
            Assert.Equal(S("confirm_delete"), Dialogs.Last);
            Assert.Equal(new[] { "Offline 1", "Offline 2.zip" }, User.Rows);
            User.Answer(S("yes"));
            User.PressInRow("Offline 1");
            User.WaitFor(() => User.Rows.SequenceEqual(new[] { "Offline 2.zip" }));
            Assert.False(Directory.Exists(Downloaded("Offline", "Offline 1")));
        }

        /// <summary>Job 5: the SD Card row tells that no card is in; with a card in, it lists the card and opens its books.</summary>
        [Fact]
        public void TheSdCardRowOpensTheCardsBooksOrTellsThatNoneIsIn()
        {
            var card = Path.Combine(FileSystem.DataRoot, "sdcard");
            User.Tab(2);
            User.TapRow(S("external_storage"));
            Assert.Equal(S("external_storage_unmounted"), Dialogs.Last);
            Assert.IsType<LocalPage>(User.Page);

            RealServers.Book(Path.Combine(card, "Comics", "Card 1"));
            try
            {
                User.TapRow(S("external_storage"));
                User.WaitFor(() => User.Page is OfflineListPage && User.Rows.Contains("Comics"));
                User.TapRow("Comics");
                User.WaitFor(() => User.Rows.Contains("Card 1"));
                User.TapRow("Card 1");
                User.WaitFor(() => User.Page is BookPage page && page.BindingContext is BookViewModel book && book.BookTitle == "Card 1"
                    && book.TotalPage == 3 && File.Exists(book.CenterPageBinding?.Path1));
            }
            finally
            {
                Directory.Delete(card, true);
            }
        }
    }

    /// <summary>Archive rows ("name*", here from WebDAV) download as one file.</summary>
    [Collection("RealServers")]
    public class ArchiveDownloadTests
    {
        readonly RealServers servers;

        public ArchiveDownloadTests(RealServers servers)
        {
            this.servers = servers;
        }

        static string S(string key) => DownloadTests.S(key);

        void OpenWebDav(string folder, string row)
        {
            User.Tab(1);
            User.TapRow("Archives");
            User.WaitFor(() => User.Page is OnlineListPage && User.Rows.Contains(folder));
            User.TapRow(folder);
            // A listing seen before comes from the folder cache; pulling reloads it.
            User.WaitFor(() => Screen.Title(User.Page) == folder);
            User.Pull();
            User.WaitFor(() => User.Rows.Contains(row));
        }

        /// <summary>An archive row whose download fails (gone from the server) is not listed as finished.</summary>
        [Fact]
        public void AnArchiveThatFailsToDownloadIsNotListedAsFinished()
        {
            WebDavFtpTests.Forget("WebDavDataSource");
            ServerTests.AddServer("WebDAV", ("cell_server_name", "Archives"), ("cell_server_address", RealServers.WebDavAddress),
                ("cell_server_port", servers.WebDavPort.ToString()), ("cell_server_user", RealServers.User), ("cell_server_password", RealServers.Password));
            var gone = Path.Combine(servers.Comics, RealServers.SeriesFolder, "Gone.zip");
            File.Copy(Path.Combine(servers.Comics, RealServers.Archive), gone);
            OpenWebDav(RealServers.SeriesFolder, "Gone.zip*");
            File.Delete(gone);
            User.Answer(S("yes"));
            User.PressInRow("Gone.zip*");
            User.WaitFor(() => DownloadTests.Icon("Gone.zip*") == "download.png");

            User.Tab(3);
            Assert.DoesNotContain(User.Rows, row => row.Contains("Gone.zip"));
        }
    }
}
