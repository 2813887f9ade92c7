/*
 * Static helpers for HTTP calls that share one HttpClient. Each builds a request, adds an optional
 * Bearer Authorization header, and either returns the response body as a string or deserializes it
 * with ToJsonObject. The download variants send with ResponseHeadersRead and hand the unread
 * response to the caller. GetRefreshToken and RefreshToken build form-encoded OAuth token requests
 * on top of PostUrlEncoded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Http;
using System.Threading.Tasks;
using Melvibex.PCLController;
using System.Threading;

namespace AirComixPCL {
	public static class RestClient {
		/// <summary>
		/// One client for every call in this class, so all requests share its connections and
		/// default settings.
		/// </summary>
		static HttpClient client = new HttpClient ();

		/// <summary>
		/// Serializes input with ToJsonString as a UTF-8 application/json body, sends it, and
		/// returns the body text whatever the status code.
		/// </summary>
		public static async Task<string> PostJson(string url, object input, string accessToken, CancellationToken ct) {
			using (var request = new HttpRequestMessage (HttpMethod.Post, url)) {
				// A null token sends no Authorization header at all, not an empty one.
				if (accessToken != null) {
					request.Headers.Add ("Authorization", "Bearer " + accessToken);
				}
				// A null input sends a POST with no body.
				if (input != null) {
					var jsonString = input.ToJsonString ();
					request.Content = new StringContent (jsonString, Encoding.UTF8, "application/json");
				}
				// ResponseContentRead makes the await finish only after the whole body has been
				// buffered.
				var response = await client.SendAsync (request, HttpCompletionOption.ResponseContentRead, ct).ConfigureAwait(continueOnCapturedContext:false);
				var resultJson = await response.Content.ReadAsStringAsync ().ConfigureAwait (continueOnCapturedContext: false);
				return resultJson;
			}
		}
		/// <summary>
		/// Deserializes the string result into T with ToJsonObject. An error body is parsed the
		/// same way.
		/// </summary>
		public static async Task<T> PostJson<T>(string url, object input, string accessToken, CancellationToken ct) {
			var result = await PostJson (url, input, accessToken, ct).ConfigureAwait (continueOnCapturedContext: false);
			return result.ToJsonObject<T> ();
		}

		/// <summary>
		/// Returns as soon as headers arrive, so the caller reads the body as a stream and owns the
		/// response. A resume offset of 1000 sends "Range: bytes=1000-"; 0 or a negative value
		/// sends no Range header.
		/// </summary>
		public static Task<HttpResponseMessage> PostDownload(string url, string accessToken, long resume, CancellationToken ct) {
			using (var request = new HttpRequestMessage (HttpMethod.Post, url)) {
				if (accessToken != null) {
					request.Headers.Add ("Authorization", "Bearer " + accessToken);
				}
				if (resume > 0L) {
					request.Headers.Range = new System.Net.Http.Headers.RangeHeaderValue (resume, null);
				}
				return client.SendAsync (request, HttpCompletionOption.ResponseHeadersRead, ct);
			}
		}
		/// <summary>
		/// GET counterpart of PostDownload, with the same Range and header handling.
		/// </summary>
		public static Task<HttpResponseMessage> GetDownload(string url, string accessToken, long resume, CancellationToken ct) {
			using (var request = new HttpRequestMessage (HttpMethod.Get, url)) {
				if (accessToken != null) {
					request.Headers.Add ("Authorization", "Bearer " + accessToken);
				}
				if (resume > 0L) {
					request.Headers.Range = new System.Net.Http.Headers.RangeHeaderValue (resume, null);
				}
				return client.SendAsync (request, HttpCompletionOption.ResponseHeadersRead, ct);
			}
		}

		/// <summary>
		/// The dictionary becomes an application/x-www-form-urlencoded body. A null dictionary
		/// sends no body.
		/// </summary>
		public static async Task<string> PostUrlEncoded(string url, Dictionary<string, string> input, string accessToken, CancellationToken ct) {
			using (var request = new HttpRequestMessage (HttpMethod.Post, url)) {
				if (accessToken != null) {
					request.Headers.Add ("Authorization", "Bearer " + accessToken);
				}
				if (input != null) {
					request.Content = new FormUrlEncodedContent (input);
				}
				var response = await client.SendAsync (request, HttpCompletionOption.ResponseContentRead, ct).ConfigureAwait(continueOnCapturedContext:false);
				var resultJson = await response.Content.ReadAsStringAsync ().ConfigureAwait(continueOnCapturedContext:false);
				return resultJson;
			}
		}
		public static async Task<T> PostUrlEncoded<T>(string url, Dictionary<string, string> input, string accessToken, CancellationToken ct) {
			var result = await PostUrlEncoded (url, input, accessToken, ct).ConfigureAwait (continueOnCapturedContext: false);
			return result.ToJsonObject<T> ();
		}

		public static async Task<string> Get(string url, string accessToken, CancellationToken ct) {
			using (var request = new HttpRequestMessage (HttpMethod.Get, url)) {
				if (accessToken != null) {
					request.Headers.Add ("Authorization", "Bearer " + accessToken);
				}
				var response = await client.SendAsync (request, HttpCompletionOption.ResponseContentRead, ct).ConfigureAwait(continueOnCapturedContext:false);
				var resultJson = await response.Content.ReadAsStringAsync ().ConfigureAwait (continueOnCapturedContext: false);
				return resultJson;
			}
		}
		public static async Task<T> Get<T>(string url, string accessToken, CancellationToken ct) {
			var result = await Get (url, accessToken, ct).ConfigureAwait(continueOnCapturedContext:false);
			return result.ToJsonObject<T> ();
		}

		/// <summary>
		/// Exchanges an authorization code for tokens. It sends no Bearer header, and adds scope
		/// only when it is non-null.
		/// </summary>
		public static async Task<OAuthToken> GetRefreshToken(
			string tokenUrl, string code, string clientId, string redirectUri, string scope, CancellationToken ct) {
			var args = new Dictionary<string, string>  { 
				{ "code", code },
				{ "client_id", clientId },
				{ "redirect_uri", redirectUri },
				{ "grant_type", "authorization_code" }
			};
			if (scope != null) {
				args ["scope"] = scope;
			}
			return await PostUrlEncoded<OAuthToken>(tokenUrl, args, null, ct).ConfigureAwait (continueOnCapturedContext: false);
		}

		/// <summary>
		/// Asks for new tokens with a refresh token. Scope and redirect_uri are added only when
		/// they are non-null.
		/// </summary>
		public static async Task<OAuthToken> RefreshToken(string tokenUrl, string refreshToken,
			string clientId, string redirectUri, string scope, CancellationToken ct) {
			var args = new Dictionary<string, string> { 
				{ "refresh_token", refreshToken },
				{ "client_id", clientId },
				{ "grant_type", "refresh_token" }
			};
			if (scope != null) {
				args ["scope"] = scope;
			}
			if (redirectUri != null) {
				args ["redirect_uri"] = redirectUri;
			}

			var result = await PostUrlEncoded(tokenUrl, args, null, ct).ConfigureAwait (continueOnCapturedContext: false);
			// A plain substring test, so any response text containing "error" returns
			// OAuthToken.Empty without being parsed.
			if (result.Contains ("error")) {
				return OAuthToken.Empty;
			}
			return result.ToJsonObject<OAuthToken> ();
		}
	}
}
