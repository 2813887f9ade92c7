/*
 * Browses and downloads from a Box account, whose API addresses items by id while the app works
 * with slash-separated paths. GetId turns a path into an id by listing parent folders from the
 * root down. List fills both the folder being shown and a static path-to-id cache, so a later
 * lookup under a folder that was already listed needs no request. GetFolder lists the current
 * path, and GetFile and ResumeDownload fetch a file by id through Download. Every public method
 * catches exceptions, logs them and returns null or false.
 */
using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Melvibex.PCLController;

namespace AirComixPCL
{
    /// <summary>
    /// Reads a Box account through its API, turning slash-separated paths into Box ids by listing
    /// each parent folder. The WebDAV Box is BoxDataSource.
    /// </summary>
    public class BoxDataSource2 : AirComixDataSource
    {
        /// <summary>
        /// user + "/" + path → id, filled by every listing; the root folder's id is "0".
        /// </summary>
        private static ConcurrentDictionary<string, string> idCache = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// Example: user u, path A/B/c.zip, empty cache. The recursion reaches the root (id 0) and
        /// lists it, which caches u/A. It then lists A to cache u/A/B, and finally lists B to cache
        /// u/A/B/c.zip, whose id is returned. Null comes back when a parent cannot be resolved or
        /// the parent's listing has no such entry.
        /// </summary>
        private async Task<string> GetId(string user, string remotePath, string accessToken, CancellationToken ct)
        {
            if (remotePath == "")
            {
                return "0";
            }
            string key = user + "/" + remotePath;
            if (!idCache.TryGetValue(key, out var id))
            {
                string parentPath = AirComixPath.RemoveLastPathComponent(remotePath);
                string parentId = await GetId(user, parentPath, accessToken, ct).ConfigureAwait(false);
                if (parentId != null)
                {
                    // The listing goes into a throwaway folder because only its cache entries are
                    // wanted. The key is built the way GetFolder builds it, with no slash after
                    // the user at the root.
                    await List(parentId, user + (parentPath == "" ? "" : "/" + parentPath), new AirComixFolder(), accessToken, ct).ConfigureAwait(false);
                }
                // The cache is read again because List has just filled it. Entries that List
                // skips, such as unsupported files, stay missing and so yield null.
                idCache.TryGetValue(key, out id);
            }
            return id;
        }

        /// <summary>
        /// Lists every page of a folder into folder, caching the ids of the entries it adds.
        /// </summary>
        private async Task List(string folderId, string cacheKey, AirComixFolder folder, string accessToken, CancellationToken ct)
        {
            int offset = 0;
            BoxClient.ItemList result;
            do
            {
                result = await BoxClient.GetItems(folderId, offset, accessToken, ct).ConfigureAwait(false);
                foreach (var item in result.entries)
                {
                    string name = item.name;
                    if (item.IsDir())
                    {
                        folder.Directories.Add(name);
                    }
                    else if (AirComixPath.IsZipFile(name))
                    {
                        // Archives appear among directories with a trailing star, but their cache
                        // key below uses the plain name.
                        folder.Directories.Add(name + "*");
                    }
                    else if (AirComixPath.IsSupportedImageFile(name))
                    {
                        folder.Files.Add(name);
                    }
                    else
                    {
                        continue;
                    }
                    // Only entries that were added to folder reach the cache; an existing key is
                    // overwritten with the newest id.
                    idCache[cacheKey + "/" + name] = item.id;
                }
                // Example: total_count 2500 gives pages of 1000, 1000 and 500; offset then reaches
                // 2500 and the loop ends. An empty page also ends the loop, even when total_count
                // promised more.
                offset += result.entries.Count;
            } while (result.entries.Count > 0 && offset < result.total_count);
        }

        public override Task<OAuthToken> RefreshToken(string refreshToken, CancellationToken ct)
        {
            return BoxClient.RefreshToken(refreshToken, ct);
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
                // The root is the empty path, which GetId maps to id 0 without a request.
                string folderId = await GetId(bookmark.UserName, bookmark.Current, accessToken, ct).ConfigureAwait(false);
                if (folderId == null)
                {
                    return null;
                }
                var folder = new AirComixFolder();
                // This key must match the form GetId reads: the user alone for the root, user plus
                // slash plus path otherwise.
                string cacheKey = bookmark.UserName + (bookmark.Current == "" ? "" : "/" + bookmark.Current);
                await List(folderId, cacheKey, folder, accessToken, ct).ConfigureAwait(false);
                return folder;
            }
            catch (Exception e)
            {
                PCLLogger.WriteLog(e.ToString());
                return null;
            }
        }

        async Task<HttpResponseMessage> Download(AirComixBookmark bookmark, string remotePath, long resume, CancellationToken ct)
        {
            string accessToken = await GetAccessToken(bookmark, ct).ConfigureAwait(false);
            // Each step runs only when the one before it produced a value, so a missing token or
            // an unknown path gives a null response.
            string fileId = accessToken == null ? null : await GetId(bookmark.UserName, remotePath, accessToken, ct).ConfigureAwait(false);
            return fileId == null ? null : await BoxClient.DownloadAsync(fileId, accessToken, resume, ct).ConfigureAwait(false);
        }

        public override async Task<bool> GetFile(AirComixBookmark bookmark, string remotePath, string localPath, CancellationToken token)
        {
            try
            {
                // The using disposes the response only after DownloadStream has consumed its
                // stream.
                using (var response = await Download(bookmark, remotePath, 0, token).ConfigureAwait(false))
                {
                    if (response == null || !response.IsSuccessStatusCode)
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
                // The length of the partial file is the offset the download continues from.
                using (var response = await Download(bookmark, remotePath, PCLFile.GetFileLength(resumePath), token).ConfigureAwait(false))
                {
                    if (response == null)
                    {
                        return false;
                    }
                    // This is checked before the status code, so a response that is not a success
                    // can still count as done when AlreadyDownloaded says the file is complete.
                    if (AlreadyDownloaded(response, resumePath, localPath))
                    {
                        return true;
                    }
                    if (!response.IsSuccessStatusCode)
                    {
                        return false;
                    }
                    var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
                    // A response without a Content-Length header passes 0.
                    return await ResumeStream(stream, resumePath, localPath, response.Content.Headers.ContentLength ?? 0, token).ConfigureAwait(false);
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
