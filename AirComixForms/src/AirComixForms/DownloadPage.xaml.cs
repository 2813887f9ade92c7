/*
 * Runs a page listing downloads: the constructor binds the view model's delete, toggle and stop
 * commands to the handlers here, and selection and delete-all arrive as event handlers. Deletions
 * update both the stored DownloadCompleteList and the view model rows, and ItemSelected relies on
 * the two keeping the same order. Toggle and stop run through SafeButtonHandler and act on the
 * shared DownloadManager.
 */
using AirComixPCL;
using Melvibex.PCLController;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AirComixForms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DownloadPage : AirComixPage
    {
        public DownloadPage()
        {
            InitializeComponent();
            vm.DeleteCommand = new Command(OnDelete);
            vm.ToggleCommand = new Command(OnToggle);
            vm.StopCommand = new Command(OnStop);
        }

        async Task ItemSelected(System.Object sender, Xamarin.Forms.SelectionChangedEventArgs e)
        {
            if (e.CurrentSelection.FirstOrDefault() is Book item)
            {
                int index = vm.Rows.IndexOf(item);
                if (index == -1)
                    return;

                vm.Select(item);

                // The bookmark is looked up by the row's index, so vm.Rows and
                // DownloadCompleteList must hold the books in the same order.
                var bookmark = DownloadCompleteList.ItemAtIndex(index);
                // Only when DownloadClicked returns true does the page go on to ShowTime and then
                // navigate to the bookmark.
                if (await AirComixController.DownloadClicked(this, bookmark))
                {
                    await ShowMeTheMoney.ShowTime();
                    AppShell shell = Shell.Current as AppShell;
                    await shell.GoToBookmark(bookmark);
                }
            }
        }

        void OnToggle()
        {
            PCLUtil.SupressWarning(SafeButtonHandler(async () =>
            {
                if (DownloadManager.Downlading)
                    DownloadManager.Pause();
                else
                {
                    // A non-null result is a message that is shown to the user instead of
                    // resuming, so downloading stays paused.
                    var downloadable = DownloadManager.ConfirmDownloadable();
                    if (downloadable != null)
                        await ShowMessageBox(downloadable, DialogButtons.OK);
                    else
                        DownloadManager.Resume();
                }
            }));
        }

        void OnStop()
        {
            PCLUtil.SupressWarning(SafeButtonHandler(async () =>
            {
                // Confirmation is asked only while the queue still holds items; with an empty
                // queue, stopping goes ahead at once.
                if (!DownloadManager.IsEmpty && await this.ShowLocalizedMessageBox("confirm_stop_download", DialogButtons.YesNo) != DialogResult.Yes)
                    return;

                DownloadManager.Stop();

                vm.ShowDownload = false;
                DependencyService.Get<IRealDevice>().SetBadge("");
            }));
        }

        void OnDelete(object CommandParameter)
        {
            // Any parameter that is not a Book is ignored.
            if (!(CommandParameter is Book book))
                return;

            DownloadCompleteList.Remove(book.Key);
            vm.Remove(book);
        }

        async Task DeleteAllButtonClicked(System.Object sender, EventArgs args)
        {
            // Only an explicit No cancels, so any other dialog result goes on to delete every
            // download.
            if (await this.ShowLocalizedMessageBox("confirm_delete_all_download", DialogButtons.YesNo) == DialogResult.No)
                return;

            DownloadCompleteList.RemoveAll();
            vm.RemoveAll();
        }
    }
}
