// Stand-in for the AirComix server, which the app reaches by host:port or by PIN. It replaces
// that server for local runs and tests: a small HTTP/1.1 server on 127.0.0.1 serving one folder. Folders and zip/cbz
// archives are listed as directories (archives are browsed here, never with a trailing `*`), images as files;
// `welcome.102` tells the options, `NAME.thm` is the first image found under NAME, Basic auth (user AirComix) is
// asked only when a password is set, and `AddressByPinNumber.102?pin=` answers this server's `host:port`. The PIN
// host is fixed in the app, so the app reaches this lookup through http_proxy=http://127.0.0.1:PORT; other requests
// for other hosts get 502.
// Usage: dotnet run --project stubs/AirComixServer -- --root DIR [--port 31257] [--password PW] [--no-download] [--pin 0123456789]
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace AirComixServer
{
    public class Server : Stubs.LoopbackServer
    {
        static readonly string[] Images = { ".jpg", ".bmp", ".gif", ".png", ".jpeg", ".tiff", ".tif" };
        static readonly string[] Archives = { ".zip", ".cbz" };

        readonly string root, password, pin;
        readonly bool allowDownload;

        /// <summary>Port 0 picks a free port; Port tells the one in use after Start.</summary>
        public Server(string root, int port = 0, string password = null, bool allowDownload = true, string pin = null) : base(port)
        {
            this.root = Path.GetFullPath(root);
            this.password = String.IsNullOrEmpty(password) ? null : password;
            this.allowDownload = allowDownload;
            this.pin = pin;
        }

        public string Address => $"127.0.0.1:{Port}";

        /// <summary>One request per connection: GET only, the answer closes the connection.</summary>
        protected override async Task Handle(TcpClient client)
        {
            using (client)
            {
                try
                {
                    var stream = client.GetStream();
                    var reader = new StreamReader(stream, Encoding.ASCII);
                    var requestLine = await reader.ReadLineAsync();
                    if (requestLine == null) return;
                    string auth = null;
                    for (var line = await reader.ReadLineAsync(); !String.IsNullOrEmpty(line); line = await reader.ReadLineAsync())
                    {
                        if (line.StartsWith("Authorization:", StringComparison.OrdinalIgnoreCase))
                            auth = line.Substring(14).Trim();
                    }
                    var (status, type, body) = Answer(requestLine.Split(' ')[1], auth);
                    var head = $"HTTP/1.1 {status}\r\nContent-Type: {type}\r\nContent-Length: {body.Length}\r\nConnection: close\r\n"
                        + (status.StartsWith("401") ? "WWW-Authenticate: Basic realm=\"AirComix\"\r\n" : "") + "\r\n";
                    await stream.WriteAsync(Encoding.ASCII.GetBytes(head));
                    await stream.WriteAsync(body);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e.Message);
                }
            }
        }

        (string, string, byte[]) Answer(string target, string auth)
        {
            // A proxied request (the PIN lookup through http_proxy) names the whole URL. Of another host's requests
            // only the PIN lookup is this server's to answer; as a proxy it reaches no other host.
            if (target.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
            {
                var slash = target.IndexOf('/', 7);
                var host = slash < 0 ? target.Substring(7) : target.Substring(7, slash - 7);
                target = slash < 0 ? "/" : target.Substring(slash);
                if (host != Address && !target.StartsWith("/AddressByPinNumber.102"))
                    return ("502 Bad Gateway", "text/plain", Array.Empty<byte>());
            }
            var q = target.IndexOf('?');
            var query = q < 0 ? "" : target.Substring(q + 1);
            var path = Uri.UnescapeDataString(q < 0 ? target : target.Substring(0, q)).TrimStart('/');

            if (path == "AddressByPinNumber.102")
            {
                var asked = query.Split('&').FirstOrDefault(p => p.StartsWith("pin="))?.Substring(4);
                return pin != null && asked == pin ? Text(Address) : NotFound();
            }
            if (password != null && auth != Basic("AirComix:" + password))
                return ("401 Unauthorized", "text/plain", Array.Empty<byte>());
            if (path == "welcome.102")
                return Text($"AirComix stand-in\nsupportJson\nallowDownload={allowDownload}\n");
            if (path.EndsWith(".thm"))
            {
                var cover = FirstImage(path.Substring(0, path.Length - 4));
                return cover == null ? NotFound() : ("200 OK", "application/octet-stream", cover);
            }
            var listing = List(path);
            if (listing != null)
            {
                var (dirs, files) = listing.Value;
                if (query.Split('&').Contains("json=true"))
                    return ("200 OK", "application/json", JsonSerializer.SerializeToUtf8Bytes(new { Directories = dirs, Files = files }));
                return Text(String.Concat(dirs.Concat(files).Select(n => n + "\n")));
            }
            var bytes = Read(path);
            return bytes == null ? NotFound() : ("200 OK", "application/octet-stream", bytes);
        }

        static string Basic(string credentials) => "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(credentials));

        static (string, string, byte[]) Text(string text) => ("200 OK", "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(text));

        static (string, string, byte[]) NotFound() => ("404 Not Found", "text/plain", Array.Empty<byte>());

        static bool Is(string name, string[] extensions) => extensions.Contains(Path.GetExtension(name).ToLowerInvariant());

        /// <summary>
        /// Walks the path on disk; stops at the first file. inner is null for a folder on disk, else the rest of the
        /// path below that file ("" for the file itself).
        /// </summary>
        bool Resolve(string path, out string file, out string inner)
        {
            file = root;
            inner = null;
            var parts = path.Split('/', StringSplitOptions.RemoveEmptyEntries);
            if (parts.Contains("..")) return false;
            for (var i = 0; i < parts.Length; i++)
            {
                var next = Path.Combine(file, parts[i]);
                if (Directory.Exists(next))
                {
                    file = next;
                }
                else if (File.Exists(next))
                {
                    file = next;
                    inner = String.Join("/", parts.Skip(i + 1));
                    return true;
                }
                else return false;
            }
            return true;
        }

        (List<string>, List<string>)? List(string path)
        {
            if (!Resolve(path, out var file, out var inner)) return null;
            if (inner == null)
            {
                var dirs = Directory.GetDirectories(file).Select(Path.GetFileName)
                    .Concat(Directory.GetFiles(file).Where(f => Is(f, Archives)).Select(Path.GetFileName));
                var files = Directory.GetFiles(file).Where(f => Is(f, Images)).Select(Path.GetFileName);
                return (Sorted(dirs), Sorted(files));
            }
            if (!Is(file, Archives)) return null;
            using (var zip = ZipFile.OpenRead(file))
            {
                var prefix = inner == "" ? "" : inner + "/";
                var names = zip.Entries.Select(e => e.FullName.Replace('\\', '/')).Where(n => n.StartsWith(prefix))
                    .Select(n => n.Substring(prefix.Length)).Where(n => n != "").ToList();
                if (inner != "" && names.Count == 0) return null;
                var dirs = names.Where(n => n.Contains('/')).Select(n => n.Substring(0, n.IndexOf('/')));
                var files = names.Where(n => !n.Contains('/') && Is(n, Images));
                return (Sorted(dirs), Sorted(files));
            }
        }

        static List<string> Sorted(IEnumerable<string> names) => names.Distinct().OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToList();

        byte[] Read(string path)
        {
            if (!Resolve(path, out var file, out var inner) || inner == null) return null;
            if (inner == "") return File.ReadAllBytes(file);
            if (!Is(file, Archives)) return null;
            using (var zip = ZipFile.OpenRead(file))
            {
                var entry = zip.Entries.FirstOrDefault(e => e.FullName.Replace('\\', '/') == inner);
                if (entry == null) return null;
                using (var stream = entry.Open())
                using (var copy = new MemoryStream())
                {
                    stream.CopyTo(copy);
                    return copy.ToArray();
                }
            }
        }

        /// <summary>The cover of a folder or archive: its first image, else the first one found in its sub-folders.</summary>
        byte[] FirstImage(string path)
        {
            var listing = List(path);
            if (listing == null) return Read(path);
            var (dirs, files) = listing.Value;
            if (files.Count > 0) return Read(path + "/" + files[0]);
            return dirs.Select(d => FirstImage(path + "/" + d)).FirstOrDefault(b => b != null);
        }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            string root = null, password = null, pin = null;
            int port = 31257;
            var allowDownload = true;
            for (var i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--root": root = args[++i]; break;
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--password": password = args[++i]; break;
                    case "--pin": pin = args[++i]; break;
                    case "--no-download": allowDownload = false; break;
                    default: throw new ArgumentException("unknown argument " + args[i]);
                }
            }
            if (root == null || !Directory.Exists(root))
            {
                Console.Error.WriteLine("usage: AirComixServer --root DIR [--port 31257] [--password PW] [--no-download] [--pin PIN]");
                Environment.Exit(2);
            }
            var server = new Server(root, port, password, allowDownload, pin);
            server.Start();
            Console.WriteLine($"listening on {server.Address}");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
