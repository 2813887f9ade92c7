/*
 * Reads folders and files from a remote server over HTTP. The address is either the bookmark's
 * address and port or one looked up from its PIN. GetFolder and GetFile first call ResolveAddress,
 * which returns cached or fetched host:port text. GetFolder also calls Login, which fetches a
 * per-address option string that decides whether the folder listing is JSON or newline-separated
 * text. Resolved addresses and login options live in static dictionaries shared by all instances,
 * and SupportDownload reads those caches without any network call. HTTP clients are pooled per
 * password, and each request retries once with a raw URL form if the first one fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Melvibex.PCLController;
using System.Net.Http;
using System.Threading;
using System.Net;
using System.Collections.Concurrent;

namespace AirComixPCL
{
	public class ServerDataSource : AirComixDataSource
	{
		/// <summary>
		/// PIN to address cache, shared by all instances. Nothing here removes entries.
		/// </summary>
		static Dictionary<string, string> pinTable = new Dictionary<string, string>();
		/// <summary>
		/// Address to login option cache. Only non-null results are stored.
		/// </summary>
		static Dictionary<string, string> optionTable = new Dictionary<string, string>();
		static HttpClient _pinClient;
		/// <summary>
		/// Built on first use, with its own fixed credentials, and used only for PIN lookups.
		/// </summary>
		static HttpClient pinClient { 
			get {
				if(_pinClient == null) {
					var handler = new HttpClientHandler() {
						Credentials = new NetworkCredential("pinuser", "YOUR_PIN_SERVICE_PASSWORD")
					};
					_pinClient = new HttpClient(handler);
				}
				return _pinClient;
			}
		}

		static ConcurrentDictionary<string, HttpClient> clientPool = new ConcurrentDictionary<string, HttpClient>();
		/// <summary>
		/// Keeps one client per password, always with the user name "AirComix". A null password
		/// maps to "", so null and empty share a single client.
		/// </summary>
		HttpClient GetClient(string password) {
			if (password == null) {
				password = "";
			}
			return clientPool.GetOrAdd(password, key => {
				var handler = new HttpClientHandler() {
					Credentials = new NetworkCredential("AirComix", key)
				};
				return new HttpClient(handler);
			});
		}

		/// <summary>
		/// Without a PIN, the address is built from the bookmark: Address "host" and PortNumber
		/// "31257" give "host:31257". With a PIN, the cached address is used, or else a lookup
		/// through pinClient.
		/// </summary>
		async Task<string> ResolveAddress(AirComixBookmark bookmark, CancellationToken token) {
			var pinNumber = bookmark.PinNumber;
			if (string.IsNullOrEmpty (pinNumber)) {
				return string.Format ("{0}:{1}", bookmark.Address, bookmark.PortNumber);
			}
			if (pinTable.ContainsKey (pinNumber)) {
				return pinTable [pinNumber];
			}

			var url = AirComixURLMaker.ServerDataSource.ResolveAddress (pinNumber);
			var address = await PCLNetwork.GetStringAsync
				(pinClient, url, token).ConfigureAwait (continueOnCapturedContext: false);
			// A null or empty lookup result is not cached, so the next call asks again. A null
			// return makes callers give up.
			if (!string.IsNullOrEmpty (address)) {
				pinTable [pinNumber] = address;
				return address;
			}
			return null;
		}

		// return the server's login options, or null when error
		async Task<string> Login(string address, string password, CancellationToken token) {
			// The cache is keyed by address only, so a later call with a different password still
			// gets the first stored options.
			if (optionTable.ContainsKey (address)) {
				return optionTable [address];
			}

			var url = AirComixURLMaker.ServerDataSource.Login (address);
			var loginOption = await PCLNetwork.GetStringAsync
				(GetClient(password), url, token).ConfigureAwait (continueOnCapturedContext: false);
			if (loginOption != null) {
				optionTable [address] = loginOption;
			}
			return loginOption;
		}

		public override bool SupportZipFolder() {
			return true;
		}
		/// <summary>
		/// Looks only at the caches and never at the network. If the address or its options are not
		/// cached yet, the result is true.
		/// </summary>
		public override bool SupportDownload(AirComixBookmark bookmark) {
			string address = null;
			var pinNumber = bookmark.PinNumber;
			if (string.IsNullOrEmpty (pinNumber)) {
				address = string.Format("{0}:{1}", bookmark.Address, bookmark.PortNumber);
			} else if (pinTable.ContainsKey (pinNumber)) {
				address = pinTable [pinNumber];
			}
			if (address != null && optionTable.ContainsKey (address)) {
				// Substring check on the raw option string returned by Login.
				if (optionTable [address].Contains ("allowDownload=False")) {
					return false;
				}
			}
			return true;
		}

		public async override Task<AirComixFolder> GetFolder(AirComixBookmark bookmark, CancellationToken token) {
			try {
				if (token.IsCancellationRequested) {
					return null;
				}

				// Resolve comes before Login because Login and the folder URL both need the
				// host:port address.
				var address = await ResolveAddress (bookmark, token).ConfigureAwait (continueOnCapturedContext: false);
				if (string.IsNullOrEmpty (address)) {
					return null;
				}

				var loginOption = await Login (address, bookmark.Password, token).ConfigureAwait (continueOnCapturedContext: false);
				// A failed Login, which returns null, means plain-text listing mode.
				var supportJson = loginOption?.Contains ("supportJson") ?? false;

				var client = GetClient (bookmark.Password);

				var url = AirComixURLMaker.ServerDataSource.GetFolder (address, bookmark.Current, supportJson);
				var text = await PCLNetwork.GetStringAsync (client, url, token).ConfigureAwait (continueOnCapturedContext: false);
				// A null result is retried once with the raw URL form, unless the token was
				// cancelled meanwhile.
				if (text == null) {
					if (token.IsCancellationRequested) {
						return null;
					}
					url = AirComixURLMaker.ServerDataSource.GetFolderRaw (address, bookmark.Current, supportJson);
					text = await PCLNetwork.GetStringAsync (client, url, token).ConfigureAwait (continueOnCapturedContext: false);
					if (text == null) {
						return null;
					}
				}
				if (!supportJson) {
					var nfolder = new AirComixFolder ();
					// Plain-text listing has one entry per line with blank lines dropped. Names
					// with a supported image extension are files and all others are directories.
					var list = text.Split (new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
					foreach (var srcfile in list) {
						if (srcfile.IsSupportedImageFile ()) {
							nfolder.Files.Add (srcfile);
						} else {
							nfolder.Directories.Add (srcfile);
						}
					}
					return nfolder;

				} else {
					return text.ToJsonObject<AirComixFolder> ();
				}
			} catch (Exception e) {
				PCLLogger.WriteLog (e.ToString(), null);
				return null;
			}

		}

		public override Task<bool> GetThumbnail(AirComixBookmark bookmark, string remotePath, string localPath, CancellationToken token) {
			// Thumbnails are files on the server with ".thm" appended, so "a/b.jpg" is requested
			// as "a/b.jpg.thm".
			return GetFile (bookmark, remotePath + ".thm", localPath, token);
		}

		public async override Task<bool> GetFile(AirComixBookmark bookmark, string remotePath, string localPath, CancellationToken token) {
			try {
				if (token.IsCancellationRequested) {
					return false;
				}

				var address = await ResolveAddress (bookmark, token).ConfigureAwait (continueOnCapturedContext: false);
				if (string.IsNullOrEmpty (address)) {
					return false;
				}
				var client = GetClient (bookmark.Password);

				var url = AirComixURLMaker.ServerDataSource.GetFile (address, remotePath);
				var stream = await PCLNetwork.GetStreamAsync (client, url, token).ConfigureAwait (continueOnCapturedContext: false);
				// Same fallback as GetFolder: one retry with the raw URL form before it reports
				// failure.
				if (stream == null) {
					url = AirComixURLMaker.ServerDataSource.GetFileRaw (address, remotePath);
					stream = await PCLNetwork.GetStreamAsync (client, url, token).ConfigureAwait (continueOnCapturedContext: false);
					if (stream == null) {
						return false;
					}
				}
				// The stream is disposed once DownloadStream has finished writing to localPath.
				using (stream) {
					return await DownloadStream (stream, localPath, token).ConfigureAwait (continueOnCapturedContext: false);
				}
			} catch (Exception e) {
				PCLLogger.WriteLog (e.ToString(), null);
				return false;
			}
		}
	}
}
