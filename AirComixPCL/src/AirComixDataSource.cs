/*
 * Base for sources that list folders and fetch files, with shared download plumbing. Subclasses
 * supply GetFolder and GetFile; GetThumbnail builds on them by looking up a subfolder and fetching
 * its first image. DownloadStream writes to a temp file and then moves it into place. ResumeStream
 * instead appends to a partial file and reports progress through Report into downloadProgress,
 * which DownloadProgress reads back.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using AirComixPCL;
using Melvibex.PCLController;

namespace AirComixPCL
{
	public abstract class AirComixDataSource : IProgress<float>
	{
		public abstract Task<AirComixFolder> GetFolder(AirComixBookmark bookmark, CancellationToken token);
		public abstract Task<bool> GetFile(AirComixBookmark bookmark, string remotePath, string localPath, CancellationToken token);

		protected float downloadProgress = 0;

		/// <summary>
		/// Gets the folder for remotePath as a child bookmark and fetches the first name in Files
		/// with a supported image extension. It returns false for zip directories, a missing
		/// listing, a folder with no image, or any exception, which is logged.
		/// </summary>
		public virtual async Task<bool> GetThumbnail(AirComixBookmark bookmark, string remotePath, string localPath, CancellationToken token)
		{
			try
			{
				if (AirComixPath.IsZipDir(remotePath)) return false;
				AirComixBookmark child = bookmark.ChangeCurrent(remotePath);
				AirComixFolder subDir = await AirComixController.GetFolder(child, token);
				if (subDir != null)
				{
					foreach (string file in subDir.Files)
						if (AirComixPath.IsSupportedImageFile(file))
							return await GetFile(child, remotePath + "/" + file, localPath, token);
				}
			}
			catch (Exception e)
			{
				PCLLogger.WriteLog(e.ToString());
			}
			return false;
		}

		public virtual async Task<bool> ResumeDownload(AirComixBookmark bookmark, string remotePath, string resumePath, string localPath, CancellationToken token)
		{
			return await Task.FromResult(false);
		}

		public virtual bool SupportThumbnail()
		{
			return true;
		}

		public virtual bool SupportDelete()
		{
			return false;
		}

		public virtual bool SupportDownload(AirComixBookmark bookmark)
		{
			return true;
		}

		public virtual bool SupportZipFolder()
		{
			return false;
		}

		public virtual float DownloadProgress
		{
			get
			{
				return downloadProgress;
			}
		}

		/// <summary>
		/// Returns 0 when the stream cannot report its length, as a non-seekable stream that throws
		/// on Length does; callers treat 0 as an unknown size.
		/// </summary>
		protected long TryGetRemoteStreamLength(Stream remoteStream)
		{
			try
			{
				return remoteStream.Length;
			}
			catch (Exception)
			{
				return 0;
			}
		}

		public void Report(float value)
		{
			downloadProgress = value;
		}

		/// <summary>
		/// A sizeHint of 0 is replaced by the stream length. If the size is known and free space is
		/// short, FreespaceCommand runs and nothing is written. Data is appended to resumePath, and
		/// only a copy that is not cancelled is moved to localPath, so the partial file stays for a
		/// later resume.
		/// </summary>
		protected async Task<bool> ResumeStream(Stream stream, string resumePath, string localPath, long sizeHint, CancellationToken token)
		{
			if (sizeHint == 0)
				sizeHint = TryGetRemoteStreamLength(stream);

			if (sizeHint > 0 && !PCLDevice.CheckFreespace(sizeHint))
			{
				DownloadDataSource.Instance.FreespaceCommand?.Execute(null);
				return false;
			}

			using (ProgressStream progressStream = new ProgressStream(stream, this, sizeHint))
			{
				using (var localStream = PCLFile.CreateOrAppend(resumePath))
				{
					await progressStream.CopyToAsync(localStream, 32768, token).ConfigureAwait(false);
				}
				if (token.IsCancellationRequested)
					return false;
				PCLFile.MoveFile(resumePath, localPath);
				return true;
			}
		}

		protected async Task<bool> DownloadStream(Stream stream, string localPath, CancellationToken token)
		{
			string tempFilePath = null;
			try
			{
				if (stream == null)
					return false;
				if (token.IsCancellationRequested)
					return false;
				tempFilePath = PCLFile.GetTempFileName();
				if (tempFilePath == null)
					return false;
				using (var localStream = PCLFile.CreateOrOverwrite(tempFilePath))
				{
					await stream.CopyToAsync(localStream, 32768, token).ConfigureAwait(false);
				}
				if (token.IsCancellationRequested)
					return false;
				PCLFile.MoveFile(tempFilePath, localPath);
				// Clearing the path stops the finally block from deleting the file now at
				// localPath; an early return or exception leaves it set, so the temp file is
				// removed.
				tempFilePath = null;
				return true;
			}
			finally
			{
				if (tempFilePath != null)
					PCLFile.DeleteFile(tempFilePath);
			}
		}
	}
}
