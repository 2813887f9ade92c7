/*
 * Downloads files and lists folders on an FTP server described by a bookmark, using FluentFTP.
 * Every public operation builds its own client with CreateNewClient, connects and settles the text
 * encoding in DetectEncoding, does one transfer or listing, and disposes the client in a finally
 * block, so no connection is shared between calls. Failures are logged and reported as false or
 * null rather than rethrown, including exceptions thrown while building the client. Downloaded
 * bytes go to the base class's DownloadStream or ResumeStream.
 */
using Melvibex.PCLController;
using FluentFTP;
using System;
using System.IO;
using System.Security.Authentication;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace AirComixPCL
{
    public class FtpDataSource : AirComixDataSource
    {
        /// <summary>
        /// Characters that make GetFolder list the working directory instead of passing the folder
        /// path to the listing call.
        /// </summary>
        readonly string[] escape = new string[] { "[", "]" };

        FtpClient CreateNewClient(AirComixBookmark bookmark)
        {
            var client = new FtpClient(bookmark.Address, bookmark.UserName, bookmark.Password);
            // All four timeouts are in milliseconds, so each is 60000 ms, or one minute.
            client.ConnectTimeout = 60 * 1000;
            client.ReadTimeout = 60 * 1000;
            client.DataConnectionReadTimeout = 60 * 1000;
            client.DataConnectionConnectTimeout = 60 * 1000;
            // Port 21 is left to the client default. Any other text is parsed, and a non-numeric
            // value throws FormatException, which each caller's catch turns into a failed result.
            if (bookmark.PortNumber != "21")
            {
                client.Port = int.Parse(bookmark.PortNumber);
            }
            // Only the value utf8 sets an encoding here. Otherwise the client keeps its default,
            // which DetectEncoding may replace after connecting.
            if (bookmark.Encoding == "utf8")
            {
                client.Encoding = Encoding.UTF8;
            }
            if (bookmark.Option == "ssl")
            {
                client.EncryptionMode = FtpEncryptionMode.Explicit;
                client.SslProtocols = SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12;
                client.ValidateAnyCertificate = false;
            }
            return client;
        }

        async Task<bool> DetectEncoding(FtpClient client, CancellationToken token)
        {
            // WaitUntil gets both the connect task and the token and yields false when the
            // connection does not complete, so this method never goes on with an unconnected
            // client.
            var connected = await ServerDataSourceHelper.WaitUntil(client.ConnectAsync(token), token);
            if (!connected)
            {
                return false;
            }

            if (token.IsCancellationRequested)
            {
                return false;
            }

            // If the encoding is still ASCII after connecting, the platform's supported encoding
            // is used when one is offered. A null from PCLUtil leaves ASCII in place.
            if (client.Encoding == Encoding.ASCII)
            {
                var encoding = PCLUtil.GetSupportedEncoding();
                if (encoding != null)
                {
                    client.Encoding = encoding;
                }
            }
            // Cancellation during the encoding step still reports failure, so callers stop before
            // transferring.
            return !token.IsCancellationRequested;
        }

        public override async Task<bool> ResumeDownload(AirComixBookmark bookmark, string remotePath, string resumePath, string localPath, CancellationToken token)
        {
            FtpClient client = null;
            try
            {
                client = CreateNewClient(bookmark);
                if (!await DetectEncoding(client, token).ConfigureAwait(false))
                {
                    return false;
                }

                // The partial file's current size is the restart offset. With 1000 bytes already
                // saved, the server sends from byte 1000 on.
                long length = PCLFile.GetFileLength(resumePath);
                // A slash is prepended so the bookmark's remote path is taken from the server
                // root.
                Stream stream = await client.OpenReadAsync("/" + remotePath, FtpDataType.Binary, length, token).ConfigureAwait(false);
                if (stream == null)
                {
                    return false;
                }
                using (stream)
                {
                    // The total length argument is 0 here, unlike the Drive source, which passes
                    // the response's Content-Length.
                    return await ResumeStream(stream, resumePath, localPath, 0, token).ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                PCLLogger.WriteLog(e.ToString());
                return false;
            }
            finally
            {
                client?.Dispose();
            }
        }

        public override async Task<bool> GetFile(AirComixBookmark bookmark, string remotePath, string localPath, CancellationToken token)
        {
            FtpClient client = null;
            try
            {
                client = CreateNewClient(bookmark);
                if (!await DetectEncoding(client, token).ConfigureAwait(false))
                {
                    return false;
                }

                Stream stream = await client.OpenReadAsync("/" + remotePath, FtpDataType.Binary, token).ConfigureAwait(false);
                if (stream == null)
                {
                    return false;
                }
                using (stream)
                {
                    return await DownloadStream(stream, localPath, token).ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                PCLLogger.WriteLog(e.ToString());
                return false;
            }
            finally
            {
                client?.Dispose();
            }
        }

        public override async Task<AirComixFolder> GetFolder(AirComixBookmark bookmark, CancellationToken token)
        {
            FtpClient client = null;
            try
            {
                client = CreateNewClient(bookmark);
                if (!await DetectEncoding(client, token).ConfigureAwait(false))
                {
                    return null;
                }

                FtpListItem[] items = null;
                // When the folder path holds a square bracket, the client first changes into that
                // folder and lists the current directory with NoPath. The bracketed path is then
                // never sent as the listing argument.
                if (bookmark.Current.ContainsAny(escape))
                {
                    await client.SetWorkingDirectoryAsync(bookmark.Current).ConfigureAwait(false);
                    items = await client.GetListingAsync(null, FtpListOption.NoPath, token).ConfigureAwait(false);
                }
                else
                {
                    items = await client.GetListingAsync(bookmark.Current, token).ConfigureAwait(false);
                }
                if (items == null)
                {
                    return null;
                }

                var folder = new AirComixFolder();
                // Subfolders keep their names, zip archives are shown as folders with a trailing
                // asterisk, and supported images become files. Every other entry is dropped. For
                // example, a.zip, b.jpg and notes.txt give the directory a.zip* and the file
                // b.jpg.
                foreach (var item in items)
                {
                    if (item.Type == FtpFileSystemObjectType.Directory)
                    {
                        folder.Directories.Add(item.Name);
                        continue;
                    }
                    string name = item.Name;
                    if (AirComixPath.IsZipFile(name))
                    {
                        folder.Directories.Add(name + "*");
                    }
                    else if (AirComixPath.IsSupportedImageFile(name))
                    {
                        folder.Files.Add(name);
                    }
                }
                return folder;
            }
            catch (Exception e)
            {
                PCLLogger.WriteLog(e.ToString());
                return null;
            }
            finally
            {
                client?.Dispose();
            }
        }
    }
}
