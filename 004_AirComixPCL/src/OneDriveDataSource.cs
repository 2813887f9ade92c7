using Melvibex.PCLController;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace AirComixPCL
{
    /// <summary>
    /// OneDrive data source. Each call first gets an access token, refreshing and saving it when
    /// needed.
    /// </summary>
    public class OneDriveDataSource : AirComixDataSource
    {
        /// <summary>
        /// The refresh token is read from TokenStorage by the base GetAccessToken, so a relogin,
        /// which stores only there, takes effect; a refused refresh removes the stored token.
        /// </summary>
        public override Task<OAuthToken> RefreshToken(string refreshToken, CancellationToken ct)
        {
            return OneDriveClient.RefreshToken(refreshToken, ct);
        }

        public override async Task<bool> GetFile(
            AirComixBookmark bookmark, string remotePath, string localPath, CancellationToken token)
        {
            try
            {
                var accessToken = await GetAccessToken(bookmark, token).ConfigureAwait(false);
                if (accessToken == null)
                {
                    return false;
                }
                using (var response = await OneDriveClient.DownloadAsync(
                    remotePath, accessToken, 0, token).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        return false;
                    }
                    var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
                    return await DownloadStream(stream, localPath, token).ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                PCLLogger.WriteLog(e.ToString());
                return false;
            }
        }

        public override async Task<bool> ResumeDownload(AirComixBookmark bookmark,
            string remotePath, string resumePath, string localPath, CancellationToken token)
        {
            try
            {
                var accessToken = await GetAccessToken(bookmark, token).ConfigureAwait(false);
                if (accessToken == null)
                {
                    return false;
                }
                // The bytes already in resumePath are the offset to resume from.
                var resume = PCLFile.GetFileLength(resumePath);
                using (var response = await OneDriveClient.DownloadAsync(
                    remotePath, accessToken, resume, token).ConfigureAwait(false))
                {
                    if (AlreadyDownloaded(response, resumePath, localPath))
                    {
                        return true;
                    }
                    if (!response.IsSuccessStatusCode)
                    {
                        return false;
                    }
                    var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
                    // Content-Length here covers only the remaining bytes; 0 when the server sends
                    // none.
                    var online = response.Content.Headers.ContentLength ?? 0;
                    return await ResumeStream(stream, resumePath, localPath, online, token).ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                PCLLogger.WriteLog(e.ToString());
                return false;
            }
        }

        private void ParseFolder(OneDriveClient.Children children, AirComixFolder folder)
        {
            foreach (var item in children.value)
            {
                if (item.folder != null)
                {
                    folder.Directories.Add(item.name);
                }
                else
                {
                    var fileName = item.name;
                    if (AirComixPath.IsZipFile(fileName))
                    {
                        // The trailing '*' marks an archive as a browsable folder.
                        folder.Directories.Add(fileName + "*");
                    }
                    else if (AirComixPath.IsSupportedImageFile(fileName))
                    {
                        folder.Files.Add(fileName);
                    }
                }
            }
        }

        public override async Task<AirComixFolder> GetFolder(AirComixBookmark bookmark, CancellationToken ct)
        {
            try
            {
                var accessToken = await GetAccessToken(bookmark, ct).ConfigureAwait(false);
                if (accessToken == null)
                {
                    return null;
                }
                var folder = new AirComixFolder();
                var children = await OneDriveClient.GetListAsync(
                    bookmark.Current, accessToken, ct).ConfigureAwait(false);
                ParseFolder(children, folder);
                // Pages are requested until Graph returns no next link, so large folders are
                // listed in full.
                while (!String.IsNullOrWhiteSpace(children.NextLink))
                {
                    children = await OneDriveClient.GetNextListAsync(
                        children.NextLink, accessToken, ct).ConfigureAwait(false);
                    ParseFolder(children, folder);
                }
                return folder;
            }
            catch (Exception e)
            {
                PCLLogger.WriteLog(e.ToString());
                return null;
            }
        }
    }
}
