/*
 * Coordinates the comic reader's pages. It loads folder listings through a shared cache, asks for
 * confirmation before deletions and downloads, logs cloud sources back in, steps between pages and
 * volumes, and opens books through one shared image streamer. Listings flow from a bookmark's data
 * source through GetFolder into AirComixFolderCache, where LoadList, the click handlers and the
 * volume search read them back. Static fields hold the current streamer, the pending re-login
 * user, the last opened book's key and the view mode. OpenBook or OpenBook2 must run before the
 * streaming and image-loading calls, and TryRelogin must run before ReloginCallback.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Essentials;
using Melvibex.PCLController;

namespace AirComixPCL
{
    /// <summary>
    /// AirComixのApplicationController的な。なんか必要な処理があったらここに突っ込む。
    /// </summary>
    public static class AirComixController
    {
        /// <summary>
        /// Replaced by each OpenBook and OpenBook2 call. Streaming, StopStreaming, LoadImage and
        /// LoadImage2 dereference it directly, so a book must have been opened first;
        /// StopZipStreaming alone tolerates null.
        /// </summary>
        private static AirComixStreamer streamer;

        /// <summary>
        /// Looks in the cache first: a hit is returned as it is. On a miss, the bookmark's data
        /// source is asked, and the result is sorted and cached, so later hits come back already
        /// sorted. A null from the data source is not cached, so the next call asks again.
        /// ConfigureAwait(false) leaves the continuation unbound to the caller's context, which the
        /// recursive book search relies on when it calls this repeatedly.
        /// </summary>
        public static async Task<AirComixFolder> GetFolder(AirComixBookmark bookmark, CancellationToken token)
        {
            var folder = AirComixFolderCache.TryGet(bookmark);
            if (folder == null)
            {
                folder = await bookmark.DataSource().GetFolder(bookmark, token).ConfigureAwait(false);
                if (folder != null)
                {
                    folder.Sort();
                    AirComixFolderCache.Add(bookmark, folder);
                }
            }
            return folder;
        }

        /// <summary>
        /// Wraps GetFolder for page code. A cache hit returns at once with no waiting indicator;
        /// otherwise the fetch runs under the indicator, whose token can cancel it. Exceptions are
        /// logged and become null, and callers treat any non-null result as permission to navigate.
        /// </summary>
        public static async Task<AirComixFolder> LoadList(IPageUI controller, AirComixBookmark bookmark, bool forceReload = false, bool doNotShowWaiting = false)
        {
            if (forceReload)
            {
                // Removing the entry before the Contains check makes the lookup below miss, so the
                // listing is fetched again from its source.
                AirComixFolderCache.Remove(bookmark, true);
            }

            if (AirComixFolderCache.Contains(bookmark))
            {
                return AirComixFolderCache.TryGet(bookmark);
            }

            AirComixFolder folder = null;
            // With doNotShowWaiting the token stays CancellationToken.None, so the fetch cannot be
            // cancelled and a null result always reaches the failure message below.
            var token = CancellationToken.None;
            IDisposable waiting = null;
            if (!doNotShowWaiting)
            {
                waiting = controller.ShowWaiting(out token);
            }
            try
            {
                folder = await GetFolder(bookmark, token);
                return folder;
            }
            catch (Exception e)
            {
                PCLLogger.WriteLog($"{e.ToString()}");
                return null;
            }
            finally
            {
                if (!doNotShowWaiting)
                {
                    waiting?.Dispose();
                }

                // Raised from finally, so the message covers both a null result and a caught
                // exception, since folder is still null then. It is skipped when the user
                // cancelled the waiting indicator, and offline bookmarks get their own message
                // key.
                if (folder == null && !token.IsCancellationRequested)
                {
                    if (bookmark.IsOffline())
                    {
                        await controller.ShowLocalizedMessageBox("fail_load_list_offline", DialogButtons.OK);
                    }
                    else
                    {
                        await controller.ShowLocalizedMessageBox("fail_load_list", DialogButtons.OK);
                    }
                }
            }
        }

        /// <summary>
        /// Only cloud bookmarks can need it. It returns true when the token store has no entry for
        /// the bookmark's user name, or the entry has no refresh token; every non-cloud bookmark
        /// returns false.
        /// </summary>
        public static bool NeedRelogin(AirComixBookmark bookmark)
        {
            if (!bookmark.IsCloud()) return false;

            var token = TokenStorage.Get(bookmark.UserName);
            if (token == null) return true;
            if (token.refresh_token == null) return true;
            return false;
        }

        /// <summary>
        /// User name waiting for the browser login to come back. TryRelogin sets it and
        /// ReloginCallback consumes and clears it. It holds one value, so a second TryRelogin
        /// before the callback replaces the first.
        /// </summary>
        private static string editTarget;
        /// <summary>
        /// Shows the relogin notice, records the user name, then opens the login page of the client
        /// chosen by a substring match on the bookmark's type name. The checks run in order and the
        /// first match wins; a type name that matches none still sets editTarget but opens no page.
        /// </summary>
        public static async Task TryRelogin(IPageUI controller, AirComixBookmark bookmark)
        {
            var msg = PCLLocal.GetString("alert_server_relogin", bookmark.ServerName);
            await controller.ShowLocalizedMessageBox(msg, DialogButtons.OK);
            editTarget = bookmark.UserName;
            if (bookmark.TypeName.Contains("DropboxDataSource"))
            {
                await controller.Browse(DropboxClient.LoginUri());
            }
            else if (bookmark.TypeName.Contains("OneDriveDataSource"))
            {
                await controller.Browse(OneDriveClient.LoginUri());
            }
            else if (bookmark.TypeName.Contains("GoogleDriveDataSource"))
            {
                await controller.Browse(GoogleDriveClient.LoginUri());
            }
            else if (bookmark.TypeName.Contains("BoxDataSource2"))
            {
                await controller.Browse(BoxClient.LoginUri());
            }
        }

        /// <summary>
        /// Handles the redirect URI after a browser login. editTarget is cleared before anything
        /// else, so each pending relogin is used up by the first callback even if it fails. A URI
        /// without a code query value returns silently. Otherwise the client whose redirect URI
        /// prefixes the URI, compared case-insensitively, trades the code for a token under the
        /// waiting indicator; every client except DropboxClient also receives the state value.
        /// </summary>
        public static async Task ReloginCallback(IPageUI controller, Uri uri)
        {
            if (editTarget == null)
            {
                return;
            }
            var target = editTarget;
            editTarget = null;

            var str = uri.AbsoluteUri;
            var code = PCLUtil.ParseQueryString(str, "code");
            if (code == null)
            {
                return;
            }

            var state = PCLUtil.ParseQueryString(str, "state");

            OAuthToken token = null;
            try
            {
                using (controller.ShowWaiting(out var token2))
                {
                    if (str.StartsWith(DropboxClient.RedirectUri, StringComparison.OrdinalIgnoreCase))
                    {
                        token = await DropboxClient.GetRefreshToken(code, token2);

                    }
                    else if (str.StartsWith(OneDriveClient.RedirectUri, StringComparison.OrdinalIgnoreCase))
                    {
                        token = await OneDriveClient.GetRefreshToken(code, state, token2);

                    }
                    else if (str.StartsWith(GoogleDriveClient.RedirectUri, StringComparison.OrdinalIgnoreCase))
                    {
                        token = await GoogleDriveClient.GetRefreshToken(code, state, token2);

                    }
                    else if (str.StartsWith(BoxClient.RedirectUri, StringComparison.OrdinalIgnoreCase))
                    {
                        token = await BoxClient.GetRefreshToken(code, state, token2);
                    }
                }
            }
            catch (Exception e)
            {
                // Returning from catch still runs finally, and token is still null there, so a
                // thrown exchange ends in the login-failed message.
                return;
            }
            finally
            {
                // Only a token carrying a refresh token is stored under the user name, matching
                // what NeedRelogin checks. Anything else, including a URI that matched no client,
                // shows the login-failed message.
                if (token != null && token.refresh_token != null)
                {
                    TokenStorage.Add(target, token);
                    
                }
                else
                {
                    controller.ShowLocalizedMessageBox("alert_server_login_failed", DialogButtons.OK);
                }
            }
        }

        /// <summary>
        /// ブックマークリストからの選択。これによりタイトルリストへ遷移する
        /// </summary>
        public static async Task<AirComixBookmark> BookmarkClicked(IPageUI controller, int index)
        {
            // Cloud bookmarks without a usable token start the relogin flow and return null, so no
            // navigation happens; the login result arrives later through ReloginCallback.
            var bookmark = BookmarkList.ItemAtIndex(index);
            if (NeedRelogin(bookmark))
            {
                TryRelogin(controller, bookmark);
                return null;
            }

            // A bookmark whose Current is a zip directory is not listed itself. Its parent is
            // loaded instead, and the last path component must appear among the parent's
            // directories. Example: for a Current of "a/b" that IsZipDir accepts, "a" is loaded
            // and "b" is looked up; when "b" is missing, the offline failure message is shown and
            // null is returned.
            if (AirComixPath.IsZipDir(bookmark.Current))
            {
                // zipStreamingはオンラインにつないでしかダウンロードできないので、zipStreamingで開く場合は警告する
                var wifiError = DownloadManager.ConfirmDownloadable();
                if (wifiError != null)
                {
                    await controller.ShowMessageBox(wifiError, DialogButtons.OK);
                    return null;
                }

                // ディレクトリの場合は親に戻ったリストへ遷移する
                var parent = bookmark.Parent();
                // LoadList already shows its own failure message when the parent listing is null,
                // so only the not-found case adds a message here.
                var parentFolder = await LoadList(controller, parent);
                if (parentFolder != null)
                {
                    var dir = AirComixPath.LastPathComponent(bookmark.Current);
                    if (parentFolder.IndexOfDirectory(dir) >= 0)
                    {
                        return bookmark;
                    }

                    await controller.ShowLocalizedMessageBox("fail_load_list_offline", DialogButtons.OK);
                }
                return null;
            }

            // Plain folders and servers: the bookmark itself is returned for navigation once its
            // listing loads.
            var folder = await LoadList(controller, bookmark);
            return folder != null ? bookmark : null;
        }

        /// <summary>
        /// お気に入りリストからの選択、これによりタイトルリストへ遷移する
        /// </summary>
        public static async Task<AirComixBookmark> LikeClicked(IPageUI controller, AirComixBookmark bookmark)
        {
            // Follows the same success rule as the plain-folder path of BookmarkClicked, with no
            // relogin or zip checks.
            var folder = await LoadList(controller, bookmark);
            return folder != null ? bookmark : null;
        }

        /// <summary>
        /// お気に入りリストから削除する
        /// 成功した場合はtrueが、途中でやめた場合はfalseが返る
        /// </summary>
        public static async Task<bool> DeleteLikeAtIndex(IPageUI controller, int index)
        {
            // Confirmation pattern shared with the other delete and download handlers. No cancels.
            // NoAsk turns the option off, so later calls skip the dialog, and then carries on. Any
            // other answer carries on.
            if (AirComixOption.LikeConfirm)
            {
                var dr = await controller.ShowLocalizedMessageBox("confirm_delete", DialogButtons.YesNoNoAsk);
                if (dr == DialogResult.No)
                {
                    return false;
                }

                if (dr == DialogResult.NoAsk)
                {
                    AirComixOption.LikeConfirm = false;
                }
            }

            LikeList.RemoveAt(index);
            return true;
        }

        /// <summary>
        /// ブックマークやサムネイルがあるなら削除する。成功したらtrueが、途中でやめたならfalseが返る
        /// </summary>
        public static async Task<bool> DeleteLocalAtDir(IPageUI controller, AirComixBookmark bookmark, string dir)
        {
            if (AirComixOption.DeleteLocalConfirm)
            {
                var dr = await controller.ShowLocalizedMessageBox("confirm_delete", DialogButtons.YesNoNoAsk);
                if (dr == DialogResult.No)
                {
                    return false;
                }

                if (dr == DialogResult.NoAsk)
                {
                    AirComixOption.DeleteLocalConfirm = false;
                }
            }

            using (controller.ShowWaiting())
            {
                // The file work runs on a thread-pool thread while the waiting indicator is up.
                // Both thumbnails are deleted first, whether or not the target itself exists.
                var result = await Task.Run(() =>
                  {
                      PCLFile.DeleteFile(bookmark.ThumbnailPath());
                      PCLFile.DeleteFile(bookmark.ThumbnailPathAtDir(dir));

                      // dir is made relative to the current folder unless Current is empty; for
                      // example, Current "a" and dir "b" give "a/b". The bookmark then decides
                      // between the external and the local root.
                      if (!string.IsNullOrEmpty(bookmark.Current))
                      {
                          dir = $"{bookmark.Current}/{dir}";
                      }
                      var fullPath = bookmark.IsExternal() ? AirComixPath.ExternalPath(dir) : AirComixPath.LocalPath(dir);
                      if (PCLFile.FileExists(fullPath))
                      {
                          PCLFile.DeleteFile(fullPath);
                      }
                      else if (PCLFile.DirectoryExists(fullPath))
                      {
                          PCLFile.DeleteDirectory(fullPath);
                      }
                      else
                      {
                          // false means neither a file nor a directory existed at the path; the
                          // two thumbnails have already been removed by then.
                          return false;
                      }
                      return true;
                  });
                return result;
            }
        }

        /// <summary>
        /// Always asks, with no option to silence the dialog, and any answer but Yes cancels. It
        /// returns true once the loop ends; entries that are neither a file nor a directory are
        /// skipped without changing the result.
        /// </summary>
        public static async Task<bool> DeleteLocalRange(IPageUI controller, AirComixBookmark bookmark, List<string> list)
        {
            var dr = await controller.ShowLocalizedMessageBox("confirm_delete_range", DialogButtons.YesNo);
            if (dr != DialogResult.Yes) return false;

            using (controller.ShowWaiting())
            {
                var hasCurrent = !string.IsNullOrEmpty(bookmark.Current);
                await Task.Run(() =>
                {
                    foreach (var dir in list)
                    {
                        var dir2 = dir;
                        if (hasCurrent)
                        {
                            dir2 = $"{bookmark.Current}/{dir}";
                        }
                        var fullPath = bookmark.IsExternal() ? AirComixPath.ExternalPath(dir2) : AirComixPath.LocalPath(dir2);
                        if (PCLFile.FileExists(fullPath))
                        {
                            PCLFile.DeleteFile(fullPath);
                        }
                        else if (PCLFile.DirectoryExists(fullPath))
                        {
                            PCLFile.DeleteDirectory(fullPath);
                        }
                        // The thumbnail is looked up with the unprefixed dir, as in
                        // DeleteLocalAtDir, while the file path uses the prefixed dir2.
                        PCLFile.DeleteFile(bookmark.ThumbnailPathAtDir(dir));
                    }
                    // The bookmark's own thumbnail is removed once, after the loop, and also when
                    // the list is empty.
                    PCLFile.DeleteFile(bookmark.ThumbnailPath());
                });
            }
            return true;
        }

        public static async Task<bool> DeleteAllBookmarkClicked(IPageUI controller)
        {
            var dr = await controller.ShowLocalizedMessageBox("confirm_delete_all_bookmarks", DialogButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                BookmarkList.RemoveAll();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shares the DeleteBookmarkConfirm option with DeleteBookmarkRange, so answering NoAsk in
        /// either one silences both.
        /// </summary>
        public static async Task<bool> DeleteBookmarkAtIndex(IPageUI controller, int index)
        {
            if (AirComixOption.DeleteBookmarkConfirm)
            {
                var dr = await controller.ShowLocalizedMessageBox("confirm_delete_bookmark", DialogButtons.YesNoNoAsk);
                if (dr == DialogResult.No)
                {
                    return false;
                }

                if (dr == DialogResult.NoAsk)
                {
                    AirComixOption.DeleteBookmarkConfirm = false;
                }
            }

            BookmarkList.RemoveAt(index);
            return true;
        }

        public static async Task<bool> DeleteBookmarkRange(IPageUI controller, List<AirComixBookmark> range)
        {
            if (AirComixOption.DeleteBookmarkConfirm)
            {
                var dr = await controller.ShowLocalizedMessageBox("confirm_delete_bookmark", DialogButtons.YesNoNoAsk);
                if (dr == DialogResult.No)
                {
                    return false;
                }

                if (dr == DialogResult.NoAsk)
                {
                    AirComixOption.DeleteBookmarkConfirm = false;
                }
            }

            BookmarkList.RemoveRange(range);
            return true;
        }

        public static async Task<bool> DeleteAllLikeClicked(IPageUI controller)
        {
            var dr = await controller.ShowLocalizedMessageBox("confirm_delete_all_favorites", DialogButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                LikeList.RemoveAll();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Empties the local root, or a subfolder of it when folder is given (folder "x" targets
        /// LocalRootFolder + "/x"), but keeps that folder itself. The confirmation has no opt-out,
        /// and only Yes proceeds.
        /// </summary>
        public static async Task<bool> DeleteAllLocalClicked(IPageUI controller, string folder = null)
        {
            var dr = await controller.ShowLocalizedMessageBox("confirm_delete_all", DialogButtons.YesNo);
            if (dr != DialogResult.Yes)
            {
                return false;
            }

            using (controller.ShowWaiting())
            {
                var path = AirComixPath.LocalRootFolder;
                if (folder != null)
                {
                    path += $"/{folder}";
                }

                await Task.Run(() =>
                {
                    // Files are deleted first, through a recursive enumeration, so the directory
                    // pass that follows removes directories that no longer contain files.
                    var files = PCLFile.EnumerateFiles(path, "*.*", true);
                    foreach (var file in files)
                    {
                        PCLFile.DeleteFile(file);
                    }

                    var dirs = PCLFile.EnumerateDirs(path, "*.*", true);
                    foreach (var dir in dirs)
                    {
                        PCLFile.DeleteDirectory(dir);
                    }
                    return;
                });
            }
            return true;
        }

        /// <summary>
        /// Check made before zip streaming; true means go ahead. It refuses first when
        /// DownloadManager reports a connection problem. With ZipStreamingConfirm on, the first
        /// time asks Yes/No and, after Yes, clears ZipStreamingConfirm2. Later times show an OK
        /// dialog that cannot cancel, but NoAsk there turns ZipStreamingConfirm off.
        /// </summary>
        public static async Task<bool> ZipFileClicked(IPageUI controller, AirComixBookmark bookmark, string dir)
        {
            // zipStreamingはオンラインにつないでしかダウンロードできないので、zipStreamingで開く場合は警告する
            var wifiError = DownloadManager.ConfirmDownloadable();
            if (wifiError != null)
            {
                await controller.ShowMessageBox(wifiError, DialogButtons.OK);
                return false;
            }

            if (AirComixOption.ZipStreamingConfirm)
            {
                if (AirComixOption.ZipStreamingConfirm2)
                {
                    var dr = await controller.ShowLocalizedMessageBox("confirm_zipstreaming", DialogButtons.YesNo);
                    if (dr == DialogResult.No)
                    {
                        return false;
                    }

                    AirComixOption.ZipStreamingConfirm2 = false;
                }
                else
                {
                    var dr = await controller.ShowLocalizedMessageBox("confirm_zipstreaming", DialogButtons.OKNoAsk);
                    if (dr == DialogResult.NoAsk)
                    {
                        AirComixOption.ZipStreamingConfirm = false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Builds the child bookmark and returns it only when its listing loads, so callers
        /// navigate to exactly the bookmark that was loaded.
        /// </summary>
        public static async Task<AirComixBookmark> FolderClicked(IPageUI controller, AirComixBookmark bookmark, string nextDir)
        {
            var next = bookmark.Child(nextDir);
            var folder = await LoadList(controller, next);
            return folder != null ? next : null;
        }

        /// <summary>
        /// Bookmark overload: runs the same relogin check as BookmarkClicked, reports success as a
        /// bool and passes forceReload through to LoadList.
        /// </summary>
        public static async Task<bool> ServerClicked(IPageUI controller, AirComixBookmark bookmark, bool forceReload = false)
        {
            if (NeedRelogin(bookmark))
            {
                TryRelogin(controller, bookmark);
                return false;
            }

            var folder = await LoadList(controller, bookmark, forceReload);
            return (folder != null);
        }

        /// <summary>
        /// Index overload: takes the bookmark from the server list and passes forceReload through;
        /// it does not run the relogin check that the bookmark overload runs.
        /// </summary>
        public static async Task<AirComixBookmark> ServerClicked(IPageUI controller, int index, bool forceReload = false)
        {
            var bookmark = ServerList.ItemAtIndex(index);
            var folder = await LoadList(controller, bookmark, forceReload);
            return (folder != null) ? bookmark : null;
        }

        /// <summary>
        /// Depth-first search for the last book under bookmark. A folder that IsBook is itself the
        /// answer. Otherwise directories are tried from last to first: a zip directory is returned
        /// at once without being listed, and any other directory is searched recursively. Each
        /// level goes through GetFolder, so every visited listing fills the cache. A failed listing
        /// or a folder with no directories gives null.
        /// </summary>
        private static async Task<AirComixBookmark> FindLastBook(AirComixBookmark bookmark, CancellationToken token)
        {
            var folder = await GetFolder(bookmark, token).ConfigureAwait(false);
            if (folder == null) return null;
            if (folder.IsBook()) return bookmark;
            if(folder.DirectoryCount() == 0) return null;

            for (var i = folder.DirectoryCount() - 1; i >= 0; i--)
            {
                var dir = folder.DirectoryAtIndex(i);
                var dirBookmark = bookmark.Child(dir);
                if (AirComixPath.IsZipDir(dirBookmark.Current))
                {
                    return dirBookmark;
                }
                var book = await FindLastBook(dirBookmark, token).ConfigureAwait(false);
                if (book != null)
                {
                    return book;
                }
            }
            return null;
        }

        /// <summary>
        /// Mirror of FindLastBook that walks the directories from first to last, giving the
        /// earliest book in the subtree.
        /// </summary>
        private static async Task<AirComixBookmark> FindFirstBook(AirComixBookmark bookmark, CancellationToken token)
        {
            var folder = await GetFolder(bookmark, token).ConfigureAwait(false);
            if (folder == null) return null;
            if (folder.IsBook()) return bookmark;
            if (folder.DirectoryCount() == 0) return null;

            for (var i = 0; i < folder.DirectoryCount(); i++)
            {
                var dir = folder.DirectoryAtIndex(i);
                var dirBookmark = bookmark.Child(dir);
                if (AirComixPath.IsZipDir(dirBookmark.Current))
                {
                    return dirBookmark;
                }
                var book = await FindFirstBook(dirBookmark, token).ConfigureAwait(false);
                if (book != null)
                {
                    return book;
                }
            }
            return null;
        }

        /// <summary>
        /// Walks up from bookmark. At each level it lists the parent and tries the siblings before
        /// the current entry, nearest first, taking the first zip directory or the last book inside
        /// one. If none is found, the parent becomes the current entry and the search repeats until
        /// the root, so the previous volume can sit in an earlier branch of the tree.
        /// </summary>
        private static async Task<AirComixBookmark> FindPrevFolder(AirComixBookmark bookmark, CancellationToken token)
        {
            do
            {
                var parent = bookmark.Parent();
                var parentFolder = await GetFolder(parent, token).ConfigureAwait(false);
                if (parentFolder == null)
                {
                    return null;
                }

                // The pre-decrement in the body visits indices i-1 down to 0. Example: an entry at
                // index 3 tries 2, 1 and 0; an index of 0, or -1 when the title is not found,
                // never enters the body.
                for (var i = parentFolder.IndexOfDirectory(bookmark.Title()); i > 0;)
                {
                    var dirBookmark = parent.Child(parentFolder.DirectoryAtIndex(--i));
                    if (AirComixPath.IsZipDir(dirBookmark.Current))
                    {
                        return dirBookmark;
                    }
                    var book = await FindLastBook(dirBookmark, token).ConfigureAwait(false);
                    if (book != null)
                    {
                        return book;
                    }
                }

                // The loop test runs after this step up, so the root's listing is searched as a
                // parent but the search never climbs above it.
                bookmark = parent;
            } while (!bookmark.IsRoot());
            return null;
        }

        /// <summary>
        /// Mirror of FindPrevFolder: it tries the later siblings, nearest first, and descends with
        /// FindFirstBook.
        /// </summary>
        private static async Task<AirComixBookmark> FindNextFolder(AirComixBookmark bookmark, CancellationToken token)
        {
            do
            {
                var parent = bookmark.Parent();
                var parentFolder = await GetFolder(parent, token).ConfigureAwait(false);
                if (parentFolder == null)
                {
                    return null;
                }

                // The pre-increment visits i+1 through the last index. Example: entry 2 of 5
                // directories tries 3 and then 4, while a not-found index of -1 makes the walk
                // start from 0.
                for (var i = parentFolder.IndexOfDirectory(bookmark.Title()); i < parentFolder.DirectoryCount() - 1;)
                {
                    var dirBookmark = parent.Child(parentFolder.DirectoryAtIndex(++i));
                    if (AirComixPath.IsZipDir(dirBookmark.Current))
                    {
                        return dirBookmark;
                    }
                    var book = await FindFirstBook(dirBookmark, token).ConfigureAwait(false);
                    if (book != null)
                    {
                        return book;
                    }
                }

                bookmark = parent;
            } while (!bookmark.IsRoot());

            return null;
        }

        /// <summary>
        /// When VolumeOption is 0, the user must confirm the jump first. The search runs under the
        /// waiting indicator. A volume that is found takes on the current reading direction unless
        /// that is Default, can start on its last page, and is handed to AirComixLink.ToVolume for
        /// the reader to open. The not-found and failure messages are skipped when the user
        /// cancelled.
        /// </summary>
        public static async Task<bool> PrevBookClicked(IPageUI controller, AirComixBookmark bookmark, bool toLastPage)
        {
            if (AirComixOption.VolumeOption == 0)
            {
                var dr = await controller.ShowLocalizedMessageBox("ALERT_PREV_VOLUME", DialogButtons.YesNo);
                if (dr == DialogResult.No)
                {
                    return false;
                }
            }

            using (controller.ShowWaiting(out var token))
            {
                AirComixBookmark newBook = null;
                try
                {
                    newBook = await FindPrevFolder(bookmark, token);
                    if (newBook != null)
                    {
                        if (bookmark.ReadingDirection != ReadingDirectionMode.Default)
                            newBook.ReadingDirection = bookmark.ReadingDirection;

                        // Position is zero-based, so a volume with 20 files starts at position 19.
                        if (toLastPage)
                            newBook.Position = newBook.FileCount() - 1;

                        AirComixLink.ToVolume(newBook);
                        return true;
                    }

                    if (!token.IsCancellationRequested)
                    {
                        // The message task goes to PCLUtil.SupressWarning instead of being
                        // awaited, so false is returned and the waiting indicator is disposed
                        // without waiting for the user to close the box.
                        PCLUtil.SupressWarning(controller.ShowLocalizedMessageBox("no_prev_book", DialogButtons.OK));
                    }
                    return false;
                }
                catch (Exception e)
                {
                    if (!token.IsCancellationRequested)
                    {
                        PCLLogger.WriteLog($"{e.ToString()}");
                        PCLUtil.SupressWarning(controller.ShowLocalizedMessageBox("fail_load_list", DialogButtons.OK));
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// Same flow as PrevBookClicked but using FindNextFolder; the new volume keeps its own
        /// stored position.
        /// </summary>
        public static async Task<bool> NextBookClicked(IPageUI controller, AirComixBookmark bookmark)
        {
            if (AirComixOption.VolumeOption == 0)
            {
                var dr = await controller.ShowLocalizedMessageBox("ALERT_NEXT_VOLUME", DialogButtons.YesNo);
                
                if (dr == DialogResult.No)
                {
                    return false;
                }
            }

            using (controller.ShowWaiting(out CancellationToken token))
            {
                AirComixBookmark newBook = null;
                try
                {
                    newBook = await FindNextFolder(bookmark, token);
                    if (newBook != null)
                    {
                        if (bookmark.ReadingDirection != ReadingDirectionMode.Default)
                            newBook.ReadingDirection = bookmark.ReadingDirection;

                        AirComixLink.ToVolume(newBook);
                        return true;
                    }

                    if (!token.IsCancellationRequested)
                    {
                        PCLUtil.SupressWarning(controller.ShowLocalizedMessageBox("no_next_book", DialogButtons.OK));
                    }
                    return false;
                }
                catch (Exception e)
                {
                    if (!token.IsCancellationRequested)
                    {
                        PCLLogger.WriteLog($"{e.ToString()}");
                        PCLUtil.SupressWarning(controller.ShowLocalizedMessageBox("fail_load_list", DialogButtons.OK));
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// Shows a toast through the platform device service when PCLUtil.CheckFreespace rejects
        /// the fixed threshold. It only warns and never stops the book from opening.
        /// </summary>
        private static void SpaceCheck()
        {
            if (!PCLUtil.CheckFreespace(102400000L))
            {
                DependencyService.Get<Melvibex.PCLController.IRealDevice>().
                    ShowToast(PCLLocal.GetString("ALERT_DOWNLOAD_FREESPACE"), false, true);
            }
        }

        /// <summary>
        /// Key path of the book whose images are in the image folder. OpenBook compares against it
        /// to tell a new book from a reopened one, and ClearCache resets it to null.
        /// </summary>
        private static string lastBook;

        /// <summary>
        /// ビュワーをひらく
        /// </summary>
        public static async Task<bool> OpenBook(IPageUI controller, AirComixBookmark bookmark, double width, double height)
        {
            // Opening sequence: recompute the view mode, clear image folders when the key differs
            // from lastBook, create a fresh streamer, then load four images from the bookmark's
            // position under the waiting indicator. Afterwards, an online bookmark on carrier data
            // shows a toast; in every other case the free-space check runs.
            Resize(width, height);

            string folderToDelete = null;
            var key = bookmark.KeyPath();
            if (key != lastBook)
            {
                // Reopening the same key keeps its cached images. A new key clears the new book's
                // image folder, and the previous book's folder is marked for clearing only after
                // the load finishes.
                PCLFile.ClearDirectory(bookmark.ImageFolder());
                if (lastBook != null)
                {
                    folderToDelete = Path.Combine(AirComixPath.ImageFolder, lastBook);
                }

                lastBook = key;
            }

            streamer = new AirComixStreamer();
            var retval = await LoadImage(controller, bookmark, 4, false);

            if (folderToDelete != null)
            {
                // 遅延削除
                PCLFile.ClearDirectory(folderToDelete);
            }

            if (!LTECheck(controller, bookmark.IsOffline()))
            {
                SpaceCheck();
            }

            return retval;
        }

        /// <summary>
        /// Variant that takes the caller's cancellation token and uses LoadImage2, so no waiting
        /// indicator is shown here. After a successful load of a zip directory whose lazy file
        /// count is still -1, it asks the streamer to fill that count in.
        /// </summary>
        public static async Task<bool> OpenBook2(IPageUI controller, AirComixBookmark bookmark, double width, double height, CancellationToken token)
        {
            Resize(width, height);

            string folderToDelete = null;
            var key = bookmark.KeyPath();
            if (key != lastBook)
            {
                PCLFile.ClearDirectory(bookmark.ImageFolder());
                if (lastBook != null)
                {
                    folderToDelete = Path.Combine(AirComixPath.ImageFolder, lastBook);
                }

                lastBook = key;
            }

            streamer = new AirComixStreamer();
            var retval = await LoadImage2(controller, bookmark, 4, false, token);

            if (folderToDelete != null)
            {
                // 遅延削除
                PCLFile.ClearDirectory(folderToDelete);
            }

            if (!LTECheck(controller, bookmark.IsOffline()))
            {
                SpaceCheck();
            }

            if(retval && AirComixPath.IsZipDir(bookmark.Current) && bookmark.GetLazyFileCount() == -1)
            {
                streamer.TrySetLazyFileCount(bookmark, null);
            }

            return retval;

        }

        /// <summary>
        /// A plain close (no title) stops streaming, saves the bookmark and closes the archive, as
        /// BookViewModel.CloseBook does. After a volume change the left volume was already put away
        /// by HideBook, and title is that of the volume opened in its place.
        /// </summary>
        public static Task CloseBook(AirComixBookmark bookmark, string title)
        {
            // Passing false is the one difference from HideBook, which passes true to the same
            // CloseBook.
            if (title == null)
            {
                new AirComixForms.BookViewModel(bookmark).CloseBook(false);
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Puts away the volume being left, before the next one opens.
        /// </summary>
        public static Task HideBook(AirComixBookmark bookmark)
        {
            new AirComixForms.BookViewModel(bookmark).CloseBook(true);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Opens the volume set by AirComixLink.ToVolume and returns its page; null when no volume
        /// is pending, because the list page under the reader already follows it.
        /// </summary>
        public static async Task<AirComixForms.BookPage> OpenBookForVolumeChange()
        {
            // The pending volume is read, and the link is reset with ToBookmark(null) before the
            // page is pushed modally. The page's OpenBook is awaited only after the push.
            var target = AirComixLink.CheckVolume();
            if (target == null)
            {
                return null;
            }
            AirComixLink.ToBookmark(null);
            var page = new AirComixForms.BookPage(target);
            await Application.Current.MainPage.Navigation.PushModalAsync(page);
            await page.OpenBook();
            return page;
        }

        /// <summary>
        /// Returns true only for an online bookmark on a carrier data network, after showing the
        /// no-Wi-Fi toast; offline bookmarks never query the network.
        /// </summary>
        private static bool LTECheck(IPageUI controller, bool isOffline)
        {
            if (isOffline)
            {
                return false;
            }

            var status = PCLNetwork.GetNetworkStatus();
            if (status == NetworkStatus.ReachableViaCarrierDataNetwork)
            {
                controller.ShowLocalizedToast("ALERT_INTERNET_NOWIFI", true, true);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Streams from the page after the current one; for example, Position 5 starts at 6.
        /// </summary>
        public static void Streaming(AirComixBookmark bookmark)
            => streamer.Streaming(bookmark, bookmark.Position + 1);

        public static void StopStreaming(AirComixBookmark bookmark)
            => streamer.Stop();

        public static void StopZipStreaming()
        {
            streamer?.StopZipStreaming();
        }

        /// <summary>
        /// Loads count images from the bookmark's position through the shared streamer, using the
        /// caller's token and no waiting indicator. A failure that was not cancelled shows the
        /// load-failure message and awaits it. An exception is logged and returns false without any
        /// message.
        /// </summary>
        public static async Task<bool> LoadImage2(IPageUI controller, AirComixBookmark bookmark, int count, bool forceReload, CancellationToken token)
        {
            try
            {
                var success = await streamer.LoadImage(bookmark, bookmark.Position, count, forceReload, token);
                if (forceReload && success && bookmark.IsOffline())
                {
                    // シミュレーターでZIP解凍する場合、画面更新が間に合わず表示にバグが出る時があるので待たせる
                    await Task.Delay(77);
                }

                if (!success && !token.IsCancellationRequested)
                {
                    await controller.ShowLocalizedMessageBox("fail_load_file", DialogButtons.OK);
                }
                return success;
            }
            catch (Exception e)
            {
                PCLLogger.WriteLog($"{e.ToString()}");
                return false;
            }
        }


        /// <summary>
        /// Same load as LoadImage2, but under the waiting indicator, whose token can cancel it. The
        /// failure message is raised in finally, so it also covers an exception, and it is not
        /// awaited.
        /// </summary>
        public static async Task<bool> LoadImage(IPageUI controller, AirComixBookmark bookmark, int count, bool forceReload)
        {
            using (controller.ShowWaiting(out CancellationToken token))
            {
                var success = false;
                try
                {
                    success = await streamer.LoadImage(bookmark, bookmark.Position, count, forceReload, token);
                    if (forceReload && success && bookmark.IsOffline())
                    {
                        // シミュレーターでZIP解凍する場合、画面更新が間に合わず表示にバグが出る時があるので待たせる
                        await Task.Delay(77);
                    }

                    return success;
                }
                catch (Exception e)
                {
                    PCLLogger.WriteLog($"{e.ToString()}");
                    return false;
                }
                finally
                {
                    if (!success && !token.IsCancellationRequested)
                    {
                        PCLUtil.SupressWarning(controller.ShowLocalizedMessageBox("fail_load_file", DialogButtons.OK));
                    }
                }
            }
        }

        /// <summary>
        /// -1 means the density has not been read yet; the first read of density stores the main
        /// display's value and later reads reuse it.
        /// </summary>
        private static double _density = -1;
        public static double density
        {
            get
            {
                if (_density == -1)
                {
                    _density = DeviceDisplay.MainDisplayInfo.Density;
                }
                return _density;
            }
        }

        /// <summary>
        /// Online bookmarks skip the fetch when there is no network, and on carrier data unless
        /// Allow3gThumbnail is set. The data source writes the full image next to localPath with an
        /// ".org" suffix under a ten-second timeout. PCLImage scales it to 50 by 70 times the
        /// density, for example 100 by 140 at density 2. The .org file is then deleted whichever
        /// step returned false.
        /// </summary>
        public static async Task<bool> LoadThumbnail(AirComixBookmark bookmark, string remotePath, string localPath)
        {
            if (!bookmark.IsOffline())
            {
                var network = PCLNetwork.GetNetworkStatus();
                if (network == NetworkStatus.NotReachable)
                {
                    return false;
                }

                if (!AirComixOption.Allow3gThumbnail && 
                    network == NetworkStatus.ReachableViaCarrierDataNetwork)
                {
                    return false;
                }
            }

            var orgPath = localPath + ".org";
            var cts = new CancellationTokenSource(10 * 1000);
            var retval = await bookmark.DataSource().GetThumbnail(bookmark, remotePath, orgPath, cts.Token).ConfigureAwait(false);
            if (retval)
            {
                retval = await PCLImage.MakeThumbnailAsync(orgPath, localPath, (int)(50 * density), (int)(70 * density)).ConfigureAwait(false);
            }
            PCLFile.DeleteFile(orgPath);
            return retval;
        }

        /// <summary>
        /// Set only by Resize and read by the five mode properties below.
        /// </summary>
        private static AirComixViewMode currentMode;

        /// <summary>
        /// 再描画が必要かどうかも含めて返す
        /// </summary>
        public static bool Resize(double width, double height)
        {
            // Portrait-like sizes force one-page mode when the width does not exceed the height
            // minus 90. Example: 400 by 800 gives 400 <= 710, so one page. 1000 by 800 gives 1000
            // > 710, so the options decide in the fixed order vertical, two-page, landscape, and
            // otherwise original.
            var beforeMode = currentMode;
            if (width <= height - 90)
            {
                currentMode = AirComixViewMode.OnePageMode;
            }
            else if (AirComixOption.VerticalMode)
            {
                currentMode = AirComixViewMode.VerticalMode;
            }
            else if (AirComixOption.TwoPageMode)
            {
                currentMode = AirComixViewMode.TwoPageMode;
            }
            else if (AirComixOption.LandscapeMode)
            {
                currentMode = AirComixViewMode.LandscapeMode;
            }
            else
            {
                currentMode = AirComixViewMode.OriginalMode;
            }
            return (currentMode != beforeMode);
        }

        public static bool VerticalMode => currentMode == AirComixViewMode.VerticalMode;
        public static bool OnePageMode => currentMode == AirComixViewMode.OnePageMode;
        public static bool OriginalMode => currentMode == AirComixViewMode.OriginalMode;
        public static bool TwoPageMode => currentMode == AirComixViewMode.TwoPageMode;
        public static bool LandscapeMode => currentMode == AirComixViewMode.LandscapeMode;

        /// <summary>
        /// bookmarkの次のページをセットする
        /// </summary>
        /// <param name="bookmark">Bookmark</param>
        /// <param name="pageSize">現在のページ.もしhalfだったら半分ずらして返す</param>
        /// <returns>終端だったらfalse</returns>
        public static bool ToNextPage(AirComixBookmark bookmark, AirComixPageSize pageSize)
        {
            // A half page takes two steps: the first only sets IsLastHalf, and the next moves on.
            // A two-page spread advances by two. Example: Position 4, FileCount 6 and size Two
            // give 6, past the last index 5, so the method returns false and nothing changes.
            if (pageSize == AirComixPageSize.Half && !bookmark.IsLastHalf)
            {
                bookmark.IsLastHalf = true;
                return true;
            }

            var nextPos = bookmark.Position + 1;
            if (pageSize == AirComixPageSize.Two) ++nextPos; 

            if (nextPos > bookmark.FileCount() - 1)
            {
                return false;
            }
            else
            {
                bookmark.IsLastHalf = false;
                bookmark.Position = nextPos;
                return true;
            }
        }

        /// <summary>
        /// bookmarkの前のページをセットする
        /// </summary>
        /// <param name="bookmark">Bookmark</param>
        /// <param name="currentPageSize">現在のページ</param>
        /// <param name="prevPageSize">一個前のページ.もしhalfだったら半分ずらして返す</param>
        /// <returns>先端だったらfalse</returns>
        public static bool ToPrevPage(AirComixBookmark bookmark, AirComixPageSize currentPageSize, AirComixPageSize prevPageSize)
        {
            // Mirror of ToNextPage, but the step follows prevPageSize, the page being moved to. A
            // move always lands with IsLastHalf true, so a half page is entered at its second
            // half. Example: Position 1 with a previous size of Two gives -1 and returns false,
            // while Position 3 would give 1.
            if (bookmark.IsLastHalf && currentPageSize == AirComixPageSize.Half)
            {
                bookmark.IsLastHalf = false;
                return true;
            }

            var newPos = bookmark.Position - 1;
            if (prevPageSize == AirComixPageSize.Two) --newPos;

            if (newPos < 0)
            {
                return false;
            }
            else
            {
                bookmark.IsLastHalf = true;
                bookmark.Position = newPos;
                return true;
            }
        }

        /// <summary>
        /// キャッシュをクリアする
        /// </summary>
        public static async Task ClearCache(IPageUI controller)
        {
            // lastBook is reset so the next OpenBook treats any book as new. The thumbnail and
            // image folders and the bookmark thumbnails are cleared off the UI thread under the
            // waiting indicator.
            var dr = await controller.ShowLocalizedMessageBox("clearcache_confirm", DialogButtons.YesNo);
            if (dr != DialogResult.Yes)
            {
                return;
            }

            using (controller.ShowWaiting())
            {
                lastBook = null;
                await Task.Run(() =>
                {
                    PCLFile.ClearDirectory(AirComixPath.ThumbnailFolder);
                    PCLFile.ClearDirectory(AirComixPath.ImageFolder);
                    BookmarkList.ClearThumbnail();
                });
            }

            await controller.ShowLocalizedMessageBox("clearcache_complete", DialogButtons.OK);
        }

        /// <summary>
        /// ダウンロード中のアイテムだったら止めて、違ったらダウンロードに追加する
        /// どっちにしたかを返す
        /// </summary>
        public static async Task<bool> ToggleDownload(IPageUI controller, AirComixBookmark bookmark, string dir)
        {
            // A data source that forbids downloads stops here. An item already queued under its
            // key is removed and the method returns true. Otherwise the usual confirmation runs
            // and the child bookmark is queued.
            if (!bookmark.DataSource().SupportDownload(bookmark))
            {
                await controller.ShowLocalizedMessageBox("download_banned", DialogButtons.OK);
                return false;
            }

            var key = bookmark.KeyAtDir(dir);
            if (DownloadManager.Contains(key))
            {
                DownloadManager.UserRemove(key);
                return true;
            }

            if (AirComixOption.DownloadConfirm)
            {
                var dr = await controller.ShowLocalizedMessageBox("confirm_download", DialogButtons.YesNoNoAsk);
                if (dr == DialogResult.No)
                {
                    return false;
                }

                if (dr == DialogResult.NoAsk)
                {
                    AirComixOption.DownloadConfirm = false;
                }
            }
            DownloadManager.Add(bookmark.Child(dir));
            return true;
        }

        /// <summary>
        /// Only the first bookmark's data source is asked about download support. The confirmation
        /// has no opt-out, and any answer other than No queues every bookmark in the list.
        /// </summary>
        public static async Task<bool> DownloadSelected(IPageUI controller, List<AirComixBookmark> bookmarks)
        {
            if (!bookmarks[0].DataSource().SupportDownload(bookmarks[0]))
            {
                await controller.ShowLocalizedMessageBox("download_banned", DialogButtons.OK);
                return false;
            }

            var dr = await controller.ShowLocalizedMessageBox("confirm_download", DialogButtons.YesNo);
            if (dr == DialogResult.No)
            {
                return false;
            }

            DownloadManager.AddRange(bookmarks);
            return true;
        }

        /// <summary>
        /// Start-up order: apply the saved brightness unless it is -1; set up the local encoding;
        /// make sure the thumbnail and bookmark folders exist; empty the image folder; resume
        /// pending downloads; show the update notice on the first launch of a build; request
        /// storage write permission if it is not granted; and finally run the storage migration.
        /// </summary>
        public static async Task AppStarted(IPageUI controller)
        {
            var brightness = AirComixOption.ScreenBrightness;
            if (brightness != -1)
            {
                DependencyService.Get<IRealDevice>() .SetScreenBrightness(brightness);
            }

            LocalDataSource.InitEncoding();
            PCLFile.CreateDirectory(AirComixPath.ThumbnailFolder);
            PCLFile.CreateDirectory(AirComixPath.BookmarkFolder);
            PCLFile.ClearDirectory(AirComixPath.ImageFolder);
            DownloadManager.PlayIfNeed();

            if (VersionTracking.IsFirstLaunchForCurrentBuild)
            {
                await controller.ShowMessageBox(PCLLocal.GetString("UPDATE_NOTICE"), DialogButtons.OK);
            }

            if(await Permissions.CheckStatusAsync<Permissions.StorageWrite>() != PermissionStatus.Granted)
            {
                await Permissions.RequestAsync<Permissions.StorageWrite>();
            }

            await StorageMigration(controller);
        }

        /// <summary>
        /// ローカルストレージの保存先が変わったので、移行が必要なら実施する
        /// </summary>
        private static async Task StorageMigration(IPageUI controller)
        {
            // Runs only when the previous build number parses as an integer and is 732 or lower;
            // otherwise it returns at once.
            if (!int.TryParse(VersionTracking.PreviousBuild, out var previousBuild))
            {
                return;
            }

            if (previousBuild > 732)
            {
                return;
            }

            // ここからきたら、アップデート前のアプリからの移行が必要なので、from移行先が存在するか調べて、あったら移行する
            if (!PCLFile.DirectoryExists(AirComixPath.LegacyToFolder) && 
                PCLFile.DirectoryExists(AirComixPath.LegacyFromFolder))
            {
                // Copying is considered only when the new folder is missing and the old one
                // exists. The measured size must reach 10, the user must answer Yes, and free
                // space must cover that same size before the copy runs under the waiting
                // indicator.
                var targetSize = await PCLFile.CalculateDirectorySizeAsync(AirComixPath.LegacyFromFolder);
                if (targetSize < 10)
                {
                    return;
                }

                var dr = await controller.ShowLocalizedMessageBox("confirm_storage_migration", DialogButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    if (!PCLUtil.CheckFreespace(targetSize))
                    {
                        DependencyService.Get<IRealDevice>().
                            ShowToast(PCLLocal.GetString("ALERT_DOWNLOAD_FREESPACE"), false, true);
                        return;
                    }

                    using (controller.ShowWaiting())
                    {
                        await PCLFile.CopyDirectoryAsync(AirComixPath.LegacyFromFolder, AirComixPath.LegacyToFolder, false);
                    }
                }
            }
        }

        /// <summary>
        /// Read once when the class initialises, formatted as the version followed by the build in
        /// parentheses.
        /// </summary>
        public static readonly string VersionString =
            $"{VersionTracking.CurrentVersion} ({VersionTracking.CurrentBuild})";

        /// <summary>
        /// Creates a folder under the local root from user input. Empty input or an existing folder
        /// returns false, and success is confirmed by checking that the directory now exists.
        /// </summary>
        public static async Task<bool> NewFolderClicked(IPageUI controller)
        {
            var str = await controller.ShowInputBox(PCLLocal.GetString("edit_new_folder"), null, "");
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }

            var path = AirComixPath.LocalPath(str);
            if (PCLFile.DirectoryExists(path))
            {
                await controller.ShowLocalizedMessageBox("edit_new_folder_already", DialogButtons.OK);
                return false;
            }

            PCLFile.CreateDirectory(path);
            return PCLFile.DirectoryExists(path);
        }

        /// <summary>
        /// Works only on a cached listing. The action sheet lists a new-folder entry first, then
        /// each local directory of the listing that is not selected; -1 means dismissed, and index
        /// 0 prompts for a name and creates that folder. Each selected item then moves to
        /// "target/item" as a file or a directory, and bookmarks on the old path are renamed to
        /// follow it.
        /// </summary>
        public static async Task<bool> MoveToFolderClicked(IPageUI controller, AirComixBookmark bookmark, List<string> selectedList)
        {
            var folder = AirComixFolderCache.TryGet(bookmark);
            if (folder == null)
            {
                return false;
            }

            var moveTarget = new List<string>();
            moveTarget.Add(PCLLocal.GetString("edit_new_folder"));

            foreach (var dir in folder.Directories)
            {
                if (!selectedList.Contains(dir))
                {
                    var path = AirComixPath.LocalPath(dir);
                    if (PCLFile.DirectoryExists(path))
                    {
                        moveTarget.Add(dir);
                    }
                }
            }

            var result = await controller.ShowActionSheetAsync(null, moveTarget.ToArray());
            if (result == -1)
            {
                return false;
            }

            var selected = moveTarget[result];
            if (result == 0)
            {
                selected = await controller.ShowInputBox(PCLLocal.GetString("edit_new_folder"), null, "");
                if (string.IsNullOrEmpty(selected))
                {
                    return false;
                }

                var path = AirComixPath.LocalPath(selected);
                if (PCLFile.DirectoryExists(path))
                {
                    await controller.ShowLocalizedMessageBox("edit_new_folder_already", DialogButtons.OK);
                    return false;
                }

                PCLFile.CreateDirectory(path);
                if (!PCLFile.DirectoryExists(path))
                {
                    return false;
                }
            }

            foreach (var path in selectedList)
            {
                var from = AirComixPath.LocalPath(path);
                var path2 = selected + "/" + path;
                var to = AirComixPath.LocalPath(path2);
                if (PCLFile.FileExists(from))
                {
                    if (PCLFile.MoveFile(from, to))
                    {
                        BookmarkList.FolderChanged(path, path2);
                    }
                }
                else if (PCLFile.DirectoryExists(from))
                {
                    if (PCLFile.MoveDirectory(from, to))
                    {
                        BookmarkList.FolderChanged(path, path2);
                    }
                }
                // ChangeCurrent is called for each item whether or not a move took place.
                bookmark.ChangeCurrent(path2);
            }

            // Clearing the offline cache makes later listings of the moved folders read from disk
            // again.
            AirComixFolderCache.ClearOffline();

            return true;
        }

        /// <summary>
        /// The action sheet's entries depend on state. Index 0 toggles the favorite and returns
        /// false. Only for a non-empty folder, index 1 moves each entry of the cached listing up to
        /// the local root and index 2 empties the folder through DeleteAllLocalClicked. A folder
        /// counts as empty when its local directory is missing or the bookmark reports no
        /// directories.
        /// </summary>
        public static async Task<bool> OfflineFolderAction(IPageUI controller, AirComixBookmark bookmark)
        {
            var isEmpty = !PCLFile.DirectoryExists(AirComixPath.LocalPath(bookmark.Current)) || (bookmark.DirectoryCount() == 0);

            var selected = new List<string>();
            if (LikeList.Contains(bookmark))
            {
                selected.Add(PCLLocal.GetString("favorites_remove"));
            }
            else
            {
                selected.Add(PCLLocal.GetString("favorites_add"));
            }

            if (!isEmpty)
            {
                selected.Add(PCLLocal.GetString("move_to_root"));
                selected.Add(PCLLocal.GetString("delete_all"));
            }

            var result = await controller.ShowActionSheetAsync(null, selected.ToArray());
            if (result == -1)
            {
                return false;
            }

            if (result == 0)
            {
                LikeList.Toggle(bookmark, -1);
                return false;
            }
            else if (result == 1)
            {
                var folder = AirComixFolderCache.TryGet(bookmark);
                if (folder == null)
                {
                    return false;
                }

                foreach (var dir in folder.Directories)
                {
                    // Moves Current/dir to dir at the root; for example, Current "a" and dir "b"
                    // move "a/b" to "b", and bookmarks follow when the move succeeds.
                    var path = $"{bookmark.Current}/{dir}";
                    var from = AirComixPath.LocalPath(path);
                    var to = AirComixPath.LocalPath(dir);
                    if (PCLFile.FileExists(from))
                    {
                        if (PCLFile.MoveFile(from, to))
                        {
                            BookmarkList.FolderChanged(path, dir);
                        }
                    }
                    else if (PCLFile.DirectoryExists(from))
                    {
                        if (PCLFile.MoveDirectory(from, to))
                        {
                            BookmarkList.FolderChanged(path, dir);
                        }
                    }
                }

                AirComixFolderCache.ClearOffline();

                return true;
            }
            else
            {
                return await DeleteAllLocalClicked(controller, bookmark.Current);
            }
        }

        /// <summary>
        /// Only an explicit No cancels; any other result removes the server at index.
        /// </summary>
        public static async Task<bool> DeleteServerAtIndex(IPageUI controller, int index)
        {
            var dr = await controller.ShowLocalizedMessageBox("confirm_delete_server", DialogButtons.YesNo);
            if (dr == DialogResult.No)
            {
                return false;
            }

            ServerList.RemoveAt(index);
            return true;
        }

        /// <summary>
        /// Clears the offline part of the folder cache, then loads the listing without a waiting
        /// indicator, returning true when it loads.
        /// </summary>
        public static async Task<bool> DownloadClicked(IPageUI controller, AirComixBookmark bookmark)
        {
            AirComixFolderCache.ClearOffline();
            return await LoadList(controller, bookmark, false, true) != null;
        }
    }
}
