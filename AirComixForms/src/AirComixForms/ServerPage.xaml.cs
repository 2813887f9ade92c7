/*
 * Shows the saved servers as a list and lets the user open, reorder, edit or delete them. Row
 * positions in vm.Rows are used directly as indexes into ServerList, so both must stay in the same
 * order. A "Refresh" message from App and each server change reload the rows. Finished downloads
 * are passed to an OnlineListPage if it is on top of the navigation stack. On resume, a pending
 * link opens its server's list and highlights that row.
 */
using Melvibex.PCLController;
using System;
using System.Linq;
using Xamarin.Forms;
using AirComixPCL;
using System.Threading.Tasks;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms.Xaml;

namespace AirComixForms
{
    public partial class ServerPage : AirComixPage
    {
        public ServerPage()
        {
            InitializeComponent();

            vm.MoreCommand = new Command(OnMore);

            // Any App that sends "Refresh" makes this page reload its rows from the view model.
            MessagingCenter.Subscribe<App>(this, "Refresh", (app) => {
                vm.Refresh();
            });

            DownloadManager.CompleteEvent += DownloadManager_CompleteEvent;
        }

        private void DownloadManager_CompleteEvent(object sender, AirComixBookmark item)
        {
            // The handler reads the navigation stack and updates a page, so it runs on the main
            // thread. If the top page is not an OnlineListPage, the update is skipped.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                var stack = Navigation.NavigationStack;
                var listPage = stack.LastOrDefault() as OnlineListPage;
                listPage?.RefreshDownload(item);
            });
        }

        public override async void OAuthCallback(Uri uri)
        {
            await AirComixController.ReloginCallback(this, uri);
        }

        private void MoveServer(int src, int dest)
        {
            ServerList.Move(src, dest);
            // The refresh after the move keeps the displayed rows in the same order as ServerList.
            vm.Refresh();
        }

        private void EditServer(int index)
        {
            var item = ServerList.ItemAtIndex(index);

            // Cloud entries have no editable form. Choosing edit on one starts a relogin instead.
            if (item.IsCloud())
            {
                AirComixController.TryRelogin(this, item);
                return;
            }

            var note = item.ToServerNote();

            var page = new ServerAddPage(item.ServerName, note);
            // The add page is given the entry's list index through EditTarget.
            page.EditTarget = index;
            Navigation.PushAsync(page);
        }

        private async Task DeleteServer(int index)
        {
            // The rows are reloaded only when the controller reports that the delete happened.
            if (await AirComixController.DeleteServerAtIndex(this, index))
            {
                vm.Refresh();
            }
        }

        private void OnMore(object CommandParameter)
        {
            var item = CommandParameter as Book;
            if (item == null)
            {
                return;
            }

            // The row index also serves as the ServerList index for every action below.
            var index = vm.Rows.IndexOf(item);
            if (index == -1)
            {
                return;
            }

            PCLUtil.SupressWarning(SafeButtonHandler(async () =>
            {
                var list = new List<string>();
                // The options depend on the row's position. With three rows, row 0 gets edit,
                // delete and move_down, and row 2 gets move_up, edit and delete.
                if (index > 0)
                {
                    list.Add(PCLLocal.GetString("move_up"));
                }
                list.Add(PCLLocal.GetString("edit"));
                list.Add(PCLLocal.GetString("delete"));
                if (index < vm.Rows.Count - 1)
                {
                    list.Add(PCLLocal.GetString("move_down"));
                }

                var act = await ShowActionSheetAsync2(
                    item.Title, list.ToArray());

                // The choice is matched against the same localized strings. A cancel, or any other
                // result, matches none of them and does nothing.
                if (act == PCLLocal.GetString("move_up"))
                {
                    MoveServer(index, index - 1);
                }
                else if (act == PCLLocal.GetString("edit"))
                {
                    EditServer(index);
                }
                else if (act == PCLLocal.GetString("delete"))
                {
                    await DeleteServer(index);
                }
                else if (act == PCLLocal.GetString("move_down"))
                {
                    MoveServer(index, index + 1);
                }
            }));
        }

        private async Task ItemSelected(object sender, SelectionChangedEventArgs e)
        {
            var first = e.CurrentSelection.FirstOrDefault();

            var book = first as Book;

            if (book == null)
            {
                return;
            }
            var row = vm.Rows.IndexOf(book);
            if (row == -1)
            {
                return;
            }

            vm.Select(book);

            // The bookmark is found by the row's position, which relies on rows and ServerList
            // sharing order.
            var bookmark = ServerList.ItemAtIndex(row);
            if (await AirComixController.ServerClicked(this, bookmark, false))
            {
                // The list page opens only when ServerClicked returns true.
                await PushListPage(bookmark, true);
            }
        }

        void AddButtonClicked(object sender, EventArgs args)
        {
            Navigation.PushAsync(new ServerTypePage());
        }

        protected override void OnResume(bool first)
        {
            if (AirComixLink.Has())
            {
                // The pending link's bookmark opens without being awaited. Its row is highlighted
                // only if ServerList contains it.
                var bookmark = AirComixLink.CheckNext(null);
                PushListPage(bookmark, false);
                var index = ServerList.IndexOf(bookmark);
                if (index != -1)
                {
                    vm.Select(vm.Rows[index]);
                }
            }
        }
    }
}
