using System.IO;
using System.Threading;
using System.Threading.Tasks;
using AirComixPCL;
using Xunit;

namespace AirComix.Tests
{
    /// <summary>
    /// The data sources against the real servers of RealServers: names with spaces, [ ], # and Korean/Japanese letters
    /// list and open, the archive shows as a `name*` row, and a wrong password fails (null listing, which the list
    /// page turns into its "fail_load_list" message).
    /// </summary>
    [Collection("RealServers")]
    public class RealServersTests
    {
        readonly RealServers servers;

        public RealServersTests(RealServers servers)
        {
            this.servers = servers;
        }

        [Fact]
        public Task WebDavListsAndOpensOddNamesAndRefusesAWrongPassword()
        {
            return ListOpenAndRefuse(servers.WebDav(), servers.WebDav("wrong"));
        }

        [Fact]
        public Task FtpListsAndOpensOddNamesAndRefusesAWrongPassword()
        {
            return ListOpenAndRefuse(servers.Ftp(), servers.Ftp("wrong"));
        }

        static async Task ListOpenAndRefuse(AirComixBookmark server, AirComixBookmark wrong)
        {
            var token = CancellationToken.None;
            var root = await AirComixController.GetFolder(server, token);
            Assert.Equal(new[] { RealServers.GroupFolder, RealServers.SeriesFolder }, root.Directories);
            Assert.Equal(new[] { "cover.png" }, root.Files);

            var group = server.Child(RealServers.GroupFolder);
            Assert.Equal(new[] { "#1 第1巻.zip*", "#2 第2巻" }, (await AirComixController.GetFolder(group, token)).Directories);
            var book = group.Child("#2 第2巻");
            Assert.Equal(RealServers.PageNames, (await AirComixController.GetFolder(book, token)).Files);

            var local = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Assert.True(await book.DataSource().GetFile(book, book.RemoteFileAtFile("002.png"), local, token));
            Assert.Equal(RealServers.Pages[1], File.ReadAllBytes(local));
            File.Delete(local);

            Assert.Null(await wrong.DataSource().GetFolder(wrong, token));
        }
    }
}
