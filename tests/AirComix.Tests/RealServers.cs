/*
 * Starts a local WebDAV server (lighttpd) and FTP server (pyftpdlib) over one newly built comics
 * tree, for tests that need real network data sources. The constructor checks that the binaries
 * exist, builds the tree in a unique temp folder, writes lighttpd's config and users file, then
 * picks a port for each server and starts it, going on only once it accepts TCP connections. A
 * failure at any step disposes whatever was started and rethrows. MakeTree and Book are static, so
 * other tests can build the same tree without the servers.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace AirComix.Tests
{
    /// <summary>
    /// Real servers from Debian on 127.0.0.1, both serving one temp comics tree: lighttpd with mod_webdav
    /// (packages lighttpd, lighttpd-mod-webdav) under the base path /dav/, and pyftpdlib
    /// (package python3-pyftpdlib, run by /usr/bin/python3) with the tree as its root. Both ask for User/Password.
    /// Started once per test collection "RealServers", stopped on Dispose.
    /// </summary>
    public sealed class RealServers : IDisposable
    {
        public const string User = "alice";
        public const string Password = "secret";
        /// <summary>
        /// Holds no port: the WebDAV port is chosen at run time and exposed as WebDavPort.
        /// </summary>
        public const string WebDavAddress = "http://127.0.0.1/dav";
        public const string FtpAddress = "127.0.0.1";

        /// <summary>Paths relative to Comics, as the data sources use them ("/"-joined, root = "").</summary>
        public const string SeriesFolder = "Series A";
        public const string VolumeFolder = "Series A/vol 1";
        public const string GroupFolder = "[Group] 한국 만화";
        public const string Archive = GroupFolder + "/#1 第1巻.zip";
        public const string FolderBook = GroupFolder + "/#2 第2巻";

        /// <summary>Page images of every book, in archive and sorted order: 16x16 red, green and blue PNGs.</summary>
        public static readonly string[] PageNames = { "001.png", "002.png", "003.png" };
        /// <summary>
        /// Kept parallel to PageNames: MakeTree and Book write Pages[i] under the name
        /// PageNames[i].
        /// </summary>
        public static readonly byte[][] Pages =
        {
            Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAIAAACQkWg2AAAAFklEQVR42mO4o6FBEmIY1TCqYfhqAAAyBCwQhCQ/2gAAAABJRU5ErkJggg=="),
            Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAIAAACQkWg2AAAAFklEQVR42mPQWGBDEmIY1TCqYfhqAAAmYgQQVW0gCAAAAABJRU5ErkJggg=="),
            Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAIAAACQkWg2AAAAFklEQVR42mPQcDtBEmIY1TCqYfhqAAAu1jYQjdTRlgAAAABJRU5ErkJggg=="),
        };

        /// <summary>Temp folder holding the tree (Comics), lighttpd.conf and lighttpd.users.</summary>
        public string Root { get; }
        public string Comics { get; }
        public int WebDavPort { get; }
        public int FtpPort { get; }

        /// <summary>
        /// Stays null until its server starts; Stop returns early on null, so Dispose also works
        /// after a constructor that failed part-way.
        /// </summary>
        Process dav;
        Process ftp;

        public RealServers()
        {
            // These checks run before the temp folder is made, so a missing package leaves nothing
            // behind.
            Require("/usr/sbin/lighttpd", "lighttpd");
            Require("/usr/lib/lighttpd/mod_webdav.so", "lighttpd-mod-webdav");
            Require("/usr/lib/python3/dist-packages/pyftpdlib/__main__.py", "python3-pyftpdlib");

            // The Guid keeps concurrent runs from sharing a folder.
            Root = Path.Combine(Path.GetTempPath(), "aircomix-servers-" + Guid.NewGuid().ToString("N"));
            Comics = Path.Combine(Root, "comics");
            try
            {
                MakeTree(Comics);

                WebDavPort = FreePort();
                // The plain auth backend reads one "user:password" line per user from this file.
                File.WriteAllText(Path.Combine(Root, "lighttpd.users"), User + ":" + Password + "\n");
                // var.base comes from the DAV_BASE variable that Start sets to Root; the alias
                // maps /dav/ onto the comics folder, where basic auth is required and WebDAV is
                // read-only. The "" mimetype key is the fallback for other extensions, and the
                // final empty string ends the file with a newline.
                File.WriteAllText(Path.Combine(Root, "lighttpd.conf"), string.Join("\n",
                    "var.base = env.DAV_BASE",
                    "server.document-root = var.base + \"/comics\"",
                    "server.bind = \"127.0.0.1\"",
                    "server.port = " + WebDavPort,
                    "server.modules += (\"mod_alias\", \"mod_webdav\", \"mod_auth\", \"mod_authn_file\")",
                    "alias.url = (\"/dav/\" => var.base + \"/comics/\")",
                    "webdav.activate = \"enable\"",
                    "webdav.is-readonly = \"enable\"",
                    "auth.backend = \"plain\"",
                    "auth.backend.plain.userfile = var.base + \"/lighttpd.users\"",
                    "auth.require = (\"/dav/\" => (\"method\" => \"basic\", \"realm\" => \"dav\", \"require\" => \"valid-user\"))",
                    "mimetype.assign = (\".jpg\" => \"image/jpeg\", \".png\" => \"image/png\", \".zip\" => \"application/zip\", \".cbz\" => \"application/zip\", \"\" => \"application/octet-stream\")",
                    ""));
                // -D keeps lighttpd in the foreground, so this Process is the server itself and
                // Stop can kill it.
                dav = Start("/usr/sbin/lighttpd", WebDavPort, "-D", "-f", Path.Combine(Root, "lighttpd.conf"));

                FtpPort = FreePort();
                ftp = Start("/usr/bin/python3", FtpPort, "-m", "pyftpdlib", "-i", "127.0.0.1", "-p", FtpPort.ToString(),
                    "-d", Comics, "-u", User, "-P", Password);
            }
            catch
            {
                // Stops any server already running and removes the folder before rethrowing the
                // original exception.
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// The comics tree every server of the tests serves: cover.png, two folder volumes of Series A, and the
        /// group folder with an archive and a folder book.
        /// </summary>
        public static void MakeTree(string Comics)
        {
            Write(Path.Combine(Comics, "cover.png"), Pages[0]);
            Book(Path.Combine(Comics, VolumeFolder));
            Book(Path.Combine(Comics, SeriesFolder, "vol 2"));
            Book(Path.Combine(Comics, FolderBook));
            // The archive's entries are stored uncompressed, in PageNames order.
            using (var zip = ZipFile.Open(Path.Combine(Comics, Archive), ZipArchiveMode.Create))
            {
                for (var i = 0; i < Pages.Length; i++)
                {
                    using (var entry = zip.CreateEntry(PageNames[i], CompressionLevel.NoCompression).Open())
                    {
                        entry.Write(Pages[i], 0, Pages[i].Length);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the three page files into folder, creating it and any missing parents.
        /// </summary>
        public static void Book(string folder)
        {
            for (var i = 0; i < Pages.Length; i++)
            {
                Write(Path.Combine(folder, PageNames[i]), Pages[i]);
            }
        }

        static void Write(string path, byte[] bytes)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, bytes);
        }

        static void Require(string path, string package)
        {
            if (!File.Exists(path))
            {
                throw new InvalidOperationException($"{path} is missing: install the Debian package {package} (apt-get install -y lighttpd lighttpd-mod-webdav python3-pyftpdlib).");
            }
        }

        /// <summary>
        /// Binding to port 0 lets the OS choose a free port; the listener is stopped at once so the
        /// server can bind that port.
        /// </summary>
        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Starts a server and waits up to 15 s until it accepts connections on port.</summary>
        Process Start(string file, int port, params string[] args)
        {
            // Output and error are redirected so the failure message can include what the server
            // printed; redirection needs UseShellExecute off.
            var info = new ProcessStartInfo(file) { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true };
            foreach (var arg in args)
            {
                // ArgumentList passes each argument as it is, so temp paths with spaces need no
                // quoting.
                info.ArgumentList.Add(arg);
            }
            info.Environment["DAV_BASE"] = Root;
            var process = Process.Start(info);
            var log = new System.Text.StringBuilder();
            // The handlers run on other threads, hence the lock; e.Data is null at end of stream,
            // which appends an empty line.
            process.ErrorDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
            process.OutputDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
            process.BeginErrorReadLine();
            process.BeginOutputReadLine();
            // Tries a connection every 100 ms until it succeeds, the process exits or 15 s pass.
            for (var deadline = DateTime.Now.AddSeconds(15); DateTime.Now < deadline && !process.HasExited; Thread.Sleep(100))
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                    {
                        return process;
                    }
                }
                catch (SocketException)
                {
                }
            }
            // Reached on timeout or early exit: the server is killed and the error carries its
            // captured output.
            Stop(process);
            lock (log) throw new InvalidOperationException($"{file} {string.Join(" ", args)} did not accept connections on port {port}:\n{log}");
        }

        static void Stop(Process process)
        {
            if (process == null) return;
            try
            {
                // Kill(true) ends the process and its children; the wait is capped at 5 s.
                process.Kill(true);
                process.WaitForExit(5000);
            }
            catch (InvalidOperationException)
            {
                // already exited
            }
            process.Dispose();
        }

        public void Dispose()
        {
            Stop(dav);
            Stop(ftp);
            // Removes the tree, config and users file recursively.
            if (Directory.Exists(Root)) Directory.Delete(Root, true);
        }
    }

    /// <summary>
    /// xUnit creates one RealServers for every test class in the "RealServers" collection and
    /// disposes it after the last of them.
    /// </summary>
    [CollectionDefinition("RealServers")]
    public class RealServersCollection : ICollectionFixture<RealServers>
    {
    }
}
