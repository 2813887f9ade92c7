/*
 * Wraps the Dropbox HTTP API for signing in and browsing. LoginUri builds an authorization URL and
 * records a fresh state and PKCE verifier in static fields. AddServer later checks the redirect's
 * state against that value and exchanges its code, with the same verifier, for tokens. The access
 * token then fetches the current account, which is registered as a server bookmark. The list and
 * download helpers post JSON arguments through RestClient, with paths relative to the Dropbox
 * root. Because state and verifier are single static values, only the redirect from the most
 * recent LoginUri can complete.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Melvibex.PCLController;
using Newtonsoft.Json;
using System.Net.Http;

namespace AirComixPCL
{
	public static class DropboxClient
	{
		public static readonly string ClientId = "YOUR_DROPBOX_APP_KEY";
		public static readonly string RedirectUri = "aircomix://YOUR_DROPBOX_APP_KEY/";
		/// <summary>check dropbox response</summary>
		private static string state;
		/// <summary>PKCE verifier of the latest LoginUri, sent with the code exchange.</summary>
		private static string codeVerifier;

		private class Endpoint
		{
			public const string Authorize = "https://www.dropbox.com/oauth2/authorize";
			public const string Token = "https://api.dropboxapi.com/oauth2/token";
			public const string GetCurrentAccount = "https://api.dropboxapi.com/2/users/get_current_account";
			public const string GetAccount = "https://api.dropboxapi.com/2/users/get_account";
			public const string ListFolder = "https://api.dropboxapi.com/2/files/list_folder";
			public const string ListFolderContinue = "https://api.dropboxapi.com/2/files/list_folder/continue";
			public const string Download = "https://content.dropboxapi.com/2/files/download";
		}

		/// <summary>
		/// Generate dropbox authorize uri
		/// </summary>
		public static Uri LoginUri()
		{
			// A new random state for each login. AddServer accepts only a redirect carrying the
			// latest value.
			state = Guid.NewGuid().ToString();
			// Two 32-digit hex GUIDs give a 64-character verifier, inside the 43 to 128 characters
			// PKCE allows; GetRefreshToken sends it unchanged.
			codeVerifier = Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N");
			// response_type=code returns a code in the redirect URI query, exchanged with the
			// verifier for an access and a refresh token (token_access_type=offline).
			// force_reauthentication makes Dropbox ask for sign-in again.
			var url = string.Format("{0}?client_id={1}&redirect_uri={2}&response_type=code&state={3}&code_challenge={4}&code_challenge_method=S256&token_access_type=offline",
									Endpoint.Authorize,
									ClientId,
									RedirectUri,
									state,
									RestClient.CodeChallenge(codeVerifier)) + "&force_reauthentication=true";
			return new Uri(url);
		}

		public class DropboxToken
		{
			public string AccessToken;
			public string State;
			public string TokenType;
			public string AccountId;
		}

		private static DropboxToken ParseResponse(Uri uri)
		{
			// Token values sit in the URI fragment, so the text after the first '#' is parsed; a
			// URI with no '#' yields null.
			string[] urlContents = uri.AbsoluteUri.Split(new char[] { '#' }, 2);
			if (urlContents.Length != 2)
				return null;
			List<KeyValuePair<string, string>> parameters = PCLUtil.ParseQueryString(urlContents[1]);
			DropboxToken result = new DropboxToken();
			foreach (var pair in parameters)
			{
				if (pair.Key == "access_token")
				{
					result.AccessToken = pair.Value;
				}
				else if (pair.Key == "account_id")
				{
					// The account id arrives URL-encoded and is decoded here; the other values are
					// stored as received.
					result.AccountId = System.Net.WebUtility.UrlDecode(pair.Value);
				}
				else if (pair.Key == "state")
				{
					result.State = pair.Value;
				}
				else if (pair.Key == "token_type")
				{
					result.TokenType = pair.Value;
				}
			}
			// A result is returned only when its state equals the one from the latest LoginUri, so
			// an answer to an older request gives null.
			if (result.State == DropboxClient.state)
			{
				return result;
			}
			return null;
		}

		public static Task<OAuthToken> GetRefreshToken(string code, CancellationToken ct)
		{
			// Uses the verifier from the last LoginUri, so it must run after LoginUri and before
			// another LoginUri call replaces it.
			return RestClient.GetRefreshTokenPKCE(Endpoint.Token, code, ClientId, RedirectUri, null, codeVerifier, ct);
		}

		public static Task<OAuthToken> RefreshToken(string refreshToken, CancellationToken ct)
		{
			return RestClient.RefreshToken(Endpoint.Token, refreshToken, ClientId, null, null, ct);
		}

		public class BasicAccount
		{
			public string account_id;
			public string email;
		}

		private class GetAccountArg
		{
			public string account_id;
		}

		/// <summary>
		/// Returns the email, not a name, of the account with the given id.
		/// </summary>
		private static async Task<string> GetDisplayName(string id, string accessToken, CancellationToken token)
		{
			var arg = new GetAccountArg { account_id = id };
			var result = await RestClient.PostJson<BasicAccount>(Endpoint.GetAccount, arg, accessToken, token).ConfigureAwait (false);
			return result.email;
		}

		public class ListFolderResult
		{
			public List<Metadata> entries;
			public string cursor;
			public bool has_more;
		}

		/// <summary>
		/// The ".tag" JSON key maps to tag; entries tagged neither "folder" nor "file" count as
		/// neither directory nor file.
		/// </summary>
		public class Metadata
		{
			public string name;
			[JsonProperty(".tag")]
			public string tag { get; set; }
			public ulong size;
			public bool IsDir() { return tag == "folder"; }
			public bool IsFile() { return tag == "file"; }
		}

		private class ListFolderArg
		{
			public string path;
			public bool recursive;
			public bool include_media_info;
			public bool include_deleted;
			public bool include_has_explicit_shared_members;
		}

		public static async Task<ListFolderResult> GetListAsync(string remotePath, string accessToken, CancellationToken token)
		{
			// A null or empty path is sent unchanged; any other path gets a leading slash, so
			// "Comics/A" becomes "/Comics/A".
			if (!String.IsNullOrEmpty(remotePath))
			{
				remotePath = "/" + remotePath;
			}
			var arg = new ListFolderArg { path = remotePath };
			return await RestClient.PostJson<ListFolderResult>(Endpoint.ListFolder, arg, accessToken, token).ConfigureAwait (false);
		}

		private class ListFolderContinueArg
		{
			public string cursor;
		}

		public static async Task<ListFolderResult> GetListContinueAsync(string cursor, string accessToken, CancellationToken token)
		{
			var arg = new ListFolderContinueArg { cursor = cursor };
			return await RestClient.PostJson<ListFolderResult>(Endpoint.ListFolderContinue, arg, accessToken, token).ConfigureAwait (false);
		}

		private class DownloadArg
		{
			public string path;
		}

		public static Task<HttpResponseMessage> DownloadAsync(string remotePath, string accessToken, long resume, CancellationToken token)
		{
			// Unlike GetListAsync, the slash is added unconditionally. The argument travels as
			// escaped JSON in the arg query parameter, and resume is handed on to
			// RestClient.PostDownload.
			var arg = new DownloadArg { path = "/" + remotePath };
			var url = string.Format("{0}?arg={1}", Endpoint.Download, Uri.EscapeDataString(JsonHelper.ToJsonString(arg)));
			return RestClient.PostDownload(url, accessToken, resume, token);
		}

		public static Task<string> AddServer(Uri uri, CancellationToken ct) {
			return AddServer(uri, -1, ct);
		}

		/// <summary>
		/// Returns "" on success, otherwise a localized message. editTarget -1 adds a server; any
		/// other value replaces that entry. The token is kept in TokenStorage under the account id,
		/// which is the UserName.
		/// </summary>
		public static async Task<string> AddServer(Uri uri, int editTarget, CancellationToken ct) {
			string	failedMessage = PCLLocal.GetString("alert_server_add_failed");
			try {
				var code = PCLUtil.ParseQueryString(uri.AbsoluteUri, "code");
				// The code is exchanged only when it is present, a login has set state, and the
				// redirect's state matches it; otherwise token stays null and the failure message
				// is returned.
				var token = code == null || state == null || PCLUtil.ParseQueryString(uri.AbsoluteUri, "state") != state ? null : await GetRefreshToken(code, ct).ConfigureAwait (false);
				if (token != null && !string.IsNullOrEmpty(token.access_token)) {
					// The signed-in account's email is required; without it the server is not
					// registered.
					var account = await RestClient.PostText<BasicAccount>(Endpoint.GetCurrentAccount, null, token.access_token, ct).ConfigureAwait (false);
					
					if (string.IsNullOrEmpty(account?.email)) {
						return failedMessage;
					}

					AirComixBookmark server = new AirComixBookmark ();
         			server.TypeName = AirComixBookmark.GetTypeName (typeof(DropboxDataSource));
					server.UserName = account.account_id;
					server.ServerName = account.email;
					server.Password = "Dropbox";
					TokenStorage.Add(server.UserName, token);
					if (ServerList.Find (server) != null) {
						return PCLLocal.GetString ("alert_duplicated_server");
					}
					if (editTarget == -1) {
						ServerList.Add (server);
					} else {
						ServerList.Edit (editTarget, server);
					}
					return "";
				}
			} catch (Exception e) {
				PCLLogger.WriteLog (e.ToString ());
			}
			return failedMessage;
		}

	}
}
