/*
 * Static entry points the UI calls to browse, read and manage comic books. Each method prompts the
 * user through the controller where needed, updates the folder cache and the bookmark, favorite,
 * server and download lists, and reports back a bool or the bookmark to navigate to. Folder
 * listings come from a bookmark's data source through GetFolder, which sorts and caches them;
 * LoadList adds a waiting indicator and failure messages on top. OpenBook or OpenBook2 sets the
 * view mode with Resize, swaps the image folder by key path and creates the streamer that
 * Streaming, LoadImage and LoadImage2 rely on, so those calls must come after an open. Previous
 * and next volume lookup walks sibling and parent folders depth-first through cached listings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Melvibex.PCLController;

namespace AirComixPCL
{
    public static class AirComixController
    {
        /// <summary>
        /// Created anew on every OpenBook/OpenBook2 call and used by the streaming and
        /// image-loading methods; it starts null, so Streaming, StopStreaming, LoadImage and
        /// LoadImage2 need a book to have been opened first.
        /// </summary>
        static AirComixStreamer streamer = null;
        /// <summary>
        /// Key path of the book whose pages were last opened. OpenBook compares it to decide
        /// whether image folders must be cleared; ClearCache resets it to null so the next open
        /// counts as a new book.
        /// </summary>
        static string lastBook = null;
        /// <summary>
        /// Set only by Resize and read by the mode properties below, so exactly one of them is true
        /// at any time.
        /// </summary>
        static AirComixViewMode currentMode;

        public static string VersionString
        {
            get
            {
                // Produces text of the form "name (number)" from the device's client version name
                // and number.
                return string.Format("{0} ({1})", PCLDevice.GetClientVersionName(), PCLDevice.GetClientVersionNumber());
            }
        }

        /// <summary>
        /// Gets a folder listing cache-first. On a miss it asks the bookmark's data source, sorts
        /// the result and caches it, so every cached listing is already sorted. A null result is
        /// not cached, so the next call asks the data source again.
        /// </summary>
        public static async Task<AirComixFolder> GetFolder(AirComixBookmark bookmark, CancellationToken token)
        {
            AirComixFolder folder = AirComixFolderCache.TryGet(bookmark);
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
        /// Wraps GetFolder for UI use: optional cache bypass, a waiting indicator whose token can
        /// cancel the load, exception logging, and a failure message. It returns null on any
        /// failure.
        /// </summary>
        public static async Task<AirComixFolder> LoadList(IPCLController controller, AirComixBookmark bookmark, bool forceReload = false, bool doNotShowWaiting = false)
        {
            if (forceReload)
            {
                // Forcing a reload drops the cached entry first, so the Contains check below
                // misses and the listing is fetched again.
                AirComixFolderCache.Remove(bookmark, true);
            }

            // A cache hit returns straight away, without a waiting indicator or a token.
            if (AirComixFolderCache.Contains(bookmark))
            {
                return AirComixFolderCache.TryGet(bookmark);
            }

            AirComixFolder folder = null;
            
            // With doNotShowWaiting the token stays None and can never be cancelled, so a failed
            // load always ends in the failure message.
            CancellationToken token = CancellationToken.None;
            if (!doNotShowWaiting)
            {
                token = controller.ShowWaiting(true);
            }
            try
            {
                folder = await GetFolder(bookmark, token);
                // folder is assigned before this return, so the finally block sees the loaded
                // value; after an exception it stays null and the failure branch runs.
                return folder;
            }
            catch (Exception ex)
            {
                PCLLogger.WriteLog(ex.ToString());
                return null;
            }
            finally
            {
                if (!doNotShowWaiting)
                {
                    controller.HideWaiting();
                }
                if (folder == null)
                {
                    // A cancelled load (token set through the waiting indicator) fails silently;
                    // only loads that were not cancelled show a message.
                    if (!token.IsCancellationRequested)
                    {
                        if (bookmark.IsOffline())
                        {
                            // The message box task is handed to SupressWarning instead of being
                            // awaited, so LoadList returns without waiting for the user to close
                            // it.
                            PCLNetwork.SupressWarning(IPCLControllerHelper.ShowLocalizedMessageBox(controller, "fail_load_list_offline", DialogButtons.OK));
                        }
                        else
                        {
                            PCLNetwork.SupressWarning(IPCLControllerHelper.ShowLocalizedMessageBox(controller, "fail_load_list", DialogButtons.OK));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the bookmark at the given list index and returns it when its target can be shown,
        /// or null after telling the user why not.
        /// </summary>
        public static async Task<AirComixBookmark> BookmarkClicked(IPCLController controller, int index)
        {
            AirComixBookmark bookmark = BookmarkList.ItemAtIndex(index);
            // Cloud bookmarks without a stored user name cannot be listed, so the user is asked to
            // log in again and nothing opens.
            if (bookmark.IsCloud() && string.IsNullOrEmpty(bookmark.UserName))
            {
                await IPCLControllerHelper.ShowLocalizedMessageBox(controller, "bookmark_relogin", DialogButtons.OK);
                return null;
            }

            // A bookmark that points at a zip entry is not listed itself. Its parent folder is
            // listed instead, to check that the zip is still there.
            if (AirComixPath.IsZipDir(bookmark.Current))
            {
                // ConfirmDownloadable returns a message when downloading is not possible right
                // now, and null when it is fine to continue.
                string str = DownloadManager.ConfirmDownloadable();
                if (str != null)
                {
                    await controller.ShowMessageBox(str, DialogButtons.OK).ConfigureAwait(false);
                    return null;
                }

                AirComixBookmark parent = bookmark.Parent();
                AirComixFolder folder = await LoadList(controller, parent);

                if (folder != null)
                {
                    // The zip's own name, the last path component of Current, is looked up among
                    // the parent's directory entries. A negative index means it is gone, which is
                    // reported as an offline listing failure.
                    string localPathTemp = AirComixPath.LastPathComponent(bookmark.Current);
                    if (folder.IndexOfDirectory(localPathTemp) >= 0)
                    {
                        return bookmark;
                    }
                    else
                    {
                        await IPCLControllerHelper.ShowLocalizedMessageBox(controller, "fail_load_list_offline", DialogButtons.OK).ConfigureAwait(false);
                    }
                }
                return null;
            }

            AirComixFolder f = await LoadList(controller, bookmark).ConfigureAwait(false);
            if (f != null)
            {
                return bookmark;
            }

            return null;
        }

        /// <summary>
        /// Loads the favorite's listing through LoadList, with its cache and messages, and returns
        /// the bookmark only if a listing was obtained.
        /// </summary>
        public static async Task<AirComixBookmark> LikeClicked(IPCLController controller, AirComixBookmark bookmark)
        {
            AirComixFolder f = await LoadList(controller, bookmark).ConfigureAwait(false);
            if (f != null)
            {
                return bookmark;
            }

            return null;
        }

        /// <summary>
        /// Prompts only while LikeConfirm is set. Answering No aborts, DoNotShow turns the prompt
        /// off for later deletions, and any other answer deletes.
        /// </summary>
        public static async Task<bool> DeleteLikeAtIndex(IPCLController controller, int index)
        {
            if (AirComixOption.LikeConfirm)
            {
                DialogResult result = await IPCLControllerHelper.ShowLocalizedMessageBox(controller, "confirm_delete", DialogButtons.OKCancelDoNotShow).ConfigureAwait(false);
                if (result == DialogResult.No)
                {
                    return false;
                }
                else if (result == DialogResult.DoNotShow)
                {
                    AirComixOption.LikeConfirm = false;
                }
            }
            LikeList.RemoveAt(index);
            return true;
        }
        

        /// <summary>
        /// Deletes one local entry, a file or a folder, named dir inside the bookmark's current
        /// folder, along with the thumbnails of the bookmark and of that entry. It returns false
        /// when nothing exists at the path.
        /// </summary>
        public static async Task<bool> DeleteLocalAtDir(IPCLController controller, AirComixBookmark bookmark, string dir)
        {
            if (AirComixOption.DeleteLocalConfirm)
            {
                DialogResult result = await IPCLControllerHelper.ShowLocalizedMessageBox(controller, "confirm_delete", DialogButtons.OKCancelDoNotShow);
                if (result == DialogResult.No)
                {
                    return false;
                }
                else if (result == DialogResult.DoNotShow)
                {
                    AirComixOption.DeleteLocalConfirm = false;
                }
            }

            // The token returned here is ignored, and the finally block hides the indicator even
            // when the deletion throws.
            controller.ShowWaiting(false);

            try
            {
                return await Task.Run(() =>
                {
                    // Both thumbnails are removed before the existence check, so they are deleted
                    // even when the method later returns false.
                    PCLFile.DeleteFile(bookmark.ThumbnailPath());
                    PCLFile.DeleteFile(bookmark.ThumbnailPathAtDir(dir));

                    if (!string.IsNullOrEmpty(bookmark.Current))
                    {
                        // Entry names are relative to the current folder. With Current "comics"
                        // and dir "vol1.zip", the path becomes "comics/vol1.zip"; at the root, dir
                        // is used as is.
                        dir = bookmark.Current + "/" + dir;
                    }

                    var path = AirComixPath.LocalPath(dir);
                    if (PCLFile.FileExists(path))
                    {
                        PCLFile.DeleteFile(path);
                    }
                    else if (PCLFile.DirectoryExists(path))
                    {
                        PCLFile.DeleteDirectory(path);
                    }
                    else
                    {
                        return false;
                    }
                    return true;
                });
            }
            finally
            {
                controller.HideWaiting();
            }
        }

        /// <summary>
        /// Deletes several entries of the current folder after a single Yes/No confirmation. Unlike
        /// DeleteLocalAtDir, missing entries are skipped without affecting the result, which is
        /// true once the user confirms.
        /// </summary>
        public static async Task<bool> DeleteLocalRange(IPCLController controller, AirComixBookmark bookmark, List<string> list)
        {
            if (await IPCLControllerHelper.ShowLocalizedMessageBox(controller, "confirm_delete_range", DialogButtons.YesNo) != DialogResult.Yes)
            {
                return false;
            }

            controller.ShowWaiting(false);

            // Read once, outside the background task, and applied the same way to every entry in
            // the list.
            bool hasCurrent = !string.IsNullOrEmpty(bookmark.Current);

            await Task.Run(() =>
            {
                foreach (var target in list)
                {
                    string dir = target;
                    if (hasCurrent)
                    {
                        dir = bookmark.Current + "/" + target;
                    }
                    var path = AirComixPath.LocalPath(dir);
                    if (PCLFile.FileExists(path))
                    {
                        PCLFile.DeleteFile(path);
                    }
                    else if (PCLFile.DirectoryExists(path))
                    {
                        PCLFile.DeleteDirectory(path);
                    }
                    // Each entry's thumbnail is removed whether or not the entry itself existed.
                    PCLFile.DeleteFile(bookmark.ThumbnailPathAtDir(target));
                }
                // The bookmark's own thumbnail is deleted once, after all entries are processed.
                PCLFile.DeleteFile(bookmark.ThumbnailPath());
                return;
            });

            controller.HideWaiting();

            return true;
        }

        /// <summary>
        /// Clears the whole bookmark list, but only after an explicit Yes; any other answer leaves
        /// it untouched.
        /// </summary>
        public static async Task<bool> DeleteAllBookmarkClicked(IPCLController controller)
        {
            if (await IPCLControllerHelper.ShowLocalizedMessageBox(controller, "confirm_delete_all_bookmarks", DialogButtons.YesNo).ConfigureAwait(false) == DialogResult.Yes)
            {
                BookmarkList.RemoveAll();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same confirmation scheme as DeleteLikeAtIndex, controlled by the DeleteBookmarkConfirm
        /// option.
        /// </summary>
        public static async Task<bool> DeleteBookmarkAtIndex(IPCLController controller, int index)
        {
            if (AirComixOption.DeleteBookmarkConfirm)
            {
                DialogResult result = await IPCLControllerHelper.ShowLocalizedMessageBox(controller, "confirm_delete_bookmark", DialogButtons.OKCancelDoNotShow).ConfigureAwait(false);
                if (result == DialogResult.No)
                {
                    return false;
                }
                else if (result == DialogResult.DoNotShow)
                {
                    AirComixOption.DeleteBookmarkConfirm = false;
                }
            }

            BookmarkList.RemoveAt(index);
            return true;
        }

        /// <summary>
        /// One confirmation covers the whole range, and it shares the DeleteBookmarkConfirm option
        /// with single deletions, so DoNotShow here also silences DeleteBookmarkAtIndex.
        /// </summary>
        public static async Task<bool> DeleteBookmarkRange(IPCLController controller, List<AirComixBookmark> range)
        {
            if (AirComixOption.DeleteBookmarkConfirm)
            {
                DialogResult result = await IPCLControllerHelper.ShowLocalizedMessageBox(controller, "confirm_delete_bookmark", DialogButtons.OKCancelDoNotShow).ConfigureAwait(false);
                if (result == DialogResult.No)
                {
                    return false;
                }
                else if (result == DialogResult.DoNotShow)
                {
                    AirComixOption.DeleteBookmarkConfirm = false;
                }
            }
            BookmarkList.RemoveRange(range);
            return true;
        }

        /// <summary>
        /// Clears the favorites list only after an explicit Yes.
        /// </summary>
        public static async Task<bool> DeleteAllLikeClicked(IPCLController controller)
        {
            if (await IPCLControllerHelper.ShowLocalizedMessageBox(controller, "confirm_delete_all_favorites", DialogButtons.YesNo).ConfigureAwait(false) == DialogResult.Yes)
            {
                LikeList.RemoveAll();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes everything under the local root, or under the given subfolder of it, after a
        /// Yes/No confirmation.
        /// </summary>
        public static async Task<bool> DeleteAllLocalClicked(IPCLController controller, string folder = null)
        {
            if (await IPCLControllerHelper.ShowLocalizedMessageBox(controller, "confirm_delete_all", DialogButtons.YesNo) != DialogResult.Yes)
            {
                return false;
            }

            controller.ShowWaiting(false);

            var path = AirComixPath.LocalRootFolder;
            if (folder != null)
            {
                // With folder "comics/old", the path becomes LocalRootFolder + "/comics/old".
                path += "/" + folder;
            }

            await Task.Run(() =>
            {
                // Files are removed first, then directories, so each directory is handled after
                // its files are gone.
                foreach (var file in PCLFile.EnumerateFiles(path, "*.*", true))
                {
                    PCLFile.DeleteFile(file);
                }
                foreach (var dir in PCLFile.EnumerateDirs(path, "*.*", true))
                {
                    PCLFile.DeleteDirectory(dir);
                }
                return;
            });

            controller.HideWaiting();

            return true;
        }

        /// <summary>
        /// Decides whether a zip may be streamed. It returns false when downloading is blocked or
        /// the user declines.
        /// </summary>
        public static async Task<bool> ZipFileClicked(IPCLController controller, AirComixBookmark bookmark, string dir)
        {
            string str = DownloadManager.ConfirmDownloadable();
            if (str != null)
            {
                await controller.ShowMessageBox(str, DialogButtons.OK).ConfigureAwait(false);
                return false;
            }
            // Two-stage confirmation. While ZipStreamingConfirm2 is set, a Yes/No prompt can
            // cancel, and answering anything but No clears that flag. After that, an OK/DoNotShow
            // prompt only informs and can switch the whole confirmation off.
            if (AirComixOption.ZipStreamingConfirm)
            {
                if (AirComixOption.ZipStreamingConfirm2)
                {
                    if (await IPCLControllerHelper.ShowLocalizedMessageBox(controller, "confirm_zipstreaming", DialogButtons.YesNo) == DialogResult.No)
                    {
                        return false;
                    }
                    AirComixOption.ZipStreamingConfirm2 = false;
                }
                else
                {
                    if (await IPCLControllerHelper.ShowLocalizedMessageBox(controller, "confirm_zipstreaming", DialogButtons.OKDoNotShow) == DialogResult.DoNotShow)
                    {
                        AirComixOption.ZipStreamingConfirm = false;
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// Builds the child bookmark for nextDir and returns it only if its listing loads, so the
        /// caller navigates only into folders that can be shown.
        /// </summary>
        public static async Task<AirComixBookmark> FolderClicked(IPCLController controller, AirComixBookmark bookmark, string nextDir)
        {
            AirComixBookmark next = bookmark.Child(nextDir);
            AirComixFolder f = await LoadList(controller, next).ConfigureAwait(false);
            if (f != null)
            {
                return next;
            }
            return null;
        }

        /// <summary>
        /// Reports whether the server bookmark's listing could be loaded, optionally bypassing the
        /// cache.
        /// </summary>
        public static async Task<bool> ServerClicked(IPCLController controller, AirComixBookmark bookmark, bool forceReload = false)
        {
            AirComixFolder f = await LoadList(controller, bookmark, forceReload).ConfigureAwait(false);
            
            if (f != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Index-based variant: it looks the bookmark up in ServerList and returns it on success
        /// instead of a bool.
        /// </summary>
        public static async Task<AirComixBookmark> ServerClicked(IPCLController controller, int index, bool forceReload = false)
        {
            AirComixBookmark bookmark = ServerList.ItemAtIndex(index);
            AirComixFolder f = await LoadList(controller, bookmark, forceReload).ConfigureAwait(false);

            if (f != null)
            {
                return bookmark;
            }
            return null;
        }

        /// <summary>
        /// Depth-first search for the last book at or below bookmark. A folder that is itself a
        /// book returns the bookmark; otherwise subfolders are tried from the last to the first,
        /// and the first hit wins.
        /// </summary>
        static async Task<AirComixBookmark> FindLastBook(AirComixBookmark bookmark, CancellationToken token)
        {
            var folder = await GetFolder(bookmark, token).ConfigureAwait(false);
            if (folder == null)
            {
                return null;
            }

            if (folder.IsBook())
            {
                return bookmark;
            }

            if (folder.DirectoryCount() == 0)
            {
                return null;
            }
            
            for (int i = folder.DirectoryCount() - 1; i >= 0; i--)
            {
                var dir = folder.DirectoryAtIndex(i);
                var b = bookmark.Child(dir);
                // A zip entry counts as a book without loading its listing, which saves a data
                // source round trip per zip.
                if (AirComixPath.IsZipDir(b.Current))
                {
                    return b;
                }
                b = await FindLastBook(b, token).ConfigureAwait(false);
                if (b != null)
                {
                    return b;
                }
            }
            
            return null;
        }

        /// <summary>
        /// Mirror of FindLastBook that tries subfolders from the first onward. With subfolders [a,
        /// b] where a holds no book, it descends into a, finds nothing, then returns b's first
        /// book.
        /// </summary>
        static async Task<AirComixBookmark> FindFirstBook(AirComixBookmark bookmark, CancellationToken token)
        {
            var folder = await GetFolder(bookmark, token).ConfigureAwait(false);
            if (folder == null)
            {
                return null;
            }

            if (folder.IsBook())
            {
                return bookmark;
            }

            if (folder.DirectoryCount() == 0)
            {
                return null;
            }

            for (int i = 0; i < folder.DirectoryCount(); i++)
            {
                var dir = folder.DirectoryAtIndex(i);
                var b = bookmark.Child(dir);
                if (AirComixPath.IsZipDir(b.Current))
                {
                    return b;
                }
                b = await FindFirstBook(b, token).ConfigureAwait(false);
                if (b != null)
                {
                    return b;
                }
            }
            return null;
        }

        /// <summary>
        /// Finds the book just before bookmark in reading order. It checks the siblings before it
        /// at each level, the nearest first, taking a zip directly or the last book inside a
        /// folder, then climbs to the parent. It stops after handling the level whose parent is the
        /// root.
        /// </summary>
        static async Task<AirComixBookmark> FindPrevFolder(AirComixBookmark bookmark, CancellationToken token)
        {
            while (true)
            {
                var parent = bookmark.Parent();
                var parentFolder = await GetFolder(parent, token).ConfigureAwait(false);
                if (parentFolder == null)
                {
                    return null;
                }
                // The loop starts one below the current entry's index. For an index of 3 it visits
                // 2, 1 and 0; at index 0 it visits nothing and the search moves up a level.
                for (var i = parentFolder.IndexOfDirectory(bookmark.Title()); --i >= 0; )
                {
                    var b = parent.Child(parentFolder.DirectoryAtIndex(i));
                    if (AirComixPath.IsZipDir(b.Current))
                    {
                        return b;
                    }

                    var last = await FindLastBook(b, token).ConfigureAwait(false);
                    if (last != null)
                    {
                        return last;
                    }
                }
                // The next round searches the parent's siblings, so a book in an earlier branch of
                // the tree can be found. The loop ends once the root is reached, because the root
                // has no siblings.
                bookmark = parent;
                if (bookmark.IsRoot())
                {
                    break;
                }
            }
            return null;
        }

        /// <summary>
        /// Counterpart of FindPrevFolder that scans the following siblings, nearest first, and
        /// takes a zip directly or the first book inside a folder before climbing to the parent.
        /// </summary>
        static async Task<AirComixBookmark> FindNextFolder(AirComixBookmark bookmark, CancellationToken token)
        {
            while (true)
            {
                var parent = bookmark.Parent();
                var parentFolder = await GetFolder(parent, token).ConfigureAwait(false);
                if (parentFolder == null)
                {
                    return null;
                }

                // The loop starts one past the current entry. For an index of 2 among 5 entries it
                // visits 3 and 4.
                for (var i = parentFolder.IndexOfDirectory(bookmark.Title()); ++i < parentFolder.DirectoryCount(); )
                {
                    var b = parent.Child(parentFolder.DirectoryAtIndex(i));
                    if (AirComixPath.IsZipDir(b.Current))
                    {
                        return b;
                    }

                    var first = await FindFirstBook(b, token).ConfigureAwait(false);
                    if (first != null)
                    {
                        return first;
                    }
                }
                bookmark = parent;
                if (bookmark.IsRoot())
                {
                    break;
                }
            }
            return null;
        }


        /// <summary>
        /// Moves to the previous volume and opens it through AirComixLink. When toLastPage is set,
        /// the volume opens on its final page.
        /// </summary>
        public static async Task<bool> PrevBookClicked(IPCLController controller, AirComixBookmark bookmark, bool toLastPage)
        {
            // Here the flag works the other way from the other options: the prompt appears while
            // VolumeConfirm is false, and DoNotShow sets it to true. The same flag controls the
            // next-volume prompt.
            if (!AirComixOption.VolumeConfirm)
            {
                var r = await IPCLControllerHelper.ShowLocalizedMessageBox(controller, "ALERT_PREV_VOLUME", DialogButtons.OKCancelDoNotShow);
                if (r == DialogResult.No)
                {
                    return false;
                }
                else if (r == DialogResult.DoNotShow)
                {
                    AirComixOption.VolumeConfirm = true;
                }
            }
           
            // Separates a thrown failure (success false, which shows the load failure message)
            // from a search that found nothing (prev null, which shows the no-previous-book
            // message).
            bool success = true;

            var token = controller.ShowWaiting(true);

            AirComixBookmark prev = null;

            try
            {
                prev = await FindPrevFolder(bookmark, token);

                if (prev != null)
                {
                    // An explicit reading direction carries over from the current volume; None
                    // leaves the target's own direction.
                    if (bookmark.ReadingDirection != AirComixReadingDirection.None)
                    {
                        prev.ReadingDirection = bookmark.ReadingDirection;
                    }

                    if (toLastPage)
                    {
                        // With FileCount 20, Position becomes 19, the last page.
                        prev.Position = prev.FileCount() - 1;
                    }

                    AirComixLink.ToVolume(prev);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                success = false;
                PCLLogger.WriteLog(ex.ToString());
                return false;
            }
            finally
            {
                controller.HideWaiting();
                // Messages are skipped when the user cancelled through the waiting indicator. Both
                // are passed to SupressWarning, so the method does not wait for them to be closed.
                if (!token.IsCancellationRequested)
                {
                    if (!success)
                    {
                        PCLNetwork.SupressWarning(IPCLControllerHelper.ShowLocalizedMessageBox(controller, "fail_load_list", DialogButtons.OK));
                    }
                    else if (prev == null)
                    {
                        PCLNetwork.SupressWarning(IPCLControllerHelper.ShowLocalizedMessageBox(controller, "no_prev_book", DialogButtons.OK));
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as PrevBookClicked but forward, always starting at the target's current
        /// position.
        /// </summary>
        public static async Task<bool> NextBookClicked(IPCLController controller, AirComixBookmark bookmark)
        {
            if (!AirComixOption.VolumeConfirm)
            {
                var r = await IPCLControllerHelper.ShowLocalizedMessageBox(controller, "ALERT_NEXT_VOLUME", DialogButtons.OKCancelDoNotShow);
                if (r == DialogResult.No)
                {
                    return false;
                }
                else if (r == DialogResult.DoNotShow)
                {
                    AirComixOption.VolumeConfirm = true;
                }
            }

            bool success = true;

            var token = controller.ShowWaiting(true);

            AirComixBookmark next = null;

            try
            {
                next = await FindNextFolder(bookmark, token);
                if (next != null)
                {
                    if (bookmark.ReadingDirection != AirComixReadingDirection.None)
                    {
                        next.ReadingDirection = bookmark.ReadingDirection;
                    }
                    AirComixLink.ToVolume(next);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                success = false;
                PCLLogger.WriteLog(ex.ToString());
                return false;
            }
            finally
            {
                controller.HideWaiting();
                if (!token.IsCancellationRequested)
                {
                    if (!success)
                    {
                        PCLNetwork.SupressWarning(IPCLControllerHelper.ShowLocalizedMessageBox(controller, "fail_load_list", DialogButtons.OK));
                    }
                    else if (next == null)
                    {
                        PCLNetwork.SupressWarning(IPCLControllerHelper.ShowLocalizedMessageBox(controller, "no_next_book", DialogButtons.OK));
                    }
                }
            }
        }

        static void SpaceCheck()
        {
            // The threshold is 100 * 1000 * 1024 = 102,400,000. When CheckFreespace reports less
            // space than that, the download data source's free-space command runs, if it has one.
            if (!PCLDevice.CheckFreespace(100 * 1000 * 1024L))
            {
                DownloadDataSource.Instance.FreespaceCommand?.Execute(null);
            }
        }

        /// <summary>
        /// Opens a book for reading. It sets the view mode for the size given, clears images cached
        /// for another book, creates a fresh streamer and loads 4 pages from the bookmark's
        /// position behind a waiting indicator.
        /// </summary>
        public static async Task<bool> OpenBook(IPCLController controller, AirComixBookmark bookmark, double width, double height)
        {
            Resize(width, height);

            string folderToDelete = null;
            string strKey = bookmark.KeyPath();
            // When the key differs, the new book's image folder is cleared before loading, and the
            // old book's folder is only noted here. It is cleared after the first pages load, so
            // the old folder is not cleaned up while the user is waiting.
            if (strKey != lastBook)
            {
                PCLFile.ClearDirectory(bookmark.ImageFolder());
                if (lastBook != null)
                {
                    folderToDelete = Path.Combine(AirComixPath.ImageFolder, lastBook);
                }
                lastBook = strKey;
            }

            streamer = new AirComixStreamer();
            bool result = await LoadImage(controller, bookmark, 4, false).ConfigureAwait(false);

            if (folderToDelete != null)
            {
                PCLFile.ClearDirectory(folderToDelete);
            }

            // The free-space check runs only when LTECheck returns false, meaning the book is
            // offline or the network is not mobile; on mobile data the user gets the toast
            // instead.
            if (!LTECheck(controller, bookmark.IsOffline()))
            {
                SpaceCheck();
            }
            

            return result;
        }

        /// <summary>
        /// Variant of OpenBook that takes a caller-owned cancellation token and loads through
        /// LoadImage2, which shows no waiting indicator of its own.
        /// </summary>
        public static async Task<bool> OpenBook2(IPCLController controller, AirComixBookmark bookmark, double width, double height, CancellationToken token)
        {
            Resize(width, height);

            string folderToDelete = null;
            string strKey = bookmark.KeyPath();
            if (strKey != lastBook)
            {
                PCLFile.ClearDirectory(bookmark.ImageFolder());
                if (lastBook != null)
                {
                    folderToDelete = Path.Combine(AirComixPath.ImageFolder, lastBook);
                }
                lastBook = strKey;
            }

            streamer = new AirComixStreamer();
            bool result = await LoadImage2(controller, bookmark, 4, false, token).ConfigureAwait(false);

            if (folderToDelete != null)
            {
                PCLFile.ClearDirectory(folderToDelete);
            }

            if (!LTECheck(controller, bookmark.IsOffline()))
            {
                SpaceCheck();
            }


            return result;
        }

        /// <summary>
        /// Returns true, after showing a 2-second toast, only for an online book on mobile data.
        /// Offline books always return false.
        /// </summary>
        static bool LTECheck(IPCLController controller, bool isOffline)
        {
            if (isOffline)
            {
                return false;
            }
            if (PCLNetwork.GetNetworkStatus() == NetworkStatus.Mobile)
            {
                IPCLControllerHelper.ShowLocalizedToast(controller, "ALERT_INTERNET_NOWIFI", 2.0);
                return true;
            }

            return false;
        }

        public static void Streaming(AirComixBookmark bookmark)
        {
            // Streaming starts at the page after the current position, because the current page is
            // loaded by LoadImage.
            streamer.Streaming(bookmark, bookmark.Position + 1);
        }

        public static void StopStreaming(AirComixBookmark bookmark)
        {
            streamer.Stop();
        }

        public static void StopZipStreaming()
        {
            if (streamer != null)
            {
                streamer.StopZipStreaming();
            }
        }

        /// <summary>
        /// Loads count pages from the bookmark's position with the caller's token and no waiting
        /// indicator. It awaits the failure message before returning false, unless the token was
        /// cancelled; exceptions are logged and give false without a message.
        /// </summary>
        public static async Task<bool> LoadImage2(IPCLController controller, AirComixBookmark bookmark, int count, bool forceReload, CancellationToken token)
        {
            try
            {
                bool success = await streamer.LoadImage(bookmark, bookmark.Position, count, forceReload, token);
                if ((forceReload && success) && bookmark.IsOffline())
                {
                    // After a successful forced reload of an offline book, the method waits 77 ms
                    // before returning.
                    await Task.Delay(77);
                }
                if (!success && !token.IsCancellationRequested)
                {
                    await IPCLControllerHelper.ShowLocalizedMessageBox(controller, "fail_load_file", DialogButtons.OK);
                }
                return success;
            }
            catch (Exception ex)
            {
                PCLLogger.WriteLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Same load as LoadImage2, but the token comes from the waiting indicator it shows. The
        /// failure message in the finally block is not awaited and also appears after an exception,
        /// since success stays false then.
        /// </summary>
        public static async Task<bool> LoadImage(IPCLController controller, AirComixBookmark bookmark, int count, bool forceReload)
        {
            var token = controller.ShowWaiting(true);

            bool success = false;

            try
            {
                success = await streamer.LoadImage(bookmark, bookmark.Position, count, forceReload, token);
                if ((forceReload && success) && bookmark.IsOffline())
                {
                    await Task.Delay(77);
                }
                return success;
            }
            catch (Exception ex)
            {
                PCLLogger.WriteLog(ex.ToString());
                return false;
            }
            finally
            {
                controller.HideWaiting();
                if (!success && !token.IsCancellationRequested)
                {
                    PCLNetwork.SupressWarning(IPCLControllerHelper.ShowLocalizedMessageBox(controller, "fail_load_file", DialogButtons.OK));
                }
            }
        }

        /// <summary>
        /// Fetches a thumbnail into localPath. It first downloads the original next to it with a
        /// ".org" suffix, then scales it to 50x70 times density. It returns false when the network
        /// rules forbid the download or either step fails.
        /// </summary>
        public static async Task<bool> LoadThumbnail(AirComixBookmark bookmark, string remotePath, string localPath, float density)
        {
            // Offline bookmarks skip the network checks. Online ones need a network, and on mobile
            // data they also need the Allow3gThumbnail option.
            if (!bookmark.IsOffline())
            {
                NetworkStatus status = PCLNetwork.GetNetworkStatus();
                if (status == NetworkStatus.Disabled)
                {
                    return false;
                }
                if (!AirComixOption.Allow3gThumbnail && status == NetworkStatus.Mobile)
                {
                    return false;
                }
            }

            var orgPath = localPath + ".org";

            // The download is cancelled after 10000 ms.
            var cts = new CancellationTokenSource(10000);

            bool success = await bookmark.DataSource().GetThumbnail(bookmark, remotePath, orgPath, cts.Token).ConfigureAwait(false);
            if (success)
            {
                // The size is truncated to an int. Density 2.0 gives 100x140, and density 1.5
                // gives 75x105.
                success = await PCLImage.MakeThumbnailAsync(orgPath, localPath, (int)(50 * density), (int)(70 * density)).ConfigureAwait(false);
            }
            // The temporary original is deleted whether or not the download or scaling succeeded.
            PCLFile.DeleteFile(orgPath);
            return success;
        }

        /// <summary>
        /// Chooses the view mode from the window size and the options, and returns true when the
        /// mode changed. Any window not wider than its height minus 100 is one-page mode. Otherwise
        /// the options decide, in the order vertical, two-page, landscape, original. For example,
        /// 768x1024 gives 768 &lt;= 924, which is one-page mode; 1024x768 falls through to the
        /// options.
        /// </summary>
        public static bool Resize(double width, double height)
        {
            var prevMode = currentMode;

            if (width <= height - 100)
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
            
            return currentMode != prevMode;
        }

        public static bool VerticalMode
        {
            get
            {
                return currentMode == AirComixViewMode.VerticalMode;
            }
        }

        public static bool OnePageMode
        {
            get
            {
                return currentMode == AirComixViewMode.OnePageMode;
            }
        }

        public static bool OriginalMode
        {
            get
            {
                return currentMode == AirComixViewMode.OriginalMode;
            }
        }

        public static bool TwoPageMode
        {
            get
            {
                return currentMode == AirComixViewMode.TwoPageMode;
            }
        }

        public static bool LandscapeMode
        {
            get
            {
                return currentMode == AirComixViewMode.LandscapeMode;
            }
        }

        /// <summary>
        /// Advances one step. A half-size page first moves to its second half without changing
        /// Position; otherwise Position moves by 1, or by 2 for a two-page spread. For example,
        /// Position 3 with 6 files and Two gives 5, which is allowed, while Position 4 gives 6,
        /// which is past index 5 and returns false with the bookmark unchanged.
        /// </summary>
        public static bool ToNextPage(AirComixBookmark bookmark, AirComixPageSize pageSize)
        {
            if (pageSize == AirComixPageSize.Half && !bookmark.IsLastHalf)
            {
                bookmark.IsLastHalf = true;
                return true;
            }

            int pos = bookmark.Position + 1;
            if (pageSize == AirComixPageSize.Two)
            {
                pos++;
            }
            if (pos > bookmark.FileCount() - 1)
            {
                return false;
            }
            // Every real page change starts at the first half of the new page.
            bookmark.IsLastHalf = false;
            bookmark.Position = pos;
            return true;
        }

        /// <summary>
        /// Steps back. The second half of a half-size page goes back to its first half; otherwise
        /// Position moves back 1, or 2 when the previous page is a two-page spread. For example,
        /// Position 3 with a previous Two gives 1, while Position 1 with Two gives -1 and returns
        /// false.
        /// </summary>
        public static bool ToPrevPage(AirComixBookmark bookmark, AirComixPageSize currentPageSize, AirComixPageSize prevPageSize)
        {
            if (bookmark.IsLastHalf && currentPageSize == AirComixPageSize.Half)
            {
                bookmark.IsLastHalf = false;
                return true;
            }

            int pos = bookmark.Position - 1;
            if (prevPageSize == AirComixPageSize.Two)
            {
                pos--;
            }
            if (pos < 0)
            {
                return false;
            }
            // The bookmark lands on the second half of the earlier page, so stepping back through
            // a split page shows its halves in reverse order.
            bookmark.IsLastHalf = true;
            bookmark.Position = pos;
            return true;
        }

        /// <summary>
        /// After a Yes confirmation, clears the thumbnail and image folders and the bookmarks'
        /// thumbnails in the background, then awaits a completion message.
        /// </summary>
        public static async Task ClearCache(IPCLController controller)
        {
            if (await IPCLControllerHelper.ShowLocalizedMessageBox(controller, "clearcache_confirm", DialogButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            controller.ShowWaiting(false);

            // With lastBook reset, the next OpenBook treats any book as new and clears its image
            // folder.
            lastBook = null;
            await Task.Run(() =>
            {
                PCLFile.ClearDirectory(AirComixPath.ThumbnailFolder);
                PCLFile.ClearDirectory(AirComixPath.ImageFolder);
                BookmarkList.ClearThumbnail();
            });

            controller.HideWaiting();

            await IPCLControllerHelper.ShowLocalizedMessageBox(controller, "clearcache_complete", DialogButtons.OK).ConfigureAwait(false);
        }

        /// <summary>
        /// Adds the entry dir under the bookmark to the download queue, or takes it off if it is
        /// already queued. Removal needs no confirmation; adding uses the DownloadConfirm option
        /// like the other optional prompts.
        /// </summary>
        public static async Task<bool> ToggleDownload(IPCLController controller, AirComixBookmark bookmark, string dir)
        {
            if (!bookmark.DataSource().SupportDownload(bookmark))
            {
                await IPCLControllerHelper.ShowLocalizedMessageBox(controller, "download_banned", DialogButtons.OK);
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
                var r = await IPCLControllerHelper.ShowLocalizedMessageBox(controller, "confirm_download", DialogButtons.OKCancelDoNotShow);
                if (r == DialogResult.No)
                {
                    return false;
                }
                else if (r == DialogResult.DoNotShow)
                {
                    AirComixOption.DownloadConfirm = false;
                }
            }

            DownloadManager.Add(bookmark.Child(dir));
            return true;
        }

        /// <summary>
        /// Queues several bookmarks after one Yes/No prompt. Only the first bookmark's data source
        /// decides whether downloading is allowed, so the list must hold at least one item.
        /// </summary>
        public static async Task<bool> DownloadSelected(IPCLController controller, List<AirComixBookmark> bookmarks)
        {
            if (!bookmarks[0].DataSource().SupportDownload(bookmarks[0]))
            {
                await IPCLControllerHelper.ShowLocalizedMessageBox(controller, "download_banned", DialogButtons.OK);
                return false;
            }

            var r = await IPCLControllerHelper.ShowLocalizedMessageBox(controller, "confirm_download", DialogButtons.YesNo);
            if (r == DialogResult.No)
            {
                return false;
            }

            DownloadManager.AddRange(bookmarks);
            return true;
        }

        /// <summary>
        /// Runs at startup. It resumes downloads if needed, then either handles a changed version
        /// (migrating lists and showing the update notice) or follows a pending link.
        /// </summary>
        public static async Task AppStarted(IPCLController controller)
        {
            DownloadManager.PlayIfNeed();

            string currentVersion = PCLDevice.GetClientVersionNumber().ToString();
            string lastVersion = PCLSaver.LoadObject<string>("NewAirComixLastVersion2", null);
            if (currentVersion != lastVersion)
            {
                // Lists are migrated only when a stored version exists and contains a '.', and a
                // first install with nothing stored skips it. The current value is a version
                // number converted to a string.
                if (!string.IsNullOrEmpty(lastVersion) && lastVersion.Contains("."))
                {
                    BookmarkList.Migrate();
                    ServerList.Migrate();
                }

                // The new version is stored only when the notice returns OK, so any other result
                // shows the notice again on the next launch.
                if (await controller.ShowMessageBox(PCLLocal.GetString("UPDATE_NOTICE"), DialogButtons.OK).ConfigureAwait(false) == DialogResult.OK)
                {
                    PCLSaver.SaveObject("NewAirComixLastVersion2", currentVersion);
                }
            }
            else if (AirComixLink.CheckLink() != null && !AirComixOption.PasswordLocked)
            {
                PCLUtil.SendSignal("GoToLink", null);
            }
        }

        #region localpath
        /// <summary>
        /// Asks for a name and creates that folder relative to the local root. An empty input or an
        /// existing folder gives false. The result is whether the folder exists after the create
        /// call.
        /// </summary>
        public static async Task<bool> NewFolderClicked(IPCLController controller)
        {
            var str = await controller.ShowInputBox(PCLLocal.GetString("edit_new_folder"), null, null);
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }

            var localPath = AirComixPath.LocalPath(str);

            if (PCLFile.DirectoryExists(localPath))
            {
                await IPCLControllerHelper.ShowLocalizedMessageBox(controller, "edit_new_folder_already", DialogButtons.OK);
                return false;
            }

            PCLFile.CreateDirectory(localPath);

            return PCLFile.DirectoryExists(localPath);
        }

        /// <summary>
        /// Moves the selected entries into another local folder, or a newly named one, and updates
        /// bookmarks that point at them. It needs the bookmark's listing to be in the cache already
        /// and returns false otherwise.
        /// </summary>
        public static async Task<bool> MoveToFolderClicked(IPCLController controller, AirComixBookmark bookmark, List<string> selectedList)
        {
            var folder = AirComixFolderCache.TryGet(bookmark);
            if (folder == null)
            {
                return false;
            }

            var moveTarget = new List<string>();
            moveTarget.Add(PCLLocal.GetString("edit_new_folder"));
            // Move targets are cached entries that are not selected and exist as local
            // directories. Index 0 always offers creating a new folder.
            foreach (var dir in folder.Directories)
            {
                if (!selectedList.Contains(dir) && PCLFile.DirectoryExists(AirComixPath.LocalPath(dir)))
                {
                    moveTarget.Add(dir);
                }
            }

            string target = null;

            var index = await controller.ShowActionSheetAsync(null, moveTarget.ToArray());
            // An index of -1 means the action sheet was dismissed without a choice.
            if (index == -1)
            {
                return false;
            }
            target = moveTarget[index];

            if (index == 0)
            {
                target = await controller.ShowInputBox(PCLLocal.GetString("edit_new_folder"), null, null);
                if (string.IsNullOrEmpty(target))
                {
                    return false;
                }

                var localPath2 = AirComixPath.LocalPath(target);

                if (PCLFile.DirectoryExists(localPath2))
                {
                    await IPCLControllerHelper.ShowLocalizedMessageBox(controller, "edit_new_folder_already", DialogButtons.OK);
                    return false;
                }

                PCLFile.CreateDirectory(localPath2);

                if (!PCLFile.DirectoryExists(localPath2))
                {
                    return false;
                }
            }

            foreach (var name in selectedList)
            {
                var from = AirComixPath.LocalPath(name);
                // Names are resolved relative to the local root, and each entry keeps its name
                // inside the target. For example, "vol1" moved to "old" becomes "old/vol1".
                var to = target + "/" + name;
                var localTo = AirComixPath.LocalPath(to);

                if (PCLFile.FileExists(from))
                {
                    if (PCLFile.MoveFile(from, localTo))
                    {
                        // Bookmarks are repointed only when the move reported success.
                        BookmarkList.FolderChanged(name, to);
                    }
                }
                else if (PCLFile.DirectoryExists(from))
                {
                    if (PCLFile.MoveDirectory(from, localTo))
                    {
                        BookmarkList.FolderChanged(name, to);
                    }
                }
                // This runs for each selected entry whatever the move result, so Current ends up
                // as the path of the last entry in the list.
                bookmark.ChangeCurrent(to);
            }
            // Offline listings in the cache are dropped, so both the source and target folders
            // load again with the moved entries.
            AirComixFolderCache.ClearOffline();
            return true;
        }

        /// <summary>
        /// Shows the action menu for a local folder: a favorites toggle, plus "move to root" and
        /// "delete all" when the folder has contents. It returns true only when the listing
        /// changed.
        /// </summary>
        public static async Task<bool> OfflineFolderAction(IPCLController controller, AirComixBookmark bookmark)
        {
            // A folder that is missing or has no directory entries gets only the favorites item,
            // so indexes 1 and 2 cannot be chosen.
            bool hasNoContents = (!PCLFile.DirectoryExists(AirComixPath.LocalPath(bookmark.Current)) || bookmark.DirectoryCount() == 0);

            var menus = new List<string>();
            if (LikeList.Contains(bookmark))
            {
                menus.Add(PCLLocal.GetString("favorites_remove"));
            }
            else
            {
                menus.Add(PCLLocal.GetString("favorites_add"));
            }

            if (!hasNoContents)
            {
                menus.Add(PCLLocal.GetString("move_to_root"));
                menus.Add(PCLLocal.GetString("delete_all"));
            }

            var index = await controller.ShowActionSheetAsync(null, menus.ToArray());

            if (index == -1)
            {
                return false;
            }

            if (index == 0)
            {
                // The favorites toggle returns false because the folder listing itself did not
                // change.
                LikeList.Toggle(bookmark, -1);
                return false;
            }

            if (index == 1)
            {
                var folder = AirComixFolderCache.TryGet(bookmark);
                if (folder == null)
                {
                    return false;
                }

                // Every entry of the current folder moves to the root under its own name. For
                // example, "comics/vol1" becomes "vol1", and bookmarks follow each successful
                // move.
                foreach (var dir in folder.Directories)
                {
                    var from = bookmark.Current + "/" + dir;
                    var localFrom = AirComixPath.LocalPath(from);
                    var localTo = AirComixPath.LocalPath(dir);
                    if (PCLFile.FileExists(localFrom))
                    {
                        if (PCLFile.MoveFile(localFrom, localTo))
                        {
                            BookmarkList.FolderChanged(from, dir);
                        }
                    }
                    else if (PCLFile.DirectoryExists(localFrom))
                    {
                        if (PCLFile.MoveDirectory(localFrom, localTo))
                        {
                            BookmarkList.FolderChanged(from, dir);
                        }
                    }
                }
                AirComixFolderCache.ClearOffline();
                return true;
            }

            // The only remaining choice is index 2, "delete all", which confirms and empties this
            // folder through DeleteAllLocalClicked.
            return await DeleteAllLocalClicked(controller, bookmark.Current);
        }
        #endregion
        
        /// <summary>
        /// Only an explicit No cancels; any other answer removes the server at that index.
        /// </summary>
        public static async Task<bool> DeleteServerAtIndex(IPCLController controller, int index)
        {
            if (await IPCLControllerHelper.ShowLocalizedMessageBox(controller, "confirm_delete_server", DialogButtons.YesNo).ConfigureAwait(false) == DialogResult.No)
            {
                return false;
            }

            ServerList.RemoveAt(index);
            return true;
        }

        /// <summary>
        /// Drops cached offline listings and reloads this bookmark's listing without a waiting
        /// indicator. It returns whether a listing was obtained; a failure still shows a message,
        /// because without the indicator the token cannot be cancelled.
        /// </summary>
        public static async Task<bool> DownloadClicked(IPCLController controller, AirComixBookmark bookmark)
        {
            AirComixFolderCache.ClearOffline();
            var folder = await LoadList(controller, bookmark, doNotShowWaiting: true).ConfigureAwait(false);
            return folder != null;
        }
    }
}
