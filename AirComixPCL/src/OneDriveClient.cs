/*
 * Wraps the Microsoft Graph calls for OneDrive through RestClient: it builds the sign-in address,
 * exchanges the returned code for tokens, refreshes them, lists folder children and downloads file
 * content. The nested classes are JSON shapes read from responses, and only their declared fields
 * are used. AddServer and EditServer finish a sign-in: they take the code from the redirect URI,
 * get tokens, fetch the user, store the token in TokenStorage under the user id, and put the user
 * and refresh token into a server bookmark. They return an empty string on success and a localized
 * message otherwise.
 */
using Melvibex.PCLController;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace AirComixPCL
{
    public static class OneDriveClient
    {
        private class Endpoint
        {
            public const string Authorize = "https://login.microsoftonline.com/common/oauth2/v2.0/authorize";
            public const string Token = "https://login.microsoftonline.com/common/oauth2/v2.0/token";
            public const string Me = "https://graph.microsoft.com/v1.0/me";
            public const string Drive = "https://graph.microsoft.com/v1.0/me/drive/root";
            public const string DefaultDrive = "https://graph.microsoft.com/v1.0/me/drive";
        }

        /// <summary>
        /// Sent with both the authorize and the token requests, together with RedirectUri and
        /// Scope, so all three must stay consistent across sign-in and refresh.
        /// </summary>
        public static readonly String ClientId = "YOUR_CLIENT_ID";
        public static readonly string RedirectUri = "aircomix://YOUR_CLIENT_ID";
        /// <summary>
        /// offline_access is the OAuth scope that makes the token endpoint return a refresh token;
        /// files.read.all grants read-only access to files.
        /// </summary>
        public static string Scope = "User.Read files.read.all offline_access";

        /// <summary>
        /// Values are appended without escaping; response_type=code asks for an authorization code,
        /// which comes back in the redirect URI that AddServer and EditServer parse.
        /// </summary>
        public static Uri LoginUri()
        {
            return new Uri(
                Endpoint.Authorize +
                $"?client_id={ClientId}&redirect_uri={RedirectUri}&response_type=code&scope={Scope}");
        }

        public class Drive
        {
            public string id;
            public IdentitySet owner;
        }

        public class User
        {
            public string id;
            public string userPrincipalName;
        }

        public class IdentitySet
        {
            public Identity user;
        }

        public class Identity
        {
            public string id;
            public string displayName;
        }

        public class DriveItem
        {
            public string name;
            public long size;
            public Folder folder;
        }

        /// <summary>
        /// NextLink is filled when more children remain; OneDriveDataSource.GetFolder keeps
        /// fetching it until it is empty.
        /// </summary>
        public class Children
        {
            public List<DriveItem> value;
            [JsonProperty(PropertyName = "@odata.nextLink")]
            public string NextLink;
        }

        public class Folder
        {
            public long childCount;
        }

        private static Task<Drive> GetDefaultDrive(
            string accessToken,
            CancellationToken token)
        {
            return RestClient.Get<Drive>(Endpoint.DefaultDrive, accessToken, token);
        }

        private static Task<User> GetUser(
            string accessToken,
            CancellationToken token)
        {
            return RestClient.Get<User>(Endpoint.Me, accessToken, token);
        }

        /// <summary>
        /// A path goes into the address with each name escaped, so '#', '?' and '%' stay part of
        /// the name.
        /// </summary>
        private static string Escape(string path)
        {
            return String.Join("/", Array.ConvertAll(path.Split('/'), Uri.EscapeDataString));
        }

        /// <summary>
        /// An empty path lists the drive root; otherwise the path-addressed form is used. Example:
        /// "Comics/Vol 1" gives the drive root address plus ":/Comics/Vol%201:/children?$top=1000".
        /// $top sets the page size.
        /// </summary>
        public static Task<Children> GetListAsync(
            string remotePath,
            string accessToken,
            CancellationToken ct)
        {
            var url = Endpoint.Drive;
            if (!String.IsNullOrEmpty(remotePath))
                url += ":/" + Escape(remotePath) + ":/children?$top=1000";
            else
                url += "/children?$top=1000";

            return RestClient.Get<Children>(url, accessToken, ct);
        }

        /// <summary>
        /// The next link is a complete address from the previous page and is requested as-is.
        /// </summary>
        public static Task<Children> GetNextListAsync(
            string nextLink,
            string accessToken,
            CancellationToken ct)
        {
            return RestClient.Get<Children>(nextLink, accessToken, ct);
        }

        /// <summary>
        /// resume is the byte offset handed to RestClient.GetDownload; callers pass 0 for a whole
        /// file.
        /// </summary>
        public static Task<HttpResponseMessage> DownloadAsync(
            string remotePath,
            string accessToken,
            long resume,
            CancellationToken ct)
        {
            var url = $"{Endpoint.Drive}:/{Escape(remotePath)}:/content";

            return RestClient.GetDownload(url, accessToken, resume, ct);
        }

        public static Task<OAuthToken> GetRefreshToken(
            string code,
            CancellationToken ct)
        {
            return RestClient.GetRefreshToken(
                Endpoint.Token,
                code,
                ClientId,
                RedirectUri,
                Scope,
                ct);
        }

        /// <summary>
        /// LoginUri sends no state, so callbackState is not checked.
        /// </summary>
        public static Task<OAuthToken> GetRefreshToken(string code, string callbackState, CancellationToken ct)
        {
            return GetRefreshToken(code, ct);
        }

        /// <summary>
        /// Uses the same client id, redirect and scope as the initial code exchange.
        /// </summary>
        public static Task<OAuthToken> RefreshToken(
            string refreshToken,
            CancellationToken ct)
        {
            return RestClient.RefreshToken(
                Endpoint.Token,
                refreshToken,
                ClientId,
                RedirectUri,
                Scope,
                ct);
        }

        /// <summary>
        /// Updates the passed bookmark in place and saves the list, with no duplicate check, unlike
        /// AddServer.
        /// </summary>
        public static async Task<string> EditServer(Uri uri, AirComixBookmark existingServer, CancellationToken ct)
        {
            string failedMessage = PCLLocal.GetString("alert_server_add_failed");
            try
            {
                var code = PCLUtil.ParseQueryString(uri.AbsoluteUri, "code");
                if (code == null)
                {
                    return failedMessage;
                }
                var token = await GetRefreshToken(code, ct).ConfigureAwait(false);
                if (token == null)
                {
                    return failedMessage;
                }
                var user = await GetUser(token.access_token, ct).ConfigureAwait(false);
                if (user == null)
                {
                    return failedMessage;
                }
                // Keyed by the Graph user id, which also becomes the bookmark's UserName, so
                // OneDriveDataSource finds the token through that field.
                TokenStorage.Add(user.id, token);
                existingServer.ServerName = user.userPrincipalName;
                existingServer.UserName = user.id;
                existingServer.Password = token.refresh_token;
                ServerList.Save();
                return "";
            }
            catch (Exception e)
            {
                PCLLogger.WriteLog(e.ToString());
                return failedMessage;
            }
        }

        public static Task<string> AddServer(Uri uri, CancellationToken ct)
        {
            return AddServer(uri, -1, ct);
        }

        /// <summary>
        /// editTarget -1 appends a new bookmark; any other value is passed to ServerList.Edit as
        /// the entry to replace.
        /// </summary>
        public static async Task<string> AddServer(Uri uri, int editTarget, CancellationToken ct)
        {
            string failedMessage = PCLLocal.GetString("alert_server_add_failed");
            try
            {
                var code = PCLUtil.ParseQueryString(uri.AbsoluteUri, "code");
                if (code == null)
                {
                    return failedMessage;
                }
                var token = await GetRefreshToken(code, ct).ConfigureAwait(false);
                if (token == null)
                {
                    return failedMessage;
                }
                var user = await GetUser(token.access_token, ct).ConfigureAwait(false);
                if (user == null)
                {
                    return failedMessage;
                }
                // The token is stored before the duplicate check, so it is kept even when a
                // duplicate is reported.
                TokenStorage.Add(user.id, token);
                var bookmark = new AirComixBookmark()
                {
                    TypeName = AirComixBookmark.GetTypeName(typeof(OneDriveDataSource)),
                    ServerName = user.userPrincipalName,
                    UserName = user.id,
                    Password = token.refresh_token
                };
                // A bookmark that ServerList.Find already matches is rejected with the duplicate
                // message.
                if (ServerList.Find(bookmark) != null)
                {
                    return PCLLocal.GetString("alert_duplicated_server");
                }
                if (editTarget == -1)
                {
                    ServerList.Add(bookmark);
                }
                else
                {
                    ServerList.Edit(editTarget, bookmark);
                }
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
