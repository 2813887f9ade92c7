/*
 * Serves AirComixDataSource requests from WebDAV servers through pooled WebDavClient instances.
 * GetFile and ResumeDownload send GET requests and pass the body to the base class's stream
 * helpers. GetFolder turns a PROPFIND listing into folder, archive and image names. Each method
 * catches every exception, logs it with PCLLogger, and reports failure as false or null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Net;
using Melvibex.PCLController;

namespace AirComixPCL
{
	public class WebDavDataSource : AirComixDataSource
	{
		/// <summary>
		/// Static, so all WebDavDataSource instances share one pool; nothing here removes entries.
		/// </summary>
		private static ConcurrentDictionary<string, WebDavClient> clientPool = new ConcurrentDictionary<string, WebDavClient>();

		private WebDavClient GetClient(AirComixBookmark bookmark)
		{
			// The key is the plain concatenation of address, port, user name and password.
			// Changing any of them gives a new key, and so a new client whose cached URL parts
			// match the new Address and Port.
			string key = bookmark.Address + bookmark.PortNumber + bookmark.UserName + bookmark.Password;
			// Under contention GetOrAdd may run the factory more than once, but only one client is
			// stored and returned for the key.
			return clientPool.GetOrAdd(key, (x) => { return CreateNewClient(bookmark); });
		}

		private WebDavClient CreateNewClient(AirComixBookmark bookmark)
		{
			var handler = new HttpClientHandler();
			// Credentials are set on the handler, so each pooled client answers authentication
			// challenges with this bookmark's user name and password.
			handler.Credentials = new NetworkCredential(bookmark.UserName, bookmark.Password);
			return new WebDavClient(handler)
			{
				Address = bookmark.Address,
				Port = bookmark.PortNumber
			};
		}

		public override async Task<bool> GetFile(AirComixBookmark bookmark, string remotePath, string localPath, CancellationToken token)
		{
			try
			{
				var client = GetClient(bookmark);

				using (var response = await client.DownloadAsync(remotePath, 0, token).ConfigureAwait(false))
				{
					if (!response.IsSuccessStatusCode)
					{
						return false;
					}
					var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
					return await DownloadStream(stream, localPath, token).ConfigureAwait(false);
				}
			}
			catch (Exception ex)
			{
				PCLLogger.WriteLog(ex.ToString());
				return false;
			}
		}

		public override async Task<bool> ResumeDownload(AirComixBookmark bookmark, string remotePath, string resumePath, string localPath, CancellationToken token)
		{
			try
			{
				var client = GetClient(bookmark);

				// The offset is the partial file's current length. For example, with 1024 bytes
				// saved of a 5000-byte file, Range asks for byte 1024 onward and the reply's
				// ContentLength of 3976 goes to ResumeStream. A missing length is passed as 0.
				long offset = PCLFile.GetFileLength(resumePath);
				using (var response = await client.DownloadAsync(remotePath, offset, token).ConfigureAwait(false))
				{
					if (!response.IsSuccessStatusCode)
					{
						return false;
					}
					var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
					long fileLength = response.Content.Headers.ContentLength ?? 0;
					return await ResumeStream(stream, resumePath, localPath, fileLength, token).ConfigureAwait(false);
				}
			}
			catch (Exception ex)
			{
				PCLLogger.WriteLog(ex.ToString());
				return false;
			}
		}

		public override async Task<AirComixFolder> GetFolder(AirComixBookmark bookmark, CancellationToken token)
		{
			try
			{
				var client = GetClient(bookmark);

				// bookmark.Current serves both as the PROPFIND path and, trimmed below, to
				// recognise the listed folder's own entry.
				List<WebDAVResource> webDAV = await client.PropfindAsync(bookmark.Current, token).ConfigureAwait(false);
				if (webDAV == null)
				{
					return null;
				}

				var folder = new AirComixFolder();
				string currentPath = bookmark.Current.TrimEnd('/');
				bool skippedSelf = false;
				foreach (var item in webDAV)
				{
					string name = item.DisplayName;
					if (item.IsCollection)
					{
						// Leaves out the folder being listed, since it appears in its own Depth-1
						// listing. Only one entry matching the last path segment is skipped.
						if (name == client.BaseDir || (!skippedSelf && (currentPath == name || currentPath.EndsWith("/" + name))))
						{
							// Matches on BaseDir are skipped every time and do not use up the
							// single self-skip. For example, Current "/comics/" gives currentPath
							// "/comics", so the first collection named "comics" is skipped and any
							// later one with that name is listed.
							skippedSelf = skippedSelf || name != client.BaseDir;
							continue;
						}
						folder.Directories.Add(name);
					}
					else
					{
						// Archives go into Directories with "*" appended; files that are neither
						// archives nor supported images are left out.
						if (AirComixPath.IsZipFile(name))
						{
							folder.Directories.Add(name + "*");
						}
						else if (AirComixPath.IsSupportedImageFile(name))
						{
							folder.Files.Add(name);
						}
					}
				}
				return folder;
			}
			catch (Exception ex)
			{
				PCLLogger.WriteLog(ex.ToString());
				return null;
			}
		}
	}
}
