/*
 * Serves OneDrive listings and downloads for a bookmark whose UserName holds the Graph user id and
 * whose Password holds the refresh token. Each operation first calls GetAccessToken, which
 * refreshes through OneDriveClient when TokenStorage reports the token near expiry and writes the
 * new refresh token back to the saved server entry. Listings follow nextLink pages until none is
 * left. Downloads pass the response stream to the base class's DownloadStream or ResumeStream, and
 * failures are logged and reported as false or null.
 */
using Melvibex.PCLController;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace AirComixPCL
{
    public class OneDriveDataSource : AirComixDataSource
    {
        private async Task<string> GetAccessToken(AirComixBookmark bookmark, CancellationToken ct)
        {
            // need refresh?
            if (TokenStorage.NeedRefreshToken(bookmark.UserName))
            {
                // fetch refresh token; a relogin stores its token only in TokenStorage
                var token = await OneDriveClient.RefreshToken(TokenStorage.Get(bookmark.UserName)?.refresh_token ?? bookmark.Password, ct).ConfigureAwait(false);
                // A null result leaves the stored token and the bookmark as they were and yields
                // no access token.
                if (token == null)
                {
                    return null;
                }
                // An empty token, one without token_type, clears the user name in the saved server
                // entry and yields no access token.
                if (token.IsEmpty())
                {
                    ServerList.Find(bookmark).UserName = "";
                    ServerList.Save();
                    return null;
                }
                // Stored under the same id with a new creation time, so NeedRefreshToken reports
                // false until this token nears expiry.
                TokenStorage.Add(bookmark.UserName, token);
                ServerList.Find(bookmark).Password = token.refresh_token;
                ServerList.Save();
            }

            return TokenStorage.GetAccessToken(bookmark.UserName);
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
                // Offset 0 requests the file from its start.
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
                // The length already written to resumePath is the offset to continue from;
                // example: 1,048,576 bytes on disk request data from byte 1,048,576 on.
                var resume = PCLFile.GetFileLength(resumePath);
                using (var response = await OneDriveClient.DownloadAsync(
                    remotePath, accessToken, resume, token).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        return false;
                    }
                    var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
                    // The Content-Length of this response, or 0 when the header is missing.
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

        /// <summary>
        /// Items with a folder facet become directories. Zip files are listed as directories with
        /// "*" appended to the name; other non-image files are dropped.
        /// </summary>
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
                // A null or whitespace next link ends paging, and every page is merged into the
                // same folder.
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
