/*
 * Serves Dropbox folders and files to the browsing and download code through DropboxClient,
 * getting an access token with GetAccessToken on each call. Listings are gathered page by page
 * into an AirComixFolder, and downloads are written through the base class's stream helpers. Every
 * failure is logged and reported as false or null rather than thrown.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Melvibex.PCLController;

namespace AirComixPCL
{
	public class DropboxDataSource : AirComixDataSource
	{
		public override Task<OAuthToken> RefreshToken(string refreshToken, CancellationToken token) {
			return DropboxClient.RefreshToken (refreshToken, token);
		}

		public override async Task<bool> ResumeDownload(AirComixBookmark bookmark, string remotePath, string resumePath, string localPath, CancellationToken token) {
			//error occurs when you are logged on Chrome and Dropbox.
			//if the continuous error occurs, you should log out Chrome or Dropbox to reset Token.
			try {
				// The length of the partial file at resumePath is passed as DownloadAsync's resume
				// value, so the request carries how much is already on disk.
				var size = PCLFile.GetFileLength (resumePath);
				using (var response = await DropboxClient.DownloadAsync (remotePath, await GetAccessToken (bookmark, token).ConfigureAwait (false), size, token).ConfigureAwait (false)) {
					if (!response.IsSuccessStatusCode) {
						return false;
					}
					var stream = await response.Content.ReadAsStreamAsync ().ConfigureAwait (false);
					// A missing Content-Length becomes 0 before it is handed to ResumeStream.
					var length = response.Content.Headers.ContentLength ?? 0;
					return await ResumeStream (stream, resumePath, localPath, length, token).ConfigureAwait (false);
				}
			} catch (Exception e) {
				PCLLogger.WriteLog (e.ToString ());
				return false;
			}
		}

		public override async Task<bool> GetFile(AirComixBookmark bookmark, string remotePath, string localPath, CancellationToken token) {
			//error occurs when you are logged on Chrome and Dropbox.
			//if the continuous error occurs, you should log out Chrome or Dropbox to reset Token.
			try {
				// Single images always request offset 0 and are written straight to localPath,
				// with no partial file.
				using (var response = await DropboxClient.DownloadAsync (remotePath, await GetAccessToken (bookmark, token).ConfigureAwait (false), 0, token).ConfigureAwait (false)) {
					if (!response.IsSuccessStatusCode) {
						return false;
					}
					var stream = await response.Content.ReadAsStreamAsync ().ConfigureAwait (false);
					return await DownloadStream (stream, localPath, token).ConfigureAwait (false);
				}
			} catch (Exception e) {
				PCLLogger.WriteLog (e.ToString ());
				return false;
			}
		}

		private void ParseFolder(DropboxClient.ListFolderResult result, AirComixFolder folder)
		{
			foreach (var meta in result.entries)
			{
				if (meta.IsDir())
					folder.Directories.Add(meta.name);
				else if (meta.IsFile())
				{
					string name = meta.name;
					if (AirComixPath.IsZipFile(name))
					{
						// Zip archives are listed as directories with a trailing '*' so they are
						// browsed like folders; the zip download path strips the last character
						// again to get the remote file. Files that are neither zips nor supported
						// images are dropped.
						folder.Directories.Add(name + "*");
					}
					else if (AirComixPath.IsSupportedImageFile(name))
					{
						folder.Files.Add(name);
					}
				}
			}
		}

		public override async Task<AirComixFolder> GetFolder(AirComixBookmark bookmark, CancellationToken token) {
			try {
				AirComixFolder folder = new AirComixFolder ();
				var accessToken = await GetAccessToken (bookmark, token).ConfigureAwait (false);
				var list = await DropboxClient.GetListAsync (bookmark.Current, accessToken, token).ConfigureAwait (false);
				ParseFolder (list, folder);
				//get responses until receives all files
				while (list.has_more) {
					list = await DropboxClient.GetListContinueAsync (list.cursor, accessToken, token).ConfigureAwait (false);
					ParseFolder (list, folder);
				};
				return folder;
			} catch (Exception e) {
				//エラー。
				PCLLogger.WriteLog (e.ToString ());
				return null;
			}
		}
	}
}
