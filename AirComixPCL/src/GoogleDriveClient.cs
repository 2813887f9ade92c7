/*
 * Wraps the Google Drive REST calls the app needs, with read-only scope, and runs its OAuth
 * authorization-code login. LoginUri builds the consent address with a fresh random state.
 * AddServer later checks the redirect against that state, exchanges the code for tokens, looks up
 * the account and stores a server bookmark. The other methods send Drive queries through
 * RestClient to turn names into ids, page through folder contents and fetch file bytes. The shared
 * static state means LoginUri must run before AddServer can succeed.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Threading;
using Melvibex.PCLController;

namespace AirComixPCL
{
    public static class GoogleDriveClient
    {
        public static string Scope = "https://www.googleapis.com/auth/drive.readonly";

        private class Endpoint
        {
            public const string Auth = "https://accounts.google.com/o/oauth2/auth";
            public const string Token = "https://www.googleapis.com/oauth2/v4/token";
            public const string About = "https://www.googleapis.com/drive/v3/about";
            public const string Files = "https://www.googleapis.com/drive/v3/files";
        }

        static string clientId;
        /// <summary>
        /// Chosen once by platform on first read and reused afterwards; Android gets its own client
        /// id.
        /// </summary>
        public static string ClientId
        {
            get
            {
                if (clientId == null)
                {
                    if (PCLDevice.GetOSType() == PCLDevice.OSType.Android)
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
        /// Set lazily on first read. The same value must appear in the consent request and in the
        /// code exchange.
        /// </summary>
        public static string RedirectUri
        {
            get
            {
                if (redirectUri == null)
                {
                    redirectUri = "com.melvibex.aircomix:/oauth2redirect";
                }
                return redirectUri;
            }
        }

        /// <summary>
        /// Anti-forgery value of the latest login. LoginUri sets it; AddServer checks it and clears
        /// it, so each redirect is accepted at most once.
        /// </summary>
        static string state;

        public static Uri LoginUri()
        {
            state = Guid.NewGuid().ToString();
            // Requests an authorization code (response_type=code) and carries the state so the
            // returning redirect can be matched.
            return new Uri(string.Format("{0}?client_id={1}&redirect_uri={2}&response_type=code&scope={3}&state={4}", Endpoint.Auth, ClientId, RedirectUri, Scope, state));
        }

        public static Task<OAuthToken> GetRefreshToken(string code, CancellationToken ct)
        {
            return RestClient.GetRefreshToken(Endpoint.Token, code, ClientId, RedirectUri, null, ct);
        }

        /// <summary>
        /// Called by GoogleDriveDataSource when TokenStorage reports that the saved access token
        /// needs refreshing.
        /// </summary>
        public static Task<OAuthToken> RefreshToken(string refreshToken, CancellationToken ct)
        {
            return RestClient.RefreshToken(Endpoint.Token, refreshToken, ClientId, null, null, ct);
        }

        public class User
        {
            public string displayName;
            public string emailAddress;

            /// <summary>
            /// Prefers the email and falls back to the display name, so the result is null only
            /// when both are missing.
            /// </summary>
            public string EmailOrDisplayName()
            {
                if (emailAddress != null) return emailAddress;

                return displayName;
            }
        }

        public class About
        {
            public User user;
        }

        public static Task<About> GetAbout(string accessToken, CancellationToken ct)
        {
            // The fields parameter limits the reply to the user's display name and email, so only
            // those members get filled.
            return RestClient.Get<About>(Endpoint.About + "?fields=user(displayName,emailAddress)", accessToken, ct);
        }

        public class File
        {
            public string id;
            public string name;
            public string mimeType;
            public bool IsDir()
            {
                return mimeType == "application/vnd.google-apps.folder";
            }
        }

        public class FileList
        {
            /// <summary>
            /// nextPageToken is null on the last page; GoogleDriveDataSource.GetFolder keeps
            /// requesting pages until it is.
            /// </summary>
            public string nextPageToken;
            public List<File> files;
        }

        /// <summary>
        /// Prepares a name for a single-quoted Drive query value. Backslashes are doubled first,
        /// then quotes are escaped, then the whole value is percent-encoded. For example, O'Neil
        /// becomes O\'Neil before encoding. Doubling backslashes first keeps the backslashes added
        /// for quotes from being doubled again.
        /// </summary>
        static string EscapeQueryValue(string value)
        {
            if (value == null) return value;
            return Uri.EscapeDataString(value.Replace("\\", "\\\\").Replace("'", "\\'"));
        }

        /// <summary>
        /// Looks for a non-trashed, non-folder item with exactly this name directly inside
        /// folderId. pageSize=1 keeps at most one match, so with duplicate names the first returned
        /// id wins; no match gives null.
        /// </summary>
        public static async Task<string> GetFileId(string folderId, string fileName, string accessToken, CancellationToken ct)
        {
            var fileList = await RestClient.Get<FileList>( 
                 string.Format("{0}?q='{1}' in parents and trashed=false and name='{2}' and mimeType!='application/vnd.google-apps.folder'&pageSize=1&fields=files(id)", Endpoint.Files, folderId, EscapeQueryValue(fileName)), accessToken, ct).ConfigureAwait(false);
            if (fileList.files.Count == 1)
            {
                return fileList.files[0].id;
            }
            return null;
        }

        /// <summary>
        /// Restricted to the folder MIME type, so a file and a folder with the same name resolve
        /// separately.
        /// </summary>
        public static async Task<string> GetFolderId(string parentFolderId, string folderName, string accessToken, CancellationToken ct)
        {
            var fileList = await RestClient.Get<FileList>(
                string.Format("{0}?q='{1}' in parents and trashed=false and name='{2}' and mimeType='application/vnd.google-apps.folder'&pageSize=1&fields=files(id)", Endpoint.Files, parentFolderId, EscapeQueryValue(folderName)), accessToken, ct).ConfigureAwait(false);
            if (fileList.files.Count == 1)
            {
                return fileList.files[0].id;
            }
            return null;
        }

        /// <summary>
        /// Returns up to 1000 direct, non-trashed children per page, with only id, name and MIME
        /// type. Pass null for the first page and the previous page's nextPageToken for each later
        /// page.
        /// </summary>
        public static Task<FileList> GetFiles(string folderId, string pageToken, string accessToken, CancellationToken ct)
        {
            var uri = string.Format("{0}?pageSize=1000&q='{1}' in parents and trashed=false&fields=nextPageToken,files(id,name,mimeType)", Endpoint.Files, folderId);
            if (pageToken != null)
            {
                uri += "&pageToken=" + pageToken;
            }
            return RestClient.Get<FileList>(uri, accessToken, ct);
        }

        /// <summary>
        /// alt=media asks for the file's bytes instead of its metadata. resume is the byte count
        /// already held locally, 0 for a full download.
        /// </summary>
        public static Task<HttpResponseMessage> DownloadAsync(string fileId, string accessToken, long resume, CancellationToken ct)
        {
            var uri = string.Format("{0}/{1}?alt=media", Endpoint.Files, fileId);
            return RestClient.GetDownload(uri, accessToken, resume, ct);
        }

        /// <summary>
        /// Completes a login from the redirect uri. It returns an empty string on success or a
        /// localized message on failure. An editTarget of -1 appends a new server; any other value
        /// replaces the server at that index.
        /// </summary>
        public static async Task<string> AddServer(Uri uri, int editTarget, CancellationToken ct)
        {
            string failedMessage = PCLLocal.GetString("alert_server_add_failed");
            try
            {
                string s = uri.AbsoluteUri;
                // The redirect must carry the state from the last LoginUri call. Clearing it right
                // after the check makes a replayed redirect fail.
                if (state == null || PCLUtil.ParseQueryString(s, "state") != state)
                {
                    return failedMessage;
                }
                state = null;
                int i = s.IndexOf("code=");
                if (i == -1)
                {
                    return failedMessage;
                }
                // Everything after the first "code=" is taken as the code, so a uri ending in
                // "code=abc" yields "abc".
                string code = s.Substring(i + 5);
                if (string.IsNullOrEmpty(code))
                {
                    return failedMessage;
                }
                OAuthToken token = await GetRefreshToken(code, ct).ConfigureAwait(false);
                if (token == null)
                {
                    return failedMessage;
                }
                var about = await GetAbout(token.access_token, ct).ConfigureAwait(false);
                if (about == null)
                {
                    return failedMessage;
                }
                // The email, or the display name when there is no email, becomes the server name,
                // the user name and the TokenStorage key. The refresh token is kept in Password,
                // where GoogleDriveDataSource reads it when refreshing.
                string p =  about.user.EmailOrDisplayName();
                TokenStorage.Add(p, token);
                AirComixBookmark bookmark = new AirComixBookmark
                {
                    TypeName = AirComixBookmark.GetTypeName(typeof(GoogleDriveDataSource)),
                    ServerName = p,
                    UserName = p,
                    Password = token.refresh_token,
                };
                // The tokens are already stored at this point, but a bookmark that duplicates an
                // existing server is refused before the server list changes.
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
            catch (Exception ex)
            {
                PCLLogger.WriteLog(ex.ToString());
                return failedMessage;
            }
        }
    }
}
