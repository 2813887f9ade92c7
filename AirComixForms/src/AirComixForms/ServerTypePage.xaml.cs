/*
 * Lets the user pick a server type from a list, then either starts a cloud sign-in in the browser
 * or opens ServerAddPage for the other types. Choosing one of the first four rows shows a
 * cancellable waiting dialog, stores the redirect prefix it expects in waiting, and browses to
 * that provider's login address. When OAuthCallback later gets a redirect matching that prefix, it
 * clears waiting and hands the URI to AddCloudServer. AddCloudServer routes it to the provider
 * whose redirect prefix it starts with and closes the dialog. On an empty message it sends Refresh
 * and pops back; otherwise it shows the message unless the token was cancelled.
 */
using AirComixPCL;
using Melvibex.PCLController;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AirComixForms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ServerTypePage : AirComixPage
    {
        /// <summary>
        /// Redirect prefix the pending sign-in expects; null means no sign-in is pending, so
        /// OAuthCallback ignores every URI.
        /// </summary>
        string waiting;
        IDisposable dialog;
        /// <summary>
        /// Token from the latest waiting dialog; cancelling it closes the dialog through
        /// CancelWaiting and stops AddCloudServer from showing message boxes.
        /// </summary>
        CancellationToken token;
        BitLocker locker = new BitLocker();

        public ServerTypePage()
        {
            InitializeComponent();
        }

        public override async void OAuthCallback(Uri uri)
        {
            if (waiting == null)
            {
                return;
            }
            // Prefix match ignores case, and waiting is cleared before the await so a second
            // redirect for the same sign-in is dropped.
            if (uri.AbsoluteUri.StartsWith(waiting, StringComparison.OrdinalIgnoreCase) && locker.TryEnter())
            {
                waiting = null;
                await AddCloudServer(uri);
                locker.Exit();
            }
        }

        private async Task AddCloudServer(Uri uri)
        {
            try
            {
                string msg = null;
                string url = uri.AbsoluteUri;

                // If no prefix matches, msg stays null and the code takes the success path below,
                // sending Refresh and popping the page.
                if (url.StartsWith(DropboxClient.RedirectUri, StringComparison.OrdinalIgnoreCase))
                {
                    msg = await DropboxClient.AddServer(uri, token);
                }
                else if (url.StartsWith(OneDriveClient.RedirectUri, StringComparison.OrdinalIgnoreCase))
                {
                    msg = await OneDriveClient.AddServer(uri, token);
                }
                else if (url.StartsWith(GoogleDriveClient.RedirectUri, StringComparison.OrdinalIgnoreCase))
                {
                    msg = await GoogleDriveClient.AddServer(uri, token);
                }
                else if (url.StartsWith(BoxClient.RedirectUri, StringComparison.OrdinalIgnoreCase))
                {
                    msg = await BoxClient.AddServer(uri, token);
                }

                // The dialog is closed on both the success path and the message path before
                // anything else is shown.
                CancelWaiting();

                if (string.IsNullOrEmpty(msg))
                {
                    MessagingCenter.Send(app, "Refresh");
                    await Navigation.PopAsync();
                }
                else
                {
                    if (!token.IsCancellationRequested)
                    {
                        await this.ShowLocalizedMessageBox(msg, DialogButtons.OK);
                    }
                }
            }
            catch (Exception ex)
            {
                PCLLogger.WriteLog(ex.ToString());
                CancelWaiting();
                if (!token.IsCancellationRequested)
                {
                    await this.ShowLocalizedMessageBox("alert_server_add_failed", DialogButtons.OK);
                }
            }
        }

        void CancelWaiting()
        {
            dialog?.Dispose();
            dialog = null;
        }

        async Task ItemSelected(object sender, SelectionChangedEventArgs e)
        {
            var row = e.CurrentSelection.FirstOrDefault() as Book;
            if (row == null)
            {
                return;
            }

            // A selected row that is no longer in vm.Rows is ignored.
            if (vm.Rows.IndexOf(row) == -1)
            {
                return;
            }

            vm.Select(row);
            var pos = vm.Rows.IndexOf(row);
            // The row position picks the server type: 0 to 3 start sign-in for Google Drive,
            // Dropbox, OneDrive and Box, while 4 to 7 open ServerAddPage with a PIN, URL, FTP or
            // WebDAV note.
            if (pos == 0)
            {
                dialog = ShowWaiting(out token);
                token.Register(CancelWaiting);
                waiting = GoogleDriveClient.RedirectUri;
                await Browse(GoogleDriveClient.LoginUri());
            }
            else if (pos == 1)
            {
                dialog = ShowWaiting(out token);
                token.Register(CancelWaiting);
                waiting = DropboxClient.RedirectUri;
                await Browse(DropboxClient.LoginUri());
            }
            else if (pos == 2)
            {
                dialog = ShowWaiting(out token);
                token.Register(CancelWaiting);
                waiting = OneDriveClient.RedirectUri;
                await Browse(OneDriveClient.LoginUri());
            }
            else if (pos == 3)
            {
                dialog = ShowWaiting(out token);
                token.Register(CancelWaiting);
                waiting = BoxClient.RedirectUri;
                await Browse(BoxClient.LoginUri());
            }
            else
            {
                // Clearing waiting means a late redirect from an earlier sign-in is no longer
                // accepted; positions past 7 leave note null.
                waiting = null;
                ServerNote note = null;
                if (pos == 4)
                {
                    note = ServerNote.AirComixServerNoteFromPin;
                }
                else if (pos == 5)
                {
                    note = ServerNote.AirComixServerNoteFromURL;
                }
                else if (pos == 6)
                {
                    note = ServerNote.GetFtpNote(typeof(FtpDataSource));
                }
                else if (pos == 7)
                {
                    note = ServerNote.GetWebDavNote(typeof(WebDavDataSource));
                }

                ServerAddPage page = new ServerAddPage(row.Title, note);
                await Navigation.PushAsync(page);
            }
        }
    }
}
