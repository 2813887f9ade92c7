/*
 * Talks to the Google Drive REST API. It builds the OAuth authorization URL, exchanges the
 * returned code for tokens, refreshes tokens and reads the signed-in user's name. It also looks up
 * file and folder ids by name, lists folders page by page and starts downloads. All HTTP work goes
 * through RestClient. LoginUri must run before GetRefreshToken, because the random state it stores
 * in a static field is what the callback's state is checked against. AddServer drives the whole
 * sign-in callback and ends by saving a new bookmark and its token.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Melvibex.PCLController;

namespace AirComixPCL
{
    public static class GoogleDriveClient
    {
        public static string Scope = @"https://www.googleapis.com/auth/drive.readonly";

        static string clientId;
        /// <summary>
        /// Chosen once per process from the OS type and then cached. The Android build uses its own
        /// client id.
        /// </summary>
        public static string ClientId
        {
            get
            {
                if (clientId == null)
                {
                    if (PCLDevice.GetOSType() == OSType.Android)
                    {
                        clientId = "YOUR_ANDROID_CLIENT_ID.apps.googleusercontent.com";
                    }
                    else
                    {
                        clientId = "YOUR_CLIENT_ID.apps.googleusercontent.com";
                    }
                }
                return clientId;
            }
        }

        static string redirectUri;
        /// <summary>
        /// Cached after the first read, like ClientId. Both OS branches give the same value.
        /// </summary>
        public static string RedirectUri
        {
            get
            {
                if (redirectUri == null)
                {
                    if (PCLDevice.GetOSType() == OSType.Android)
                    {
                        redirectUri = "com.melvibex.aircomix:/oauth2redirect";
                    }
                    else
                    {
                        redirectUri = "com.melvibex.aircomix:/oauth2redirect";
                    }
                }
                return redirectUri;
            }
        }

        /// <summary>
        /// Random value from the latest LoginUri call. A new call replaces it, so only the most
        /// recent sign-in can pass the state check.
        /// </summary>
        static string state;

        class Endpoint
        {
            public const string Auth = @"https://accounts.google.com/o/oauth2/auth";
            public const string Token = @"https://www.googleapis.com/oauth2/v4/token";
            public const string About = @"https://www.googleapis.com/drive/v3/about";
            public const string Files = @"https://www.googleapis.com/drive/v3/files";
        }

        public static Uri LoginUri()
        {
            state = Guid.NewGuid().ToString();
            // Requests an authorization code with the read-only Drive scope. The state is sent
            // back on the redirect and compared in GetRefreshToken.
            return new Uri(string.Format("{0}?client_id={1}&redirect_uri={2}&response_type=code&scope={3}&state={4}", Endpoint.Auth, ClientId, RedirectUri, Scope, state));
        }

        public static Task<OAuthToken> GetRefreshToken(string code, string callbackState, CancellationToken ct)
        {
            // A missing or mismatched state returns a null task, not a task holding null.
            // AddServer awaits it inside its try, so the resulting exception ends in its failure
            // message.
            if (state == null || callbackState != state)
            {
                return null;
            }
            return RestClient.GetRefreshToken(Endpoint.Token, code, ClientId, RedirectUri, null, ct);
        }

        public static async Task<OAuthToken> RefreshToken(string refreshToken, CancellationToken ct)
        {
            var result = await RestClient.RefreshToken(Endpoint.Token, refreshToken, ClientId, null, null, ct);
            // A refresh response may carry a new access token without a refresh token. The old
            // refresh token is copied in so the caller can store the result and still refresh next
            // time.
            if (result != null && !String.IsNullOrEmpty(result.access_token) && String.IsNullOrEmpty(result.refresh_token))
            {
                result.refresh_token = refreshToken;
            }
            return result;
        }

        public class About
        {
            public User user;
        }

        public class User
        {
            public string displayName;
            public string emailAddress;

            /// <summary>
            /// Prefers the email address and falls back to the display name, which may itself be
            /// null.
            /// </summary>
            public string EmailOrDisplayName()
            {
                if (emailAddress != null)
                {
                    return emailAddress;
                }
                return displayName;
            }
        }

        public static Task<About> GetAbout(string accessToken, CancellationToken ct)
        {
            // The fields parameter limits the reply to the two user name fields that About and
            // User hold.
            string url = string.Format("{0}?fields=user(displayName,emailAddress)", Endpoint.About);
            return RestClient.Get<About>(url, accessToken, ct);
        }

        public class File
        {
            public string id;
            public string name;
            public string mimeType;

            /// <summary>
            /// Folders are recognised only by the Drive folder MIME type; everything else counts as
            /// a file.
            /// </summary>
            public bool IsDir()
            {
                return mimeType == "application/vnd.google-apps.folder";
            }
        }

        public class FileList
        {
            public string nextPageToken;
            public List<File> files;
        }

        static string EscapeQueryValue(string value)
        {
            if (value == null)
            {
                return value;
            }
            // Backslashes are doubled before quotes are escaped, so the backslash put in front of
            // a quote is not doubled again. For example, a\b's becomes a\\b\'s, which is then
            // percent-encoded for the URL. A null name is passed through unchanged.
            return Uri.EscapeDataString(value.Replace("\\", "\\\\").Replace("'", "\\'"));
        }

        public static async Task<string> GetFileId(string folderId, string fileName, string accessToken, CancellationToken ct)
        {
            // Asks for a non-trashed, non-folder child of the given folder with exactly this name,
            // capped at one result. The id is returned only when exactly one file comes back;
            // otherwise the result is null.
            string url = string.Format("{0}?q='{1}' in parents and trashed=false and name='{2}' and mimeType!='application/vnd.google-apps.folder'&pageSize=1&fields=files(id)",
                                       Endpoint.Files, folderId, EscapeQueryValue(fileName));
            var result = await RestClient.Get<FileList>(url, accessToken, ct).ConfigureAwait(false);
            if (result.files.Count == 1)
            {
                return result.files[0].id;
            }
            return null;
        }

        public static async Task<string> GetFolderId(string parentFolderId, string folderName, string accessToken, CancellationToken ct)
        {
            // Same lookup as GetFileId, but limited to folders, so a file and a folder with the
            // same name are told apart.
            string url = string.Format("{0}?q='{1}' in parents and trashed=false and name='{2}' and mimeType='application/vnd.google-apps.folder'&pageSize=1&fields=files(id)",
                                       Endpoint.Files, parentFolderId, EscapeQueryValue(folderName));
            var result = await RestClient.Get<FileList>(url, accessToken, ct).ConfigureAwait(false);
            if (result.files.Count == 1)
            {
                return result.files[0].id;
            }
            return null;
        }

        public static Task<FileList> GetFiles(string folderId, string pageToken, string accessToken, CancellationToken ct)
        {
            // Lists up to 1000 non-trashed children per page with id, name and MIME type. Callers
            // pass nextPageToken back until it is null.
            string url = string.Format("{0}?pageSize=1000&q='{1}' in parents and trashed=false&fields=nextPageToken,files(id,name,mimeType)", Endpoint.Files, folderId);
            if (pageToken != null)
            {
                url += "&pageToken=" + pageToken;
            }
            return RestClient.Get<FileList>(url, accessToken, ct);
        }

        public static Task<HttpResponseMessage> DownloadAsync(string fileId, string accessToken, long resume, CancellationToken ct)
        {
            // alt=media asks for the file contents rather than its metadata. The resume byte
            // offset is passed on to RestClient.GetDownload.
            string url = string.Format("{0}/{1}?alt=media", Endpoint.Files, fileId);
            return RestClient.GetDownload(url, accessToken, resume, ct);
        }
        public static async Task<string> AddServer(Uri uri, CancellationToken ct)
        {
            string failedMessage = PCLLocal.GetString("alert_server_add_failed");
            try
            {
                // The redirect carries code and state as query parameters. A missing code ends
                // with the failure message.
                string code = PCLUtil.ParseQueryString(uri.AbsoluteUri, "code");
                if (code == null)
                {
                    return failedMessage;
                }

                string callbackState = PCLUtil.ParseQueryString(uri.AbsoluteUri, "state");
                var token = await GetRefreshToken(code, callbackState, ct).ConfigureAwait(false);
                if (token == null)
                {
                    return failedMessage;
                }

                // The new access token is used at once to learn which account signed in.
                var about = await GetAbout(token.access_token, ct).ConfigureAwait(false);
                if (about == null)
                {
                    return failedMessage;
                }

                var serverName = about.user.EmailOrDisplayName();

                // The account's email or display name serves as both server name and user name,
                // and that user name is the key the token is stored under. The password field
                // holds a fixed string.
                AirComixBookmark bookmark = new AirComixBookmark()
                {
                    TypeName = AirComixBookmark.GetTypeName(typeof(GoogleDriveDataSource)),
                    ServerName = serverName,
                    UserName = serverName,
                    Password = "GoogleDrive",
                };

                // The token is stored before the duplicate check. Signing in again to an account
                // already in the list still hands the new token to TokenStorage.
                TokenStorage.Add(bookmark.UserName, token);
                if (ServerList.Find(bookmark) != null)
                {
                    return PCLLocal.GetString("alert_duplicated_server");
                }
                ServerList.Add(bookmark);
                // An empty string means success. Every other return is a localized message to
                // show.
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
