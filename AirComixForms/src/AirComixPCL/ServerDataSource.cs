/*
 * Reads folders and files from a server that is reached either by address and port or by a PIN,
 * which a lookup service turns into an address. Each call resolves the address first. Folder reads
 * then fetch an option string from the server's login URL and request the listing with an
 * HttpClient that carries the bookmark's password. If the first request yields null, a raw form of
 * the URL is tried once. Resolved addresses and options are kept in static tables shared by all
 * instances. The helper extensions turn failed responses into null instead of exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.IO;
using Melvibex.PCLController;

namespace AirComixPCL
{
	public class ServerDataSource : AirComixDataSource
	{
		/// <summary>
		/// These tables map a PIN to a "host:port" address and an address to its option string from
		/// Login.
		/// </summary>
		static Dictionary<string, string> pinTable = new Dictionary<string, string>();
		static Dictionary<string, string> optionTable = new Dictionary<string, string>();

        static HttpClient _pinClient;
        static HttpClient pinClient { get
            {
                if (_pinClient == null)
                {
                    _pinClient = new HttpClient(new HttpClientHandler { Credentials = new NetworkCredential("<PIN_SERVICE_USER>", "<PIN_SERVICE_PASSWORD>") });
                }
                return _pinClient;
            } }

		public override bool SupportZipFolder()
		{
			return true;
		}

		/// <summary>
		/// Answers from the caches alone, with no network call. A PIN that is not yet resolved, or
		/// an address with no cached option, is allowed; only a cached option containing
		/// "allowDownload=False" refuses.
		/// </summary>
		public override bool SupportDownload(AirComixBookmark bookmark)
		{
			string address = null;
			var pin = bookmark.PinNumber;
			if (String.IsNullOrEmpty(pin))
			{
				address = $"{bookmark.Address}:{bookmark.PortNumber}";
			}
			else
			{
				if (pinTable.ContainsKey(pin))
				{
					address = pinTable[pin];
				}
			}
			if (address != null)
			{
				if (optionTable.ContainsKey(address))
				{
					var opt = optionTable[address];
					if (opt.Contains("allowDownload=False"))
					{
						return false;
					}
				}
			}
			return true;
		}

		static ConcurrentDictionary<string, HttpClient> clientPool = new ConcurrentDictionary<string, HttpClient>();

		HttpClient GetClient(string password)
		{
			if (password == null) password = "";
			// There is one client per password, shared by all instances, and null and "" map to
			// the same client. Every client authenticates with the fixed user name "AirComix" and
			// the password as key.
			return clientPool.GetOrAdd(password, (key) =>
			{
				return new HttpClient(new HttpClientHandler { Credentials = new NetworkCredential("AirComix", key) });
			});
		}

        async Task<string> ResolveAddress(AirComixBookmark bookmark, CancellationToken token)
        {
            var pin = bookmark.PinNumber;
            if (String.IsNullOrEmpty(pin))
            {
                // Address "server" with port "31257" gives "server:31257".
                return $"{bookmark.Address}:{bookmark.PortNumber}";
            }
            if (pinTable.ContainsKey(pin))
            {
                return pinTable[pin];
            }

            var url = AirComixURLMaker.ServerDataSource.ResolveAddress(pin);
            var address = await pinClient.GetStringAsync(url, token).ConfigureAwait(false);
            // Only a non-empty reply is cached. A null or empty reply returns null, so the lookup
            // service is asked again on the next call.
            if (!String.IsNullOrEmpty(address))
            {
                pinTable[pin] = address;
                return address;
            }
            return null;
        }

        async Task<string> Login(string address, string password, CancellationToken token)
        {
            // Options are cached per address, not per password, so after one login a different
            // password for the same address gets the cached options without a request.
            if (optionTable.ContainsKey(address))
            {
                return optionTable[address];
            }

            var url = AirComixURLMaker.ServerDataSource.Login(address);
            var option = await GetClient(password).GetStringAsync(url, token).ConfigureAwait(false);
            if (option != null)
            {
                optionTable[address] = option;
            }
            return option;
        }

		public override async Task<AirComixFolder> GetFolder(AirComixBookmark bookmark, CancellationToken token)
		{
			try
			{
                if (token.IsCancellationRequested)
                {
                    return null;
                }
				var address = await ResolveAddress(bookmark, token).ConfigureAwait(false);
				if (String.IsNullOrEmpty(address))
				{
					return null;
				}
				var option = await Login(address, bookmark.Password, token).ConfigureAwait(false);
				// A null option, as from a failed login, leads to a plain-text listing request.
				var supportJson = option?.Contains("supportJson") ?? false;
				var client = GetClient(bookmark.Password);

				string url = AirComixURLMaker.ServerDataSource.GetFolder(address, bookmark.Current, supportJson);
				var html = await client.GetStringAsync(url, token).ConfigureAwait(false);
				if (html == null)
				{
                    if (token.IsCancellationRequested)
                    {
                        return null;
                    }
					url = AirComixURLMaker.ServerDataSource.GetFolderRaw(address, bookmark.Current, supportJson);
					html = await client.GetStringAsync(url, token).ConfigureAwait(false);
					if (html == null)
					{
						return null;
					}
				}
				if (!supportJson)
				{
					var folder = new AirComixFolder();
                    // Each non-empty line is one entry. Entries AirComixPath accepts as supported
                    // images become files and all others become directories. For example, if
                    // "a.jpg" counts as an image, "a.jpg\nvol2\n" gives Files [a.jpg] and
                    // Directories [vol2].
                    var list = html.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
					foreach (var item in list)
					{
						if (AirComixPath.IsSupportedImageFile(item))
						{
							folder.Files.Add(item);
						}
						else
						{
							folder.Directories.Add(item);
						}
					}
					return folder;
				}
				else
				{

					var folder = JsonHelper.ToJsonObject<AirComixFolder>(html);
					return folder;
				}
			}
			catch (Exception e)
			{
				// Any exception is logged and reported as a null folder instead of being thrown.
				PCLLogger.WriteLog(e.ToString());
			}
			return null;
		}

		public override Task<bool> GetThumbnail(AirComixBookmark bookmark, string remotePath, string localPath, CancellationToken token)
		{
			// The thumbnail is the image path plus ".thm", so "vol1/p001.jpg" gives
			// "vol1/p001.jpg.thm". It is fetched exactly like a file.
			return GetFile(bookmark, remotePath + ".thm", localPath, token);
		}

		public override async Task<bool> GetFile(AirComixBookmark bookmark, string remotePath, string localPath, CancellationToken token)
		{			 
			try
			{
                if (token.IsCancellationRequested)
                {
                    return false;
                }
				var address = await ResolveAddress(bookmark, token).ConfigureAwait(false);
				if (String.IsNullOrEmpty(address))
				{
					return false;
				}
				var client = GetClient(bookmark.Password);
				string url = AirComixURLMaker.ServerDataSource.GetFile(address, remotePath);
				// Unlike GetFolder, no login request is made first. A null stream from a
				// non-success status leads to one retry on the raw URL.
				var stream = await client.GetStreamAsync(url, token).ConfigureAwait(false);
				if (stream == null)
				{
					url = AirComixURLMaker.ServerDataSource.GetFileRaw(address, remotePath);
					stream = await client.GetStreamAsync(url, token).ConfigureAwait(false);
                    if (stream == null)
                    {
                        return false;
                    }
				}

				// The stream is disposed once DownloadStream's result has been awaited, whether it
				// returns or throws.
				using (stream)
				{
					return await DownloadStream(stream, localPath, token).ConfigureAwait(false);
				}
			}
			catch (Exception e)
			{
				PCLLogger.WriteLog(e.ToString());
			}
			return false;
		}
	}

	static class ServerDataSourceHelper
	{
		public static async Task<Stream> GetStreamAsync(this HttpClient thisClient, string url, CancellationToken token)
		{
			// Waits only for the headers, so the body is streamed. On a non-success status the
			// response is disposed and null is returned.
			var respTask = thisClient.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, token);
			
			var resp = await respTask.ConfigureAwait(false);
            if (!resp.IsSuccessStatusCode)
            {
                resp.Dispose();
                return null;
            }
            return await resp.Content.ReadAsStreamAsync().ConfigureAwait(false);
		}
		public async static Task<string> GetStringAsync(this HttpClient client, string url, CancellationToken token)
		{
			var task = client.GetAsync(url, HttpCompletionOption.ResponseContentRead, token);
			// A cancelled token, or a request that faulted or was cancelled, returns null here
			// instead of throwing.
			var success = await task.WaitUntil(token);
			if (!success)
			{
				return null;
			}

			using (var resp = await task)
			{
				if (!resp.IsSuccessStatusCode)
				{
					return null;
				}
				return await resp.Content.ReadAsStringAsync().ConfigureAwait(false);
			}
		}

		public static async Task<bool> WaitUntil(this Task thisTask, CancellationToken token)
		{
			// The token is checked between 100 ms delays, so cancellation can be noticed up to
			// about 100 ms late. The result is true only for RanToCompletion and false for a
			// faulted, cancelled or still-running task.
			while (!thisTask.IsCompleted && !token.IsCancellationRequested)
			{
				await Task.Delay(100).ConfigureAwait(false);
			}
			return thisTask.Status == TaskStatus.RanToCompletion;
		}
	}
}
