/*
 * Serves comic folders and files from an FTP server described by a bookmark, using FluentFTP. Each
 * public operation builds a fresh client with CreateNewClient and runs one remote call through
 * PCLNetwork.WaitUntil with the caller's token. It then disposes the client in its finally block.
 * Listings are filtered into an AirComixFolder, and download streams go to the base class helpers
 * DownloadStream or ResumeStream. Exceptions are logged and reported as false or null instead of
 * being rethrown.
 */
using System;
using System.Threading.Tasks;
using System.Threading;
using System.Text;
using FluentFTP;
using Melvibex.PCLController;

namespace AirComixPCL
{
    public class FtpDataSource : AirComixDataSource
    {
        /// <summary>
        /// Builds an unconnected client with all four connect and read timeouts at 60,000 ms (60
        /// s). The port is set only when the bookmark's port string differs from "21", so "2121"
        /// gives port 2121. A non-numeric string makes int.Parse throw, which every caller catches
        /// and logs. Only the exact encoding value "utf8" switches to UTF-8; any other value leaves
        /// the client's default.
        /// </summary>
        FtpClient CreateNewClient(AirComixBookmark bookmark)
        {
            FtpClient client = new FtpClient(bookmark.Address, bookmark.UserName, bookmark.Password);
            client.ConnectTimeout = 60 * 1000;
            client.ReadTimeout = 60 * 1000;
            client.DataConnectionReadTimeout = 60 * 1000;
            client.DataConnectionConnectTimeout = 60 * 1000;
            if (bookmark.PortNumber != "21")
            {
                client.Port = int.Parse(bookmark.PortNumber);
            }
            if (bookmark.Encoding == "utf8")
            {
                client.Encoding = Encoding.UTF8;
            }
            return client;
        }

        public override async Task<bool> ResumeDownload(AirComixBookmark bookmark, string remotePath, string resumePath, string localPath, CancellationToken token)
        {
            FtpClient client = null;
            try
            {
                client = CreateNewClient(bookmark);
                // The partial local file's length is the byte offset the server restarts from, so
                // a 1,500-byte partial file resumes at byte 1500.
                var resume = PCLFile.GetFileLength(resumePath);
                // Remote paths are stored without a leading slash, so one is added to address them
                // from the server root: "comics/a.zip" becomes "/comics/a.zip".
                var stream = await PCLNetwork.WaitUntil(() => client.OpenReadAsync("/" + remotePath, FtpDataType.Binary, resume), token).ConfigureAwait(false);
                if (stream == null)
                {
                    // A null result from WaitUntil counts as failure. When the token was
                    // cancelled, the client reference is cleared so the finally block leaves it
                    // undisposed.
                    if (token.IsCancellationRequested) client = null;
                    return false;
                }
                using (stream)
                {
                    // Unlike the Google Drive source, 0 is passed as the length argument to
                    // ResumeStream.
                    return await ResumeStream(stream, resumePath, localPath, 0, token).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                PCLLogger.WriteLog(ex.ToString());
                return false;
            }
            finally
            {
                if (client != null) client.Dispose();
            }
        }

        public override async Task<bool> GetFile(AirComixBookmark bookmark, string remotePath, string localPath, CancellationToken token)
        {
            FtpClient client = null;
            try
            {
                client = CreateNewClient(bookmark);
                var stream = await PCLNetwork.WaitUntil(() => client.OpenReadAsync("/" + remotePath, FtpDataType.Binary), token).ConfigureAwait(false);
                if (stream == null)
                {
                    if (token.IsCancellationRequested) client = null;
                    return false;
                }
                using (stream)
                {
                    return await DownloadStream(stream, localPath, token).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                PCLLogger.WriteLog(ex.ToString());
                return false;
            }
            finally
            {
                if (client != null) client.Dispose();
            }
        }

        public override async Task<AirComixFolder> GetFolder(AirComixBookmark bookmark, CancellationToken token)
        {
            FtpClient client = null;
            try
            {
                client = CreateNewClient(bookmark);
                // The listing uses the bookmark's Current path as given, without the leading slash
                // that the file operations add.
                var items = await PCLNetwork.WaitUntil(() => client.GetListingAsync(bookmark.Current), token).ConfigureAwait(false);
                if (items == null)
                {
                    if (token.IsCancellationRequested) client = null;
                    return null;
                }
                var folder = new AirComixFolder();
                foreach (var item in items)
                {
                    if (item.Type == FtpFileSystemObjectType.Directory)
                    {
                        folder.Directories.Add(item.Name);
                    }
                    else
                    {
                        var name = item.Name;
                        // A zip archive is shown as a browsable directory marked with a trailing
                        // asterisk, so "vol1.zip" appears as "vol1.zip*". Files that are neither
                        // zips nor supported images are dropped.
                        if (AirComixPath.IsZipFile(name))
                        {
                            folder.Directories.Add(name + "*");
                        }
                        else if (AirComixPath.IsSupportedImageFile(name))
                        {
                            folder.Files.Add(name);
                        }
                    }
                }
                return folder;
            }
            catch (Exception ex)
            {
                PCLLogger.WriteLog(ex.ToString());
                return null;
            }
            finally
            {
                if (client != null) client.Dispose();

            }
        }
    }
}
