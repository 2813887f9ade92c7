/*
 * Signs a user into Box and wraps the Box REST calls the app makes later. LoginUri must run first:
 * it stores a fresh state and PKCE verifier in static fields. AddServer is then given the redirect
 * URI that comes back and passes its code and state to GetRefreshToken, which checks the state and
 * exchanges the code together with that verifier. AddServer then reads the account with the new
 * access token and records it as a server bookmark. GetItems, DownloadAsync and RefreshToken serve
 * later access with stored tokens.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Melvibex.PCLController;

namespace AirComixPCL
{
    /// <summary>
    /// Box sign-in (authorization code with PKCE) and the Box API calls BoxDataSource2 makes.
    /// </summary>
    public static class BoxClient
    {
        public static readonly string ClientId = "YOUR_BOX_CLIENT_ID";
        /// <summary>
        /// The same RedirectUri goes into the login URI and into the code exchange, so both
        /// requests name one redirect.
        /// </summary>
        public static readonly string RedirectUri = "aircomix://YOUR_BOX_CLIENT_ID/";

        /// <summary>
        /// Made anew by each LoginUri; the callback must echo state, and the code exchange sends
        /// the verifier whose hash went with the login.
        /// </summary>
        static string state;
        static string codeVerifier;

        class Endpoint
        {
            public const string Auth = @"https://account.box.com/api/oauth2/authorize";
            public const string Token = @"https://api.box.com/oauth2/token";
            public const string Me = @"https://api.box.com/2.0/users/me";
            public const string Folders = @"https://api.box.com/2.0/folders";
            public const string Files = @"https://api.box.com/2.0/files";
        }

        public static Uri LoginUri()
        {
            state = Guid.NewGuid().ToString();
            // Two 32-digit hex GUIDs make a 64-character verifier, which is inside the 43 to 128
            // characters PKCE allows.
            codeVerifier = Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N");
            return new Uri(string.Format("{0}?client_id={1}&redirect_uri={2}&response_type=code&state={3}&code_challenge={4}&code_challenge_method=S256",
                Endpoint.Auth, ClientId, Uri.EscapeDataString(RedirectUri), state, RestClient.CodeChallenge(codeVerifier)));
        }

        public static async Task<OAuthToken> GetRefreshToken(string code, string callbackState, CancellationToken ct)
        {
            // A null state means no LoginUri has run in this process. A mismatch also catches a
            // callback from an older login, because each LoginUri call overwrites state.
            if (state == null || callbackState != state)
            {
                return null;
            }
            return await RestClient.GetRefreshTokenPKCE(Endpoint.Token, code, ClientId, RedirectUri, null, codeVerifier, ct).ConfigureAwait(false);
        }

        public static Task<OAuthToken> RefreshToken(string refreshToken, CancellationToken ct)
        {
            return RestClient.RefreshToken(Endpoint.Token, refreshToken, ClientId, null, null, ct);
        }

        public class User
        {
            public string id;
            public string login;
        }

        public class Item
        {
            public string type;
            public string id;
            public string name;

            public bool IsDir()
            {
                // Any other Box item type, such as file or web_link, counts as not a folder.
                return type == "folder";
            }
        }

        /// <summary>
        /// The field names match the keys of the Box JSON this is read from.
        /// </summary>
        public class ItemList
        {
            public int total_count;
            public List<Item> entries;
        }

        public static Task<ItemList> GetItems(string folderId, int offset, string accessToken, CancellationToken ct)
        {
            // A page holds at most 1000 entries, and offset picks where the page starts. The
            // fields parameter limits each entry to the three values Item holds.
            string url = string.Format("{0}/{1}/items?fields=id,name,type&limit=1000&offset={2}", Endpoint.Folders, folderId, offset);
            return RestClient.Get<ItemList>(url, accessToken, ct);
        }

        public static Task<HttpResponseMessage> DownloadAsync(string fileId, string accessToken, long resume, CancellationToken ct)
        {
            // resume is passed through as the byte position to start from; ResumeDownload sets it
            // to the length of the partial file.
            return RestClient.GetDownload(string.Format("{0}/{1}/content", Endpoint.Files, fileId), accessToken, resume, ct);
        }

        /// <summary>
        /// "" when the account was added, else a message to show.
        /// </summary>
        public static async Task<string> AddServer(Uri uri, CancellationToken ct)
        {
            // Loaded up front so that every failure path, the catch included, returns the same
            // message.
            string failedMessage = PCLLocal.GetString("alert_server_add_failed");
            try
            {
                string code = PCLUtil.ParseQueryString(uri.AbsoluteUri, "code");
                if (code == null)
                {
                    return failedMessage;
                }
                // The state is read from the same callback URI as the code, so a callback that
                // does not belong to the latest LoginUri is refused.
                var token = await GetRefreshToken(code, PCLUtil.ParseQueryString(uri.AbsoluteUri, "state"), ct).ConfigureAwait(false);
                if (token == null || token.access_token == null)
                {
                    return failedMessage;
                }
                var user = await RestClient.Get<User>(Endpoint.Me, token.access_token, ct).ConfigureAwait(false);
                if (user?.id == null)
                {
                    return failedMessage;
                }

                // The login (an email) names the server; the user id keys the token storage, as an
                // email would also key a Google Drive account's token.
                AirComixBookmark bookmark = new AirComixBookmark()
                {
                    TypeName = AirComixBookmark.GetTypeName(typeof(BoxDataSource2)),
                    ServerName = user.login,
                    UserName = user.id,
                    Password = "Box",
                };
                // The token is added before the duplicate check, so this runs on the
                // duplicated-server path as well.
                TokenStorage.Add(bookmark.UserName, token);
                if (ServerList.Find(bookmark) != null)
                {
                    return PCLLocal.GetString("alert_duplicated_server");
                }
                ServerList.Add(bookmark);
                // The empty string is the success signal callers test for.
                return "";
            }
            catch (Exception e)
            {
                PCLLogger.WriteLog(e.ToString());
                return failedMessage;
            }
        }
    }
}
