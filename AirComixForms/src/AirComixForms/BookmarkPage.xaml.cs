/*
 * Shows the bookmark list and hands its actions to AirComixController. Selecting a row passes the
 * row's index to the controller and sends the shell to the returned bookmark. Delete-all reloads
 * the view model only when the controller reports success. The constructor takes buttonLocker, and
 * the first resume releases it once the startup task finishes. Later resumes reload only when the
 * bookmark list has changed.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AirComixPCL;
using Melvibex.PCLController;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AirComixForms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookmarkPage : AirComixPage
    {
        public BookmarkPage()
        {
            buttonLocker.TryEnter(); //BinarySemaphore設計は、リリースと同時にロック状態に戻るから一回ロック実行
            InitializeComponent();
        }

        async Task ItemSelected(object sender, SelectionChangedEventArgs e)
        {
            if (!(e.CurrentSelection.FirstOrDefault() is Book book))
                return;

            int index = vm.Rows.IndexOf(book);
            // An index of -1 means the selected book is not in vm.Rows, so nothing is selected or
            // opened.
            if (index == -1) return;
            vm.Select(book);

            AirComixBookmark result = await AirComixController.BookmarkClicked(this, index);

            // A null result leaves the page where it is.
            if (result != null)
            {
                await (Xamarin.Forms.Shell.Current as AppShell).GoToBookmark(result);
            }



        }
        async Task DeleteAllButtonClicked(object sender, EventArgs args)
        {
            bool result = await AirComixController.DeleteAllBookmarkClicked(this);
            if (result)
            {
                vm.Reload();
            }
        }

        protected override void OnResume(bool first)
        {
            if (first)
            {
                app.ResetFontSizeStyle();

                DownloadManager.BadgeEvent += DownloadManager_BadgeEvent;

                ShowMeTheMoney.Start();
                DependencyService.Get<IRealDevice>().ShowMeTheMoney("Show");
 
                // ContinueWith runs whether AppStarted succeeds or faults, so the lock is released
                // either way.
                AirComixController.AppStarted(this).ContinueWith(x => buttonLocker.Exit());
            }
            else
            {
                if (BookmarkList.CheckChanged())
                {
                    vm.Reload();
                }
            }
        }

        void DownloadManager_BadgeEvent(object sender, int e)
        {
            // Runs the badge update on the main thread whatever thread raised the event.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                // A count of 0 passes an empty text rather than "0"; a count of 3 passes "3".
                if (e == 0)
                    DependencyService.Get<IRealDevice>().SetBadge("");
                else
                    DependencyService.Get<IRealDevice>().SetBadge(e.ToString());
            });
        }

        public void Scrolled(object sender, ItemsViewScrolledEventArgs e)
        {
            for (int i = 0; i < vm.Rows.Count; i++)
            {
                // The range is inclusive: with first 2 and last 4, rows 2 to 4 become visible and
                // all the others are hidden.
                vm.Rows[i].Visible = (i >= e.FirstVisibleItemIndex && i <= e.LastVisibleItemIndex);
            }
        }

        public override async void OAuthCallback(Uri uri)
        {

            await AirComixController.ReloginCallback(this, uri);

        }

    }
}
