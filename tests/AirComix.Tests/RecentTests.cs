using System;
using System.Collections;
using System.IO;
using System.Linq;
using AirComixForms;
using Melvibex.PCLController;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace AirComix.Tests
{
    /// <summary>The Recent tab, and the ads' schedule that book openings run through.</summary>
    public class RecentTests
    {
        static string S(string key) => PCLLocal.GetString(key);

        /// <summary>Opens a server's Series A folder.</summary>
        public static void OpenSeries(string server)
        {
            ServerTests.OpenServer(server);
            User.TapRow(RealServers.SeriesFolder);
            User.WaitFor(() => Screen.Title(User.Page) == RealServers.SeriesFolder);
        }

        /// <summary>Opens a book from the list shown and waits for the reader.</summary>
        public static void Read(string book)
        {
            User.TapRow(book);
            User.WaitFor(() => User.Page is BookPage);
        }

        /// <summary>Drags the reader's page slider to a page.</summary>
        public static void TurnTo(int page)
        {
            var slider = Screen.Elements(User.Page).OfType<Slider>().First(s => s.StyleId == "pageSlider");
            slider.Value = page;
            ((ISliderController)slider).SendDragCompleted();
            User.Settle();
        }

        /// <summary>The books that the Recent tab lists.</summary>
        public static Book[] Books() => ((IEnumerable)Screen.Elements(User.Page).OfType<CollectionView>().First().ItemsSource).Cast<Book>().ToArray();

        static void DeleteAll(string answer)
        {
            User.Tab(0);
            User.Answer(S(answer));
            User.Press("DeleteAllButtonClicked");
        }

        /// <summary>
        /// A book read and closed (close button, back key) is listed in Recent; tapping it goes to its folder on the Server tab and opens it at
        /// the page it was closed at. The row's button deletes one entry, the title bar's button all, once confirmed.
        /// </summary>
        [Fact]
        public void ABookClosedIsListedReopensAtItsPageAndIsDeleted()
        {
            DeleteAll("yes");
            Assert.Equal(new[] { S("empty_tab_recent") }, User.Rows);
            using var server = ServerTests.NewServer();
            ServerTests.AddUrlServer("Recent", server.Port);
            OpenSeries("Recent");
            Read("vol 2");
            TurnTo(2);
            User.Press("CloseButtonClicked");

            User.Tab(0);
            Assert.Equal(new[] { RealServers.SeriesFolder + " | vol 2" }, User.Rows);
            Assert.True(File.Exists(Books().Single().Cover));
            // The app started again, in a process of its own, on the same data finds the cover too.
            Assert.Equal(new[] { "[cover] True" }, LeavingTests.Run($"\"{Environment.GetEnvironmentVariable("AIRCOMIX_DATA")}\"").Lines.Where(l => l.StartsWith("[cover]")));
            Read("vol 2");
            Assert.Contains("2 / 3", Screen.Text(User.Page));
            LeavingTests.Back();
            Assert.Equal(RealServers.SeriesFolder, Screen.Title(User.Page));
            Read("vol 1");
            LeavingTests.Back();

            User.Tab(0);
            User.PressInRow("vol 2");
            Assert.Equal(new[] { RealServers.SeriesFolder + " | vol 1" }, User.Rows);
            DeleteAll("no");
            Assert.Equal(new[] { RealServers.SeriesFolder + " | vol 1" }, User.Rows);
            DeleteAll("yes");
            Assert.Equal(new[] { S("empty_tab_recent") }, User.Rows);
        }

        /// <summary>A book read on the device goes back through the Local tab.</summary>
        [Fact]
        public void ALocalBookReopensThroughTheLocalTab()
        {
            User.Start();
            var folder = Path.Combine(AirComixPCL.AirComixPath.LocalRootFolder, "Recent local");
            RealServers.Book(Path.Combine(folder, "vol 1"));
            try
            {
                User.Tab(2);
                User.TapRow(S("internal_storage"));
                User.WaitFor(() => User.Rows.Contains("Recent local"));
                User.TapRow("Recent local");
                User.WaitFor(() => Screen.Title(User.Page) == "Recent local");
                Read("vol 1");
                LeavingTests.Back();

                User.Tab(0);
                Read("Recent local | vol 1");
                LeavingTests.Back();
                Assert.Equal(new[] { "Recent local", "vol 1" }, new[] { Screen.Title(User.Page), User.Rows.Single() });
                Assert.Same(User.Shell.CurrentItem.Items[2], User.Shell.CurrentItem.CurrentItem);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// The first three book openings are free of ads; after them each opening checks whether 120 minutes have
        /// passed since the last ad. The ad service never has an ad ready here, and the book opens all the same.
        /// The schedule's state is stored, so this reads it before and after each opening. With no ad, the in-house
        /// banner shows; tapped on a phone with no store app, it leaves the app as it is.
        /// </summary>
        [Fact]
        public void AdsLeaveThreeOpeningsFreeAndNeverHoldUpABook()
        {
            using var server = ServerTests.NewServer();
            ServerTests.AddUrlServer("Ads", server.Port);
            OpenSeries("Ads");
            for (var i = 0; i < 4; i++)
            {
                var before = PCLSaver.LoadObject("AdCounter", 0);
                Read("vol 1");
                Assert.Contains("1 / 3", Screen.Text(User.Page));
                Assert.Equal(Math.Min(before + 1, 3), PCLSaver.LoadObject("AdCounter", 0));
                LeavingTests.Back();
            }
            var clockStarted = PCLSaver.LoadObject<DateTime>("LastAdTime2");
            Assert.InRange(clockStarted, DateTime.Now.AddMinutes(-120), DateTime.Now);

            var page = User.Page;
            var bottomBar = Android.App.AndroidHost.Activities.Last().Window.DecorView.Descendants().OfType<AirComixForms.Droid.BottomBar>().Single();
            Assert.True(bottomBar.Descendants().OfType<Android.Widget.ImageView>().Single().PerformClick());
            Assert.Same(page, User.Page);
        }
    }
}
