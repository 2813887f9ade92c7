using System.IO;
using System.Linq;
using AirComixForms;
using AirComixPCL;
using Melvibex.PCLController;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace AirComix.Tests
{
    /// <summary>
    /// WebDAV and FTP servers on Debian's lighttpd and pyftpdlib (RealServers), used through the app: added through their
    /// forms, browsed through names with spaces, [ ], # and Korean/Japanese letters, books opened and downloaded.
    /// </summary>
    [Collection("RealServers")]
    public class WebDavFtpTests
    {
        const string Archive = "#1 第1巻.zip*", FolderBook = "#2 第2巻";
        readonly RealServers servers;

        public WebDavFtpTests(RealServers servers)
        {
            this.servers = servers;
        }

        static string S(string key) => PCLLocal.GetString(key);

        /// <summary>The start state of an add: no server of this data source in the list yet.</summary>
        public static void Forget(string source)
        {
            for (var i = ServerList.Count - 1; i >= 0; i--)
            {
                if (ServerList.ItemAtIndex(i).TypeName.Contains(source)) ServerList.RemoveAt(i);
            }
        }

        /// <summary>Server tab: + → WebDAV or FTP → its form filled in, not yet done.</summary>
        void Form(string type, string name, string password = RealServers.Password)
        {
            Forget(type == "FTP" ? "FtpDataSource" : "WebDavDataSource");
            var (address, port) = type == "FTP" ? (RealServers.FtpAddress, servers.FtpPort) : (RealServers.WebDavAddress, servers.WebDavPort);
            User.Tab(1);
            User.Press("AddButtonClicked");
            User.TapRow(type);
            foreach (var (field, text) in new[] { ("cell_server_name", name), ("cell_server_address", address),
                ("cell_server_port", port.ToString()), ("cell_server_user", RealServers.User), ("cell_server_password", password) })
            {
                User.Type(S(field), text);
            }
        }

        void Add(string type, string name, string password = RealServers.Password)
        {
            Form(type, name, password);
            User.Press("DoneButtonClicked");
        }

        static Switch SwitchRow(string label) => Screen.Elements(User.Page).OfType<StackLayout>()
            .First(row => row.Children.OfType<Label>().Any(l => l.Text == label)).Children.OfType<Switch>().Single();

        /// <summary>From a server's root list, opens the group folder.</summary>
        public static void OpenGroup()
        {
            Assert.Equal(new[] { RealServers.GroupFolder, RealServers.SeriesFolder }, User.Rows);
            User.TapRow(RealServers.GroupFolder);
            User.WaitFor(() => Screen.Title(User.Page) == RealServers.GroupFolder);
            Assert.Equal(new[] { Archive, FolderBook }, User.Rows);
        }

        /// <summary>Opens a book of the group folder: the reader shows its first page. An archive asks first whether to stream it.</summary>
        public static void Read(AirComixBookmark server, string book)
        {
            if (book.EndsWith("*") && AirComixOption.ZipStreamingConfirm)
            {
                // Asked Yes/No the first time, later only told.
                User.Answer(AirComixOption.ZipStreamingConfirm2 ? S("yes") : S("ok"));
            }
            User.TapRow(book);
            var page = server.Child(RealServers.GroupFolder).Child(book).ImagePathAtIndex(0);
            User.WaitFor(() => User.Page is BookPage && File.Exists(page));
            Assert.Equal(RealServers.Pages[0], File.ReadAllBytes(page));
        }

        [Fact]
        public void AWebDavServerIsAddedAndItsArchiveAndFolderBookOpen()
        {
            Add("WebDAV", "lighttpd");
            Assert.IsType<ServerPage>(User.Page);
            ServerTests.OpenServer("lighttpd");
            OpenGroup();
            Read(ServerTests.Saved("lighttpd"), Archive);
            ServerTests.OpenServer("lighttpd");
            OpenGroup();
            Read(ServerTests.Saved("lighttpd"), FolderBook);
        }

        /// <summary>
        /// WebDAV lists a folder itself among its children; a child of the same name, made on the server and pulled in
        /// with a refresh, is listed all the same.
        /// </summary>
        [Fact]
        public void AWebDavFolderInsideOneOfTheSameNameIsListed()
        {
            var inner = Path.Combine(servers.Comics, RealServers.SeriesFolder, RealServers.SeriesFolder);
            RealServers.Book(inner);
            try
            {
                Add("WebDAV", "nested");
                ServerTests.OpenServer("nested");
                User.TapRow(RealServers.SeriesFolder);
                User.WaitFor(() => Screen.Title(User.Page) == RealServers.SeriesFolder);
                User.Pull();
                Assert.Equal(new[] { RealServers.SeriesFolder, "vol 1", "vol 2" }, User.Rows.OrderBy(row => row));
            }
            finally
            {
                Directory.Delete(inner, true);
            }
        }

        [Fact]
        public void AnFtpServerIsAddedWithItsUtf8SwitchAndItsArchiveOpens()
        {
            Form("FTP", "pyftpdlib");
            Assert.False(SwitchRow("TLS/SSL").IsToggled);
            SwitchRow(S("cell_server_utf")).IsToggled = true;
            User.Press("DoneButtonClicked");
            Assert.Equal(("utf8", ""), (ServerTests.Saved("pyftpdlib").Encoding, ServerTests.Saved("pyftpdlib").Option));
            ServerTests.OpenServer("pyftpdlib");
            OpenGroup();
            Read(ServerTests.Saved("pyftpdlib"), Archive);
        }

        [Fact]
        public void AnArchiveDownloadsFromEachResumingWhereAnEarlierDownloadStopped()
        {
            User.Start();
            var local = Path.Combine(AirComixPath.DownloadFolder, RealServers.Archive);
            var whole = File.ReadAllBytes(Path.Combine(servers.Comics, RealServers.Archive));
            // The first half came before the download stopped; the rest comes by Range or REST. The part kept carries a
            // mark (in the first entry's local time stamp, which readers take from the central directory instead).
            var part = whole[..(whole.Length / 2)];
            part[10] ^= 0xFF;
            var resumed = part.Concat(whole[part.Length..]).ToArray();
            foreach (var type in new[] { "WebDAV", "FTP" })
            {
                Add(type, type + " downloads");
                if (File.Exists(local)) File.Delete(local);
                var key = ServerTests.Saved(type + " downloads").Child(RealServers.GroupFolder).Child(Archive).KeyPath();
                File.WriteAllBytes(Path.Combine(Path.GetTempPath(), key), part);
                ServerTests.OpenServer(type + " downloads");
                OpenGroup();
                if (AirComixOption.DownloadConfirm) User.Answer(S("yes"));
                User.PressInRow(Archive);
                User.WaitFor(() => File.Exists(local));
                Assert.Equal(resumed, File.ReadAllBytes(local));
            }
        }

        [Fact]
        public void AWrongPasswordShowsTheFailureMessageOnEach()
        {
            foreach (var type in new[] { "WebDAV", "FTP" })
            {
                Add(type, type + " locked", "wrong");
                User.Answer(S("ok"));
                User.TapRow(type + " locked");
                User.WaitFor(() => Dialogs.Answers.IsEmpty);
                Assert.Equal(S("fail_load_list"), Dialogs.Last);
                Assert.IsType<ServerPage>(User.Page);
            }
        }
    }
}
