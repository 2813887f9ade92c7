/*
 * Serves folders and files from Google Drive by turning the slash-separated paths that bookmarks
 * use into Drive ids. A static cache, keyed by user name plus path, holds ids for folders and
 * files. It is filled both by walking a path one component at a time and by every folder listing,
 * so browsing a folder lets later downloads from it skip the id lookups. Each public operation
 * first gets an access token from the base class, resolves the needed id, then calls
 * GoogleDriveClient. Any exception is logged and reported as null or false.
 */
using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Melvibex.PCLController;

namespace AirComixPCL
{
    public class GoogleDriveDataSource : AirComixDataSource
    {
        /// <summary>
        /// Maps keys such as u/comics/vol1 to Drive ids for both files and folders. It is shared by
        /// all instances and threads, and this class only adds or overwrites entries.
        /// </summary>
        private static ConcurrentDictionary<string, string> idCache = new ConcurrentDictionary<string, string>();

        private async Task<string> GetFileId(string user, string remotePath, string accessToken, CancellationToken ct)
        {
            string fileId = null;
            // Same key format that GetFolderId and ParseFolder write, so ids cached by a folder
            // listing are found here.
            string key = user + "/" + remotePath;
            if (idCache.TryGetValue(key, out fileId))
            {
                return fileId;
            }

            // A file directly under the Drive root has an empty parent path and uses the root
            // alias without any lookup.
            string parentFolderId = "root";
            string parentPath = AirComixPath.RemoveLastPathComponent(remotePath);
            if (!String.IsNullOrEmpty(parentPath))
            {
                // Resolving the parent walks and caches every folder on the way, so sibling files
                // later reuse those ids.
                parentFolderId = await GetFolderId(user, parentPath, accessToken, ct).ConfigureAwait(false);
                if (parentFolderId == null)
                {
                    return null;
                }
            }

            string fileName = AirComixPath.LastPathComponent(remotePath);
            fileId = await GoogleDriveClient.GetFileId(parentFolderId, fileName, accessToken, ct).ConfigureAwait(false);
            if (fileId != null)
            {
                // Only successful lookups are cached, so a missing file is queried again next
                // time.
                idCache[key] = fileId;
            }
            return fileId;
        }

        private async Task<string> GetFolderId(string user, string remotePath, string accessToken, CancellationToken ct)
        {
            string folderId = "root";
            // The empty path is the root and is returned without touching the cache.
            if (remotePath == "")
            {
                return folderId;
            }
            string parentFolderId = null;
            string key = user + "/" + remotePath;
            // A hit on the full path answers at once; otherwise the walk below still reuses any
            // cached prefix.
            if (idCache.TryGetValue(key, out parentFolderId))
            {
                return parentFolderId;
            }

            key = user;
            // Each component is looked up inside the folder found for the previous one. For
            // comics/vol1 the keys u/comics and then u/comics/vol1 are checked, and only misses
            // cost a request.
            var items = remotePath.Split('/');
            foreach (var item in items)
            {
                key += "/" + item;
                if (idCache.TryGetValue(key, out parentFolderId))
                {
                    folderId = parentFolderId;
                    continue;
                }

                folderId = await GoogleDriveClient.GetFolderId(folderId, item, accessToken, ct).ConfigureAwait(false);
                if (folderId == null)
                {
                    // A missing component ends the walk with null. Prefixes already resolved stay
                    // cached.
                    return null;
                }
                idCache[key] = folderId;
            }
            return folderId;
        }

        public override Task<OAuthToken> RefreshToken(string refreshToken, CancellationToken ct)
        {
            return GoogleDriveClient.RefreshToken(refreshToken, ct);
        }

        private void ParseFolder(GoogleDriveClient.FileList result, AirComixFolder folder, string cacheKey)
        {
            foreach (var file in result.files)
            {
                // Only entries that appear in the folder get their ids cached; other files, such
                // as text files, do not.
                bool added = false;
                string name = file.name;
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
                    // Zip archives are cached under their plain name, without the asterisk added
                    // for display.
                    string key = cacheKey + "/" + name;
                    idCache[key] = file.id;
                }
            }
        }

        public override async Task<AirComixFolder> GetFolder(AirComixBookmark bookmark, CancellationToken ct)
        {
            try
            {
                string accessToken = await GetAccessToken(bookmark, ct).ConfigureAwait(false);
                if (accessToken == null)
                {
                    return null;
                }

                string folderId = await GetFolderId(bookmark.UserName, bookmark.Current, accessToken, ct).ConfigureAwait(false);

                if (String.IsNullOrEmpty(folderId))
                {
                    return null;
                }
                var folder = new AirComixFolder();

                // Built like GetFolderId's keys, user name then path, so children cached here
                // match later lookups of the form user/path/name.
                string cacheKey = bookmark.UserName;
                if (!String.IsNullOrEmpty(bookmark.Current))
                {
                    cacheKey += "/" + bookmark.Current;
                }

                // Pages are fetched until nextPageToken is null, and each page adds to the same
                // folder.
                var result = await GoogleDriveClient.GetFiles(folderId, null, accessToken, ct).ConfigureAwait(false);
                ParseFolder(result, folder, cacheKey);
                while (result.nextPageToken != null)
                {
                    result = await GoogleDriveClient.GetFiles(folderId, result.nextPageToken, accessToken, ct).ConfigureAwait(false);
                    ParseFolder(result, folder, cacheKey);
                }
                return folder;
            }
            catch (Exception e)
            {
                PCLLogger.WriteLog(e.ToString());
                return null;
            }
        }

        public override async Task<bool> GetFile(AirComixBookmark bookmark, string remotePath, string localPath, CancellationToken token)
        {
            try
            {
                string accessToken = await GetAccessToken(bookmark, token).ConfigureAwait(false);
                if (accessToken == null)
                {
                    return false;
                }

                string fileId = await GetFileId(bookmark.UserName, remotePath, accessToken, token).ConfigureAwait(false);
                if (String.IsNullOrEmpty(fileId))
                {
                    return false;
                }

                // An offset of 0 requests the whole file.
                using (HttpResponseMessage response = await GoogleDriveClient.DownloadAsync(fileId, accessToken, 0, token).ConfigureAwait(false))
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

        public override async Task<bool> ResumeDownload(AirComixBookmark bookmark, string remotePath, string resumePath, string localPath, CancellationToken token)
        {
            try
            {
                string accessToken = await GetAccessToken(bookmark, token).ConfigureAwait(false);
                if (accessToken == null)
                {
                    return false;
                }

                string fileId = await GetFileId(bookmark.UserName, remotePath, accessToken, token).ConfigureAwait(false);
                if (String.IsNullOrEmpty(fileId))
                {
                    return false;
                }

                // The partial file's length is the offset to continue from. With 5000 bytes saved,
                // the request continues from byte 5000.
                long length = PCLFile.GetFileLength(resumePath);
                using (HttpResponseMessage response = await GoogleDriveClient.DownloadAsync(fileId, accessToken, length, token).ConfigureAwait(false))
                {
                    // This check runs before the status check, so a response the base class
                    // recognises as already complete counts as success even when it is not a
                    // success status.
                    if (AlreadyDownloaded(response, resumePath, localPath))
                    {
                        return true;
                    }
                    if (!response.IsSuccessStatusCode)
                    {
                        return false;
                    }

                    var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
                    // A missing Content-Length header is passed as 0.
                    long total = response.Content.Headers.ContentLength ?? 0;
                    return await ResumeStream(stream, resumePath, localPath, total, token).ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                PCLLogger.WriteLog(e.ToString());
                return false;
            }
        }
    }
}
