/*
 * Serves comic folders and files from Google Drive by mapping slash-separated paths onto Drive
 * item ids. Each operation first gets an access token, refreshing it with the bookmark's stored
 * refresh token when TokenStorage asks. It then resolves the path to an id and calls
 * GoogleDriveClient. Resolved ids are kept in a static cache keyed by user plus path and filled by
 * path walks and folder listings alike, so items already listed need no further query. Downloads
 * pass the response stream to the base class's DownloadStream or ResumeStream, and failures are
 * logged and reported as null or false.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Net.Http;

using Newtonsoft.Json;
using Melvibex.PCLController;

namespace AirComixPCL
{
    public class GoogleDriveDataSource : AirComixDataSource
    {
        /// <summary>
        /// Shared by all instances and never cleared here. Keys look like user/Comics/Vol1 and
        /// values are Drive ids.
        /// </summary>
        static ConcurrentDictionary<string, string> idCache = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// Resolves the parent folder's id, or uses root when the path has no parent, then asks
        /// that folder for the file name. For "Comics/a.zip", "Comics" is resolved by GetFolderId
        /// and a.zip is then looked up inside it. Only successful lookups are cached, so a missing
        /// file is queried again next time.
        /// </summary>
        async Task<string> GetFileId(string user, string remotePath, string accessToken, CancellationToken ct)
        {

            string id = null;
            string key = user + "/" + remotePath;
            if (idCache.TryGetValue(key, out id))
            {
                return id;
            }
            string parentFolderId = "root";
            string parentPath = AirComixPath.RemoveLastPathComponent(remotePath);
            if (!string.IsNullOrEmpty(parentPath))
            {
                parentFolderId = await GetFolderId(user, parentPath, accessToken, ct).ConfigureAwait(false);
                if (parentFolderId == null) return null;
            }
            string fileName = AirComixPath.LastPathComponent(remotePath);
            id = await GoogleDriveClient.GetFileId(parentFolderId, fileName, accessToken, ct).ConfigureAwait(false);
            if (id != null)
            {
                idCache[key] = id;
            }
            return id;
        }

        /// <summary>
        /// Walks the path from root one component at a time. Cached prefixes are reused; Drive is
        /// queried only for uncached components, and each id found is cached. For "A/B/C" with
        /// user/A cached, it queries B inside A's id, then C inside B's id. An empty path means
        /// root, and any missing component gives null.
        /// </summary>
        async Task<string> GetFolderId(string user, string remotePath, string accessToken, CancellationToken ct)
        {
            string parentFolderId = "root";
            if (remotePath == "")
            {
                return parentFolderId;
            }
            string id = null;
            string key = user + "/" + remotePath;
            if (idCache.TryGetValue(key, out id))
            {
                return id;
            }
            // The key is reset to the bare user so that each step appends one component, matching
            // the keys written by ParseFolder and GetFileId.
            key = user;
            var folders = remotePath.Split('/');
            foreach (var folder in folders)
            {
                key += "/" + folder;
                if (idCache.TryGetValue(key, out id))
                {
                    parentFolderId = id;
                    continue;
                }
                parentFolderId = await GoogleDriveClient.GetFolderId(parentFolderId, folder, accessToken, ct).ConfigureAwait(false);
                if (parentFolderId == null) return null;
                idCache[key] = parentFolderId;
            }
            return parentFolderId;
        }

        /// <summary>
        /// Tokens are stored under the bookmark's user name. A failed refresh returns null so the
        /// caller stops before making any Drive call.
        /// </summary>
        async Task<string> GetAccessToken(AirComixBookmark bookmark, CancellationToken ct)
        {
            if (TokenStorage.NeedRefreshToken(bookmark.UserName))
            {
                var newToken = await GoogleDriveClient.RefreshToken(bookmark.Password, ct).ConfigureAwait(false);
                if (newToken == null) return null;
                TokenStorage.Add(bookmark.UserName, newToken);
            }
            return TokenStorage.GetAccessToken(bookmark.UserName);
        }

        /// <summary>
        /// Applies the same filter as the FTP listing. Drive folders become directories, zips
        /// become directories with a trailing asterisk, supported images become files, and
        /// everything else is dropped. Each kept item's id is cached under its plain name, without
        /// the asterisk, so opening it later skips a lookup.
        /// </summary>
        private void ParseFolder(GoogleDriveClient.FileList result, AirComixFolder folder, string cacheKey)
        {
            foreach (var file in result.files)
            {
                var name = file.name;
                bool added = false;
                if (file.IsDir())
                {
                    folder.Directories.Add(name);
                    added = true;
                }
                else if (AirComixPath.IsZipFile(name))
                {
                    folder.Directories.Add(name + "*");
                    added = true;
                }
                else if (AirComixPath.IsSupportedImageFile(name))
                {
                    folder.Files.Add(name);
                    added = true;
                }
                if (added)
                {
                    idCache[cacheKey + "/" + name] = file.id;
                }
            }
        }

        public override async Task<AirComixFolder> GetFolder(AirComixBookmark bookmark, CancellationToken ct)
        {
            try
            {
                var accessToken = await GetAccessToken(bookmark, ct).ConfigureAwait(false);
                if (accessToken == null) return null;
                var folderId = await GetFolderId(bookmark.UserName, bookmark.Current, accessToken, ct).ConfigureAwait(false);
                if (string.IsNullOrEmpty(folderId)) return null;
                var folder = new AirComixFolder();
                // An empty Current means root, so the cache key is just the user name, matching
                // the keys GetFolderId builds.
                var cacheKey = bookmark.UserName;
                if (!string.IsNullOrEmpty(bookmark.Current))
                {
                    cacheKey += "/" + bookmark.Current;
                }
                GoogleDriveClient.FileList result = await GoogleDriveClient.GetFiles(folderId, null, accessToken, ct).ConfigureAwait(false);
                ParseFolder(result, folder, cacheKey);
                // Pages of up to 1000 items are fetched until nextPageToken is null, and all of
                // them are merged into the same folder.
                while (result.nextPageToken != null)
                {
                    result = await GoogleDriveClient.GetFiles(folderId, result.nextPageToken, accessToken, ct).ConfigureAwait(false);
                    ParseFolder(result, folder, cacheKey);
                }
                return folder;
            }
            catch (Exception ex)
            {
                PCLLogger.WriteLog(ex.ToString());
                return null;
            }
        }

        public override async Task<bool> GetFile(AirComixBookmark bookmark, string remotePath, string localPath, CancellationToken token)
        {
            try
            {
                var accessToken = await GetAccessToken(bookmark, token).ConfigureAwait(false);
                if (accessToken == null) return false;
                var fileId = await GetFileId(bookmark.UserName, remotePath, accessToken, token).ConfigureAwait(false);
                if (string.IsNullOrEmpty(fileId)) return false;
                using (var response = await GoogleDriveClient.DownloadAsync(fileId, accessToken, 0, token).ConfigureAwait(false))
                {
                    // A non-success status fails the download without reading the body.
                    if (!response.IsSuccessStatusCode) return false;
                    var resStream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
                    return await DownloadStream(resStream, localPath, token).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                PCLLogger.WriteLog(ex.ToString());
                return false;
            }
        }

        public override async Task<bool> ResumeDownload(AirComixBookmark bookmark, string remotePath, string resumePath, string localPath, CancellationToken token)
        {
            try
            {
                var accessToken = await GetAccessToken(bookmark, token).ConfigureAwait(false);
                if (accessToken == null) return false;

                var fileId = await GetFileId(bookmark.UserName, remotePath, accessToken, token).ConfigureAwait(false);
                if (string.IsNullOrEmpty(fileId)) return false;
                // The partial file's current length is the number of bytes already downloaded, and
                // it is sent as the resume point.
                var resume = PCLFile.GetFileLength(resumePath);
                using (var response = await GoogleDriveClient.DownloadAsync(fileId, accessToken, resume, token).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode) return false;
                    var resStream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
                    // When the response has no Content-Length header, 0 is passed instead.
                    long contentLength = response.Content.Headers.ContentLength ?? 0;
                    return await ResumeStream(resStream, resumePath, localPath, contentLength, token).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                PCLLogger.WriteLog(ex.ToString());
                return false;
            }
        }
    }
}
