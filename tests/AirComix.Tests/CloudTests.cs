using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using AirComixForms;
using AirComixPCL;
using Melvibex.PCLController;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace AirComix.Tests
{
    /// <summary>
    /// Google Drive, Dropbox, OneDrive and Box on the cloud stand-in (Setup.Cloud), signed in to through the phone's
    /// browser: its return to the app reaches the sign-in interceptor activity, which hands it to the page in front.
    /// </summary>
    public class CloudTests
    {
        static readonly (string Row, string Source)[] Clouds =
        {
            ("Google Drive", "GoogleDriveDataSource"), ("Dropbox", "DropboxDataSource"), ("OneDrive", "OneDriveDataSource"), ("Box", "BoxDataSource2"),
        };

        static string S(string key) => PCLLocal.GetString(key);

        static AirComixBookmark Saved(string source) => Enumerable.Range(0, ServerList.Count).Select(ServerList.ItemAtIndex).First(b => b.TypeName.Contains(source));

        /// <summary>Server tab: + → the service's row → the browser signs in → back in the list.</summary>
        static void SignIn(string row, string source)
        {
            WebDavFtpTests.Forget(source);
            User.Tab(1);
            User.Press("AddButtonClicked");
            User.TapRow(row);
            User.WaitFor(() => User.Page is ServerPage);
            Assert.Contains(Saved(source).ServerName, User.Rows);
        }

        /// <summary>Taps a cloud server's row (each shows the account's email, the same on every service) and waits for its list.</summary>
        static void Open(string source)
        {
            User.Tab(1);
            var list = Screen.Elements(User.Page).OfType<SelectableItemsView>().First();
            list.SelectedItem = ((IEnumerable)list.ItemsSource).Cast<object>().ElementAt(ServerList.IndexOf(Saved(source)));
            User.WaitFor(() => User.Page is OnlineListPage && User.Rows.Length > 1);
        }

        [Fact]
        public void EachCloudServerIsAddedThroughItsSignInAndABookOpens()
        {
            foreach (var (row, source) in Clouds)
            {
                SignIn(row, source);
            }
            foreach (var (_, source) in Clouds)
            {
                Open(source);
                WebDavFtpTests.OpenGroup();
                WebDavFtpTests.Read(Saved(source), "#1 第1巻.zip*");
            }
        }

        [Fact]
        public void AnExpiredTokenIsRefreshedAndAfterARefusedRefreshTheUserSignsInAgain()
        {
            // The only cloud server: its row is the one that shows the account.
            foreach (var (_, source) in Clouds)
            {
                WebDavFtpTests.Forget(source);
            }
            try
            {
                // A token issued while ExpiresIn is 1 has expired a second later.
                Setup.Cloud.ExpiresIn = 1;
                SignIn("Dropbox", "DropboxDataSource");
                Setup.Cloud.ExpiresIn = 3600;
                var (id, account) = (Saved("DropboxDataSource").UserName, Saved("DropboxDataSource").ServerName);
                var first = TokenStorage.Get(id).refresh_token;
                Thread.Sleep(1100);
                Open("DropboxDataSource");
                User.Pull();
                User.WaitFor(() => User.Rows.Length > 1);
                Assert.NotEqual(first, TokenStorage.Get(id).refresh_token);

                // Re-login from the more menu: edit, then "sign in again".
                Setup.Cloud.ExpiresIn = 1;
                var refreshed = TokenStorage.Get(id).refresh_token;
                User.Tab(1);
                User.Answer(S("edit"), S("ok"));
                User.PressInRow(account);
                User.WaitFor(() => TokenStorage.Get(id).refresh_token != refreshed);
                Assert.Equal(PCLLocal.GetString("alert_server_relogin", account), Dialogs.Last);
                Setup.Cloud.ExpiresIn = 3600;
                Thread.Sleep(1100);

                // The refresh token was spent elsewhere: a reload's refresh is refused, and the server's next tap asks to
                // sign in again.
                new HttpClient().PostAsync(Setup.Cloud.Url + "/api.dropboxapi.com/oauth2/token", new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    ["grant_type"] = "refresh_token", ["refresh_token"] = TokenStorage.Get(id).refresh_token,
                })).Result.EnsureSuccessStatusCode();
                Open("DropboxDataSource");
                User.Answer(S("ok"));
                User.Pull();
                User.WaitFor(() => Dialogs.Answers.IsEmpty);
                Assert.Equal(S("fail_load_list"), Dialogs.Last);
                User.Tab(1);
                User.Answer(S("ok"));
                User.TapRow(account);
                User.WaitFor(() => TokenStorage.Get(id) != null);
                Assert.Equal(PCLLocal.GetString("alert_server_relogin", account), Dialogs.Last);
                Open("DropboxDataSource");
            }
            finally
            {
                Setup.Cloud.ExpiresIn = 3600;
            }
        }
    }
}
