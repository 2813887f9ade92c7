/*
 * Shows the entries of one folder bookmark, loads them through AirComixController, and opens
 * sub-folders as new list pages and books as modal book pages. The view model is filled from the
 * folder cache at construction when possible, and otherwise by ReloadList. A pending AirComixLink
 * is followed one step per page in OnResume through CheckLink, which hands the step to ReloadList
 * through focusFolder. Thumbnails load one per pass in a self-rescheduling loop that the paused
 * flag stops and thumbnailLocker keeps from running twice at once.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Melvibex.PCLController;

using Xamarin.Forms;

namespace AirComixForms
{
    public class ListPage : AirComixPage
    {
        /// <summary>
        /// Title view captured on Android pause so OnResume can put it back.
        /// </summary>
        View _titleView;
        /// <summary>
        /// When true, TryLazyLoad exits at once; set by OnPause and ShowBookPage, and cleared only
        /// in OnResume once no link step has taken over navigation.
        /// </summary>
        bool paused = false;

        /// <summary>
        /// Pauses thumbnail loading before the book page covers the list, and resumes the bookmark
        /// from its BookmarkList entry when one exists. OpenBook is awaited only after the modal
        /// push has completed.
        /// </summary>
        protected async Task ShowBookPage(AirComixPCL.AirComixBookmark bookmark, bool animated)
        {
            paused = true;
            var log = AirComixPCL.BookmarkList.Find(bookmark);
            if (log != null)
            {
                bookmark.Continue(log);
            }

            BookPage page = new BookPage(bookmark);
            await Navigation.PushModalAsync(page, animated);
            await page.OpenBook();
        }

        /// <summary>
        /// Fire-and-forget helper for CheckLink: waits the given milliseconds (100 there), then
        /// opens the book with animation.
        /// </summary>
        protected async Task ShowBookPageAfterDelay(AirComixPCL.AirComixBookmark nextBookmark, int ms)
        {
            await Task.Delay(ms);
            await ShowBookPage(nextBookmark, true);
        }

        protected ListViewModel vm = new ListViewModel();
        protected AirComixPCL.AirComixBookmark focusFolder = null;
        protected AirComixPCL.AirComixBookmark bookmark = null;
        /// <summary>
        /// TryLazyLoad leaves at once when TryEnter fails, and its finally block calls Exit, so a
        /// new pass can start only after the previous one ends.
        /// </summary>
        BitLocker thumbnailLocker = new BitLocker();
        /// <summary>
        /// Captured once from the bookmark; passed to LoadList and used to skip RefreshDownloadList
        /// on resume.
        /// </summary>
        bool offlineMode = false;

        /// <summary>
        /// Title and refresh command are always set. While a link is pending, nothing is bound here
        /// and OnResume's CheckLink drives navigation. A cached folder is bound at once, while an
        /// uncached one stays unbound until ReloadList runs.
        /// </summary>
        public ListPage(AirComixPCL.AirComixBookmark bookmark)
        {
            this.bookmark = bookmark;
            offlineMode = bookmark.IsOffline();

            vm.Title = bookmark.Title();
            vm.RefreshCommand = new Command(OnRefresh);
            if (AirComixPCL.AirComixLink.Has())
            {
                return;
            }

            if (AirComixPCL.AirComixFolderCache.Contains(bookmark))
            {
                vm.Reload(bookmark);
                BindingContext = vm;
            }
        }

        /// <summary>
        /// A forced reload clears focusFolder, so a manual refresh never jumps to a link target. On
        /// success the view model is rebuilt and bound. If focusFolder is set, the matching row is
        /// selected and centred. focusFolder is cleared whether or not it was found, so it is used
        /// only once. A null result still binds the view model, so the page gets a binding even
        /// when loading fails.
        /// </summary>
        protected async Task ReloadList(bool forceReload = false)
        {
            if (forceReload)
            {
                focusFolder = null;
            }

            var result = await AirComixPCL.AirComixController.LoadList(this, bookmark, forceReload, offlineMode);
            if (result != null)
            {
                vm.Reload(bookmark);
                if (BindingContext == null)
                {
                    BindingContext = vm;
                }

                if (focusFolder != null)
                {
                    Book target = vm.Find(focusFolder);
                    focusFolder = null;

                    if (target != null)
                    {
                        vm.Select(target);
                        CollectionView cv = (CollectionView)this.Content.FindByName("collectionView");
                        cv.ScrollTo(target, null, ScrollToPosition.Center, false);
                    }
                }
            }
            else
            {
                if (BindingContext == null)
                {
                    BindingContext = vm;
                }
            }
        }

        /// <summary>
        /// IsRefreshing is reset after SafeButtonHandler returns, so the pull-to-refresh indicator
        /// ends after the forced reload.
        /// </summary>
        async void OnRefresh()
        {
            await SafeButtonHandler(async () => { await ReloadList(true); });
            vm.IsRefreshing = false;
        }

        /// <summary>
        /// Returns true when it has taken over navigation, so OnResume must stop. If CheckVolume
        /// yields a target, the link moves there and the stack pops to root. If CheckNext has no
        /// step, the link is cleared and the result is false. Otherwise the step becomes
        /// focusFolder, and it is opened as a book after 100 ms when it is the link target and a
        /// book, or else pushed as a list page without animation.
        /// </summary>
        bool CheckLink()
        {
            if (!AirComixPCL.AirComixLink.Has()) return false;

            var target = AirComixPCL.AirComixLink.CheckVolume();
            if (target != null)
            {
                AirComixPCL.AirComixLink.ToBookmark(target);
                Navigation.PopToRootAsync(false);
                return true;
            }

            var nextBookmark = AirComixPCL.AirComixLink.CheckNext(bookmark);
            if (nextBookmark == null)
            {
                // No further step in this folder, so the link ends here and OnResume carries on
                // as usual.
                AirComixPCL.AirComixLink.ToBookmark(null);
                return false;
            }

            // Remembered so that the next ReloadList on this page selects and centres the entry
            // just stepped into.
            focusFolder = nextBookmark;

            if (AirComixPCL.AirComixLink.IsTarget(nextBookmark) && nextBookmark.IsBook())
            {
                ShowBookPageAfterDelay(nextBookmark, 100).SupressWarning();
            }
            else
            {
                PushListPage(nextBookmark, false);
            }

            return true;
        }

        /// <summary>
        /// Stops the thumbnail loop, and on Android saves the title view for OnResume.
        /// </summary>
        protected override void OnPause()
        {
            paused = true;

            // TitleView leaks when the app is resumed if you don't do this (Shell bug)
            if (Device.RuntimePlatform == Device.Android)
            {
                _titleView = Shell.GetTitleView(this);
            }
        }

        /// <summary>
        /// CheckLink runs first; if it navigates, paused stays true and nothing else runs. The page
        /// reloads when it is unbound, its folder has dropped out of the cache, or DoneList reports
        /// a change. Otherwise, on a resume after the first, it refreshes downloads (online only),
        /// scrolls to the selection and restarts thumbnail loading.
        /// </summary>
        protected override void OnResume(bool first)
        {
            if (CheckLink())
                return;

            paused = false;

            // Reattach TitleView on Android when the app is resumed (Shell bug)
            if (Device.RuntimePlatform == Device.Android && _titleView != null)
            {
                Shell.SetTitleView(this, _titleView);
            }

            if (BindingContext == null || !AirComixPCL.AirComixFolderCache.Contains(bookmark) || AirComixPCL.DoneList.Changed)
            {
                ReloadList();
                return;
            }

            if (!first)
            {
                if (!offlineMode)
                    vm.RefreshDownloadList();

                ScrollToSelected();
                TryLazyLoad();
            }
        }

        void ScrollToSelected()
        {
            // Scrolls only with more than three rows, e.g. a three-row list never scrolls.
            if (vm.Rows.Count > 3)
            {
                Book target = vm.GetSelected();
                if (target != null)
                {
                    CollectionView cv = (CollectionView)this.Content.FindByName("collectionView");
                    cv.ScrollTo(target, null, ScrollToPosition.Center, false);
                }
            }
        }

        /// <summary>
        /// Ignores downloads whose parent folder is not the one this page shows.
        /// </summary>
        public void RefreshDownload(AirComixPCL.AirComixBookmark item)
        {
            if (item.Parent().SameFolder(bookmark))
            {
                vm.RefreshDownloadList();
            }
        }

        /// <summary>
        /// Loads one thumbnail per pass. keepGoing is set as soon as DownloadTarget yields a row,
        /// so the finally block schedules another pass 100 ms later whether the load succeeds,
        /// returns false or throws. The loop ends when DownloadTarget returns null or the page is
        /// paused. A success copies Download into Cover, and a failure increments RetryCount.
        /// </summary>
        async Task TryLazyLoad()
        {
            if (paused)
                return;

            bool keepGoing = false;
            Book target = null;
            if (!thumbnailLocker.TryEnter())
                return;

            try
            {
                target = vm.DownloadTarget();
                if (target == null)
                    return;

                keepGoing = true;
                var title = target.Title;
                var remoteThumbnailURL = target.Download;
                // The remote directory is derived from the row title under this folder's bookmark.
                var remoteDir = bookmark.RemoteDirAtDir(title);

                var result = await AirComixPCL.AirComixController.LoadThumbnail(bookmark, remoteDir, remoteThumbnailURL);
                if (result)
                {
                    target.Cover = target.Download;
                    return;
                }

                target.RetryCount++;
            }
            catch (Exception)
            {
                if (target != null)
                    target.RetryCount++;
            }
            finally
            {
                // Released before the next pass is scheduled, so that pass can enter.
                thumbnailLocker.Exit();
                if (keepGoing)
                    TryLazyLoadAfterDelay().SupressWarning();
            }
        }

        async Task TryLazyLoadAfterDelay()
        {
            await Task.Delay(100);
            await TryLazyLoad();
        }

        /// <summary>
        /// Marks rows in the inclusive visible range, e.g. first 2 and last 5 make rows 2 to 5
        /// visible and all others hidden, then restarts lazy loading.
        /// </summary>
        public void Scrolled(object sender, ItemsViewScrolledEventArgs e)
        {
            for (int i = 0; i < vm.Rows.Count; ++i)
            {
                if (i < e.FirstVisibleItemIndex || i > e.LastVisibleItemIndex)
                    vm.Rows[i].Visible = false;
                else
                    vm.Rows[i].Visible = true;
            }

            TryLazyLoadAfterDelay().SupressWarning();
        }

        /// <summary>
        /// Ignores an empty selection or a row no longer in Rows. A zip entry opens as a book only
        /// when ZipFileClicked succeeds. Other entries go through FolderClicked: a returned book
        /// opens as a book page, any other bookmark as a list page, and null does nothing.
        /// </summary>
        protected async Task ItemSelected(object sender, SelectionChangedEventArgs e)
        {
            var current = e.CurrentSelection.FirstOrDefault() as Book;
            if (current == null)
            {
                return;
            }

            int index = vm.Rows.IndexOf(current);
            if (index == -1)
            {
                return;
            }

            vm.Select(current);
            string nextDir = vm.Rows[index].Title;
            if (AirComixPCL.AirComixPath.IsZipDir(nextDir))
            {
                var result = await AirComixPCL.AirComixController.ZipFileClicked(this, bookmark, nextDir);
                if (result)
                {
                    await ShowMeTheMoney.ShowTime();

                    AirComixPCL.AirComixBookmark nextBookmark = bookmark.Child(nextDir);
                    await ShowBookPage(nextBookmark, true);
                }

                return;
            }

            AirComixPCL.AirComixBookmark nextFolderBookmark = await AirComixPCL.AirComixController.FolderClicked(this, bookmark, nextDir);
            if (nextFolderBookmark != null)
            {
                if (nextFolderBookmark.IsBook())
                {
                    await ShowMeTheMoney.ShowTime();
                    await ShowBookPage(nextFolderBookmark, true);
                }
                else
                {
                    await PushListPage(nextFolderBookmark, true);
                }
            }
        }

        /// <summary>
        /// The input box appears only when no search text is set, and an empty or cancelled entry
        /// aborts. With search text already set, Search is called with a null keyword.
        /// </summary>
        protected async Task SearchButtonClicked(object sender, EventArgs args)
        {
            string keyword = null;
            if (vm.SearchText == null)
            {
                keyword = await ShowInputBox(PCLLocal.GetString("search"), PCLLocal.GetString("search_term"), "");
                if (string.IsNullOrEmpty(keyword))
                {
                    return;
                }
            }

            vm.Search(bookmark, keyword);
        }
    }
}
