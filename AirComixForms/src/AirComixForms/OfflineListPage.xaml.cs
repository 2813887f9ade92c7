/*
 * Wires the view model's delete command to a handler that removes a book's local files by its
 * title and, when that succeeds, reloads the list.
 */
using System;
using Xamarin.Forms;
using AirComixPCL;
using static Melvibex.PCLController.PCLUtil;
using static AirComixPCL.AirComixBookmark;
using Xamarin.Essentials;
using FFImageLoading.Cache;

namespace AirComixForms
{
    public partial class OfflineListPage : ListPage
    {
        public OfflineListPage(AirComixBookmark bookmark) : base(bookmark)
        {
            InitializeComponent();
            vm.DeleteCommand = new Command(OnDelete);
        }

        void OnDelete(Object CommandParameter)
        {
            Book book = CommandParameter as Book;
            if (book == null) return;
            // A parameter that is not a Book, or a book no longer in vm.Rows, is silently ignored.
            Int32 index = vm.Rows.IndexOf(book);
            if (index == -1) return;

            SafeButtonHandler(async () =>
            {
                // The list reloads only when the deletion reports true.
                if (await AirComixController.DeleteLocalAtDir(this, bookmark, book.Title))
                {
                    await ReloadList(true);
                }
            }).SupressWarning();
        }
    }
}
