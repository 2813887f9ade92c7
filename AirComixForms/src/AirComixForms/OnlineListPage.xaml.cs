/*
 * Online book list page that points its view model's download command at a toggle, which starts or
 * stops a tapped book's download and then swaps that row's button image to match.
 */
using AirComixPCL;
using Melvibex.PCLController;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AirComixForms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OnlineListPage : ListPage
    {
        public OnlineListPage(AirComixBookmark bookmark) : base(bookmark)
        {
            InitializeComponent();
            vm.DownloadCommand = new Command(ToggleDownload);
        }

        void ToggleDownload(object CommandParameter)
        {
            if (!(CommandParameter is Book book))
            {
                return;
            }
            if (vm.Rows.IndexOf(book) == -1)
            {
                return;
            }
            PCLUtil.SupressWarning(SafeButtonHandler(async () => {
                if (await AirComixController.ToggleDownload(this, bookmark, book.Title))
                {
                    // Runs only when the toggle returns true, and the chosen icon follows whether
                    // the download manager holds the book's key afterwards.
                    book.Button = DownloadManager.Contains(book.Key) ? "download_stop.png" : "download.png";
                }
            }));
        }
    }
}
