using System;
using System.IO;
using System.Linq;
using AirComixForms;
using AirComixPCL;
using Melvibex.PCLController;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace AirComix.Tests
{
    /// <summary>The Server tab with the AirComix server stand-in: adding, managing and browsing servers.</summary>
    public class ServerTests
    {
        /// <summary>
        /// Fields and dialog buttons are found by their localized text, so lookups go through
        /// resource keys.
        /// </summary>
        static string S(string key) => PCLLocal.GetString(key);

        /// <summary>Server tab: + → the server type → its form → done.</summary>
        public static void AddServer(string type, params (string field, string text)[] form)
        {
            User.Tab(1);
            User.Press("AddButtonClicked");
            User.TapRow(type);
            // Each pair is typed into the entry whose placeholder is the localized label; with no
            // pairs, the form stays blank.
            foreach (var (field, text) in form)
            {
                User.Type(S(field), text);
            }
            User.Press("DoneButtonClicked");
        }

        public static void AddUrlServer(string name, int port, string password = null) => AddServer("URL",
            ("cell_server_name", name), ("cell_server_address", "127.0.0.1"), ("cell_server_port", port.ToString()), ("cell_server_password", password));

        /// <summary>Opens a server from the Server tab and waits for its root listing.</summary>
        public static void OpenServer(string name)
        {
            User.Tab(1);
            User.TapRow(name);
            // Checking the page type alone could read rows before the listing has arrived, so it
            // also waits for more than one row.
            User.WaitFor(() => User.Page is OnlineListPage && User.Rows.Length > 1);
        }

        /// <summary>
        /// Walks the saved list by index and takes the first bookmark with this name, so a
        /// duplicate name returns the earlier entry; First throws if none matches.
        /// </summary>
        public static AirComixBookmark Saved(string name) => Enumerable.Range(0, ServerList.Count).Select(ServerList.ItemAtIndex).First(b => b.ServerName == name);

        /// <summary>Another AirComix server stand-in on a port of its own, serving the same comics.</summary>
        public static AirComixServer.Server NewServer(string password = null)
        {
            // Port 0 lets the system choose a free port, which callers read back from Port; they
            // dispose the server with using.
            var server = new AirComixServer.Server(Setup.Comics, 0, password);
            server.Start();
            return server;
        }

        [Fact]
        public void AddsServersByAddressAndByPinAndRefusesAnEmptyForm()
        {
            // With no fields typed, the add is refused with the missing-input alert and the add
            // page stays.
            AddServer("URL");
            Assert.Equal(S("alert_server_missing_input"), Dialogs.Last);
            Assert.IsType<ServerAddPage>(User.Page);

            AddUrlServer("By address", Setup.AirComix.Port);
            Assert.IsType<ServerPage>(User.Page);
            Assert.Contains("By address", User.Rows);

            AddServer("PIN", ("cell_server_name", "By PIN"), ("cell_server_pin", Setup.Pin));
            Assert.Contains("By PIN", User.Rows);
            OpenServer("By PIN");
            Assert.Equal(new[] { RealServers.GroupFolder, RealServers.SeriesFolder }, User.Rows);
        }

        [Fact]
        public void TheMoreMenuMovesEditsAndDeletesServers()
        {
            using var first = NewServer();
            using var second = NewServer();
            AddUrlServer("First", first.Port);
            AddUrlServer("Second", second.Port);
            var rows = User.Rows.ToList();
            // A new server is listed above those added before it, so Second sits just before
            // First.
            Assert.Equal(rows.IndexOf("Second") + 1, rows.IndexOf("First"));

            // The menu choice is queued first, so the dialog opened by the row's button takes it.
            User.Answer(S("move_up"));
            User.PressInRow("First");
            rows = User.Rows.ToList();
            Assert.Equal(rows.IndexOf("First") + 1, rows.IndexOf("Second"));

            User.Answer(S("edit"));
            User.PressInRow("Second");
            Assert.IsType<ServerAddPage>(User.Page);
            User.Type(S("cell_server_name"), "Renamed");
            User.Press("DoneButtonClicked");
            Assert.Contains("Renamed", User.Rows);
            Assert.DoesNotContain("Second", User.Rows);

            // Two answers in order: the menu choice, then the confirmation.
            User.Answer(S("delete"), S("yes"));
            User.PressInRow("Renamed");
            Assert.DoesNotContain("Renamed", User.Rows);
            Assert.Contains("First", User.Rows);
        }

        [Fact]
        public void BrowsesFoldersSearchesRefreshesAndMakesCovers()
        {
            using var server = NewServer();
            AddUrlServer("Browse", server.Port);
            OpenServer("Browse");
            User.TapRow(RealServers.SeriesFolder);
            User.WaitFor(() => Screen.Title(User.Page) == RealServers.SeriesFolder);
            Assert.Equal(new[] { "vol 1", "vol 2" }, User.Rows);
            // Covers are made after the listing shows, so the test waits for the thumbnail file.
            User.WaitFor(() => File.Exists(Saved("Browse").Child(RealServers.SeriesFolder).Child("vol 2").ThumbnailPath()));

            // The search prompt takes "vol 2" as typed text; pressing search again brings back the
            // full list.
            User.Answer("vol 2");
            User.Press("SearchButtonClicked");
            Assert.Equal(new[] { "vol 2" }, User.Rows);
            User.Press("SearchButtonClicked");
            Assert.Equal(new[] { "vol 1", "vol 2" }, User.Rows);

            RealServers.Book(Path.Combine(Setup.Comics, RealServers.SeriesFolder, "vol 3"));
            User.Pull();
            User.WaitFor(() => User.Rows.Contains("vol 3"));
        }

        [Fact]
        public void AWrongPasswordShowsTheFailureMessage()
        {
            using (var locked = NewServer("right"))
            {
                // The server wants "right" but the bookmark stores "wrong".
                AddUrlServer("Locked", locked.Port, "wrong");
                User.Tab(1);
                // The OK answer closes the failure alert; once the queue is empty, that dialog has
                // been shown.
                User.Answer(S("ok"));
                User.TapRow("Locked");
                User.WaitFor(() => Dialogs.Answers.IsEmpty);
                Assert.Equal(S("fail_load_list"), Dialogs.Last);
                Assert.IsType<ServerPage>(User.Page);
            }
        }
    }
}
