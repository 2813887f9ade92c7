/*
 * Sends HTTP requests through one shared static HttpClient and returns the response body either as
 * text or as an object deserialized by JsonHelper. OAuth 2.0 token requests are built on top of
 * the form-encoded POST. When AIRCOMIX_CLOUD is set, the client is wrapped in CloudHandler, so
 * every request made here is rerouted before it is sent. The typed overloads only wrap the string
 * ones. The token helpers build form fields and call PostUrlEncoded with no bearer token. Bodies
 * are read whatever the status code, so error responses reach the caller as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Melvibex.PCLController;

namespace AirComixPCL
{
    public static class RestClient
    {
        /// <summary>
        /// The environment variable AIRCOMIX_CLOUD, read once; when set (e.g. http://127.0.0.1:31260,
        /// the local stand-in of the cloud services) every request to https://HOST/PATH goes to
        /// {AIRCOMIX_CLOUD}/HOST/PATH instead. Redirects are followed by the inner handler.
        /// </summary>
        private static readonly string cloud = Environment.GetEnvironmentVariable("AIRCOMIX_CLOUD")?.TrimEnd('/');

        /// <summary>
        /// Static initializers run in textual order, so cloud is already set when this choice is
        /// made. With cloud null or empty, requests go out unchanged.
        /// </summary>
        private static HttpClient client = String.IsNullOrEmpty(cloud) ? new HttpClient() : new HttpClient(new CloudHandler { InnerHandler = new HttpClientHandler() });

        class CloudHandler : DelegatingHandler
        {
            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken ct)
            {
                request.RequestUri = new Uri(cloud + "/" + request.RequestUri.Host + request.RequestUri.PathAndQuery);
                return base.SendAsync(request, ct);
            }
        }

        public static async Task<string> PostJson(string url, object input, string accessToken, CancellationToken ct)
        {
            // Every request builder here follows this pattern: the Authorization header is added
            // only for a non-null token, and the request message is disposed when the method
            // returns.
            using (var request = new HttpRequestMessage(HttpMethod.Post, url))
            {
                if (accessToken != null)
                {
                    request.Headers.Add("Authorization", "Bearer " + accessToken);
                }
                if (input != null)
                {
                    // A null input sends a POST with no body. Otherwise the object is serialized
                    // to UTF-8 JSON with content type application/json.
                    request.Content = new StringContent(JsonHelper.ToJsonString(input), Encoding.UTF8, "application/json");
                }
                // ResponseContentRead buffers the whole body before this await completes. The
                // status code is never checked.
                var resp = await client.SendAsync(request, HttpCompletionOption.ResponseContentRead, ct).ConfigureAwait(false);
                var text = await resp.Content.ReadAsStringAsync().ConfigureAwait(false);
                return text;
            }
        }

        /// <summary>
        /// Whatever body came back, an error body included, is deserialized into T.
        /// </summary>
        public static async Task<T> PostJson<T>(string url, object input, string accessToken, CancellationToken ct)
        {
            var text = await PostJson(url, input, accessToken, ct).ConfigureAwait(false);
            return JsonHelper.ToJsonObject<T>(text);
        }

        public static async Task<T> PostText<T>(string url, string text, string accessToken, CancellationToken ct)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Post, url))
            {
                if (accessToken != null)
                {
                    request.Headers.Add("Authorization", "Bearer " + accessToken);
                }
                request.Content = new StringContent("null", Encoding.UTF8, "application/json");
                var resp = await client.SendAsync(request, HttpCompletionOption.ResponseContentRead, ct).ConfigureAwait(false);
                var res_text = await resp.Content.ReadAsStringAsync().ConfigureAwait(false);
                return JsonHelper.ToJsonObject<T>(res_text);
            }
        }

        /// <summary>
        /// Returns as soon as the headers arrive, leaving the body for the caller to stream and
        /// then dispose of with the response. A positive resume asks for an open-ended range:
        /// resume = 1024 sends "Range: bytes=1024-", which is everything from offset 1024 to the
        /// end. Zero or a negative value starts at the beginning.
        /// </summary>
        public static async Task<HttpResponseMessage> PostDownload(string url, string accessToken, long resume, CancellationToken ct)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Post, url))
            {
                if (accessToken != null)
                {
                    request.Headers.Add("Authorization", "Bearer " + accessToken);
                }
                if (resume > 0)
                {
                    request.Headers.Range = new RangeHeaderValue(resume, null);
                }
                return await client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, ct);
            }
        }

        /// <summary>
        /// Same as PostDownload but sent as GET. The returned response belongs to the caller.
        /// </summary>
        public static async Task<HttpResponseMessage> GetDownload(string url, string accessToken, long resume, CancellationToken ct)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, url))
            {
                if (accessToken != null)
                {
                    request.Headers.Add("Authorization", "Bearer " + accessToken);
                }
                if (resume > 0)
                {
                    request.Headers.Range = new RangeHeaderValue(resume, null);
                }
                return await client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, ct);
            }
        }

        public static async Task<string> PostUrlEncoded(string url, Dictionary<string, string> input, string accessToken, CancellationToken ct)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Post, url))
            {
                if (accessToken != null)
                {
                    request.Headers.Add("Authorization", "Bearer " + accessToken);
                }
                if (input != null)
                {
                    // FormUrlEncodedContent percent-encodes each key and value and joins them as
                    // key=value pairs separated by '&'.
                    request.Content = new FormUrlEncodedContent(input);
                }
                var resp = await client.SendAsync(request, HttpCompletionOption.ResponseContentRead, ct).ConfigureAwait(false);
                var text = await resp.Content.ReadAsStringAsync().ConfigureAwait(false);
                return text;
            }
        }

        public static async Task<T> PostUrlEncoded<T>(string url, Dictionary<string, string> input, string accessToken, CancellationToken ct)
        {
            var text = await PostUrlEncoded(url, input, accessToken, ct).ConfigureAwait(false);
            return JsonHelper.ToJsonObject<T>(text);
        }

        public static async Task<string> Get(string url, string accessToken, CancellationToken ct)
        {
            using (var request = new HttpRequestMessage(HttpMethod.Get, url))
            {
                if (accessToken != null)
                {
                    request.Headers.Add("Authorization", "Bearer " + accessToken);
                }
                var resp = await client.SendAsync(request, HttpCompletionOption.ResponseContentRead, ct).ConfigureAwait(false);
                var respText = await resp.Content.ReadAsStringAsync().ConfigureAwait(false);
                return respText;
            }
        }

        public static async Task<T> Get<T>(string url, string accessToken, CancellationToken ct)
        {
            var respText = await Get(url, accessToken, ct).ConfigureAwait(false);
            return JsonHelper.ToJsonObject<T>(respText);
        }

        /// <summary>
        /// The PKCE S256 code_challenge of a code_verifier: base64url of its SHA-256, unpadded.
        /// </summary>
        public static string CodeChallenge(string codeVerifier)
        {
            using (var sha = System.Security.Cryptography.SHA256.Create())
            {
                // SHA-256 always gives 32 bytes, which Base64 writes as 44 characters ending in
                // one '='. Trimming leaves 43, and '+' and '/' become '-' and '_'. The verifier is
                // encoded as ASCII, so a non-ASCII character is hashed as '?'.
                return Convert.ToBase64String(sha.ComputeHash(Encoding.ASCII.GetBytes(codeVerifier))).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            }
        }

        /// <summary>
        /// The code_verifier has to be the same string whose CodeChallenge was sent in the
        /// authorization request. Scope is sent only when non-null.
        /// </summary>
        public static async Task<OAuthToken> GetRefreshTokenPKCE(string tokenUrl, string code, string clientId, string redirectUri, string scope, string codeVerifier, CancellationToken ct)
        {
            var input = new Dictionary<string, string>()
            {
                { "code", code },
                { "client_id", clientId },
                { "redirect_uri", redirectUri },
                { "grant_type", "authorization_code" },
                { "code_verifier", codeVerifier }
            };
            if (scope != null)
            {
                input["scope"] = scope;
            }
            return await PostUrlEncoded<OAuthToken>(tokenUrl, input, null, ct).ConfigureAwait(false);
        }


        /// <summary>
        /// The body is deserialized into OAuthToken without any check for an error response.
        /// </summary>
        public static async Task<OAuthToken> GetRefreshToken(string tokenUrl, string code, string clientId, string redirectUri, string scope, CancellationToken ct)
        {
            var input = new Dictionary<string, string>()
            {
                { "code", code },
                { "client_id", clientId },
                { "redirect_uri", redirectUri },
                { "grant_type", "authorization_code" },
            };
            if (scope != null)
            {
                input["scope"] = scope;
            }
            return await PostUrlEncoded<OAuthToken>(tokenUrl, input, null, ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Both scope and redirect_uri are optional for this grant and are sent only when non-null.
        /// </summary>
        public static async Task<OAuthToken> RefreshToken(string tokenUrl, string refreshToken, string clientId, string redirectUri, string scope, CancellationToken ct)
        {
            var input = new Dictionary<string, string>()
            {
                { "refresh_token", refreshToken },
                { "client_id", clientId },
                { "grant_type", "refresh_token" },
            };
            if (scope != null)
            {
                input["scope"] = scope;
            }
            if (redirectUri != null)
            {
                input["redirect_uri"] = redirectUri;
            }
            var respText = await PostUrlEncoded(tokenUrl, input, null, ct).ConfigureAwait(false);
            // Any body containing the substring "error" anywhere, not only as a field name,
            // returns OAuthToken.Empty instead of a parsed token.
            if (respText.Contains("error"))
            {
                return OAuthToken.Empty;
            }
            return JsonHelper.ToJsonObject<OAuthToken>(respText);
        }
    }
}
