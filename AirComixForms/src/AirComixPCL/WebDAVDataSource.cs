/*
 * Reads folders and files from a WebDAV server described by an AirComixBookmark. Clients are
 * created on demand and shared through a static pool keyed by address, port, user name and
 * password, so bookmarks with the same settings reuse one WebDavClient. GetFolder turns a PROPFIND
 * listing into folder, archive and image names, while GetFile and ResumeDownload stream a GET
 * response to disk. Failures are logged and come back as null or false.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Threading;
using System.Collections.Concurrent;
using Melvibex.PCLController;

namespace AirComixPCL
{
	public class WebDavDataSource : AirComixDataSource
	{
		/// <summary>
		/// Static, so pooled clients are shared by every instance for the life of the process.
		/// </summary>
		private static ConcurrentDictionary<string, WebDavClient> clientPool = new ConcurrentDictionary<string, WebDavClient> ();

		private WebDavClient GetClient(AirComixBookmark bookmark)
		{
			var key = bookmark.Address + bookmark.PortNumber + bookmark.UserName + bookmark.Password;
			// Under concurrent calls GetOrAdd may run the factory more than once, but only one
			// client is kept and returned for a key.
			return clientPool.GetOrAdd (key, (data) =>
			{
				return CreateNewClient(bookmark);                
			});
		}

		private WebDavClient CreateNewClient(AirComixBookmark bookmark)
		{
			var handler = new HttpClientHandler ();
			// The credentials sit on the handler, so every request from this client can answer an
			// authentication challenge with them.
			var authData = new NetworkCredential (bookmark.UserName, bookmark.Password);
			handler.Credentials = authData;
			var client = new WebDavClient (handler);
			client.Address = bookmark.Address;
			client.Port = bookmark.PortNumber;
			return client;
		}

		#region implemented abstract members of AirComixDataSource

		public override async Task<bool> GetFile (AirComixBookmark bookmark, string remotePath, string localPath, CancellationToken token)
		{
			try{
				var client = GetClient (bookmark);
				using (var response = await client.DownloadAsync (remotePath, 0, token).ConfigureAwait (false)){
					if (!response.IsSuccessStatusCode) {
						return false;
					}
					var stream = await response.Content.ReadAsStreamAsync ().ConfigureAwait (false);
					return await DownloadStream (stream, localPath, token).ConfigureAwait (false);
				}
			}catch (Exception exc)
			{
				PCLLogger.WriteLog (exc.ToString ());
				return false;
			}
		}

		public override async Task<bool> ResumeDownload (
			AirComixBookmark bookmark,
			string remotePath,
			string resumePath,
			string localPath,
			CancellationToken token)
		{
			try
			{
				var client = GetClient (bookmark);
				// The offset is the current length of the partial file; an offset of zero requests
				// the whole file without a Range header.
				var resume = PCLFile.GetFileLength (resumePath);
				using (var response = await client.DownloadAsync (remotePath, resume, token).ConfigureAwait (false))
				{
					// Checked before the status code, so a response that is not a success can
					// still count as done when AlreadyDownloaded accepts it.
					if (AlreadyDownloaded (response, resumePath, localPath))
					{
						return true;
					}
					if (!response.IsSuccessStatusCode)
					{
						return false;
					}
					var stream = await response.Content.ReadAsStreamAsync ().ConfigureAwait (false);
					// A missing Content-Length is passed on as 0.
					var length = response.Content.Headers.ContentLength ?? 0;
					return await ResumeStream (stream, resumePath, localPath, length, token).ConfigureAwait (false);
				}
			}
			catch (Exception exc)
			{
				PCLLogger.WriteLog (exc.ToString ());
				return false;
			}
		}

		public override async Task<AirComixFolder> GetFolder (AirComixBookmark bookmark, CancellationToken token)
		{
			try{
				var client = GetClient (bookmark);
				var task = client.PropfindAsync (bookmark.Current, token);
				if (!await ServerDataSourceHelper.WaitUntil (task, token)) {
					return null;
				}
				var resources = await task;
				if (resources == null) {
					return null;
				}
				var result = new AirComixFolder ();
				// With Current "comics/vol1/", the self entry skipped below is the collection
				// named "vol1".
				var selfName = bookmark.Current.TrimEnd ('/').LastPathComponent ();
				if (selfName.Length == 0) {
					selfName = (client.BaseDir ?? "").TrimEnd ('/').LastPathComponent ();
				}
				var selfSeen = false;
				foreach (var item in resources) {
					var name = item.DisplayName;
					if (item.IsCollection) {
						// Depth 1 also returns the folder itself; the first collection named like
						// the last segment of the current path (or of BaseDir at the root) is dropped.
						if (!selfSeen && name == selfName) {
							selfSeen = true;
						} else if (name.Length != 0) {
							result.Directories.Add (name);
						}
					} else if (AirComixPath.IsZipFile (name)) {
						// Archives are listed as directories with a trailing "*", and other files
						// that are not images are left out.
						result.Directories.Add (name + "*");
					} else if (AirComixPath.IsSupportedImageFile (name)) {
						result.Files.Add (name);
					}
				}
				return result;
			}catch (Exception exc)
			{
				PCLLogger.WriteLog (exc.ToString ());
				return null;
			}
		}
		#endregion
	}
}
