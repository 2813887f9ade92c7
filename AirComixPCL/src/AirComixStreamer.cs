/*
 * Fetches comic page images into local files, either per page from a remote data source or by
 * reading image entries from an archive that may still be downloading. LoadImage holds the
 * semaphore for a run of pages. Streaming chains background preloads one page at a time near the
 * reader's position and stops whenever the semaphore is taken. Both go through DownloadImage,
 * which reuses an existing local file unless told to reload. The archive fields are cached on
 * first use, so one instance serves one archive. Stop cancels both kinds of work and blocks later
 * streaming.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Melvibex.PCLController;
using SharpCompress.Archives;
using SharpCompress.Readers;

namespace AirComixPCL
{
public class AirComixStreamer
{
	/// <summary>
	/// Serialises LoadImage and PreloadImage; with one slot, CurrentCount is 1 exactly when neither
	/// of them holds it.
	/// </summary>
	SemaphoreSlim locker = new SemaphoreSlim(1, 1);
	/// <summary>
	/// Token source for the current preload, replaced on each PreloadImage and cancelled by
	/// CancelPreload.
	/// </summary>
	CancellationTokenSource preloadCts;
	/// <summary>
	/// Lets only one Streaming pass run at a time; a call that fails TryEnter returns without
	/// chaining.
	/// </summary>
	BitLocker streamingLocker = new BitLocker();
	/// <summary>
	/// Positions that Streaming has already tried, so a later chain steps over them instead of
	/// preloading again.
	/// </summary>
	Marker<int> streamingMarker = new Marker<int>();
	/// <summary>
	/// Set by Stop and never cleared, so Streaming does nothing afterwards.
	/// </summary>
	bool stopped;

	/// <summary>
	/// Waits until the archive holds the image at index and copies that entry to localPath, polling
	/// once a second while the download grows; it returns false when token is cancelled at the loop
	/// check, while a cancellation during the delay comes out as an exception from Task.Delay.
	/// </summary>
	async Task<bool> ZipStreaming(AirComixBookmark bookmark, int index, string localPath, CancellationToken token)
	{
		// Index -1 names the file the partial archive downloads into; the finished archive is
		// expected at that path plus the .102 suffix.
		if (resumePath == null)
			resumePath = bookmark.ImagePathAtIndex(-1);

		if (lastPath == null)
			lastPath = resumePath + ".102";

		if (!downloadCompleted)
			downloadCompleted = PCLFile.FileExists(lastPath);
		
		if (!downloadCompleted)
		{
			// Starts a download when none has run yet, or when the last one ended without
			// producing the finished file.
			if (zipStreamingTask == null || (zipStreamingTask.IsCompleted && !PCLFile.FileExists(lastPath)))
			{
				zipCts = new CancellationTokenSource();
				zipStreamingTask = bookmark.DataSource().ResumeDownload(bookmark, bookmark.Current.RemoveLastCharacter(), resumePath, lastPath, zipCts.Token);
			}
		}
		// count
		else
		{
			TrySetLazyFileCount(bookmark, lastPath);
		}

		while (!token.IsCancellationRequested)
		{
			try
			{
                if (!downloadCompleted)
                    downloadCompleted = PCLFile.FileExists(lastPath);

                // Restarts a download that ended unfinished, unless it ended because
                // StopZipStreaming cancelled it.
                if (!downloadCompleted && zipStreamingTask != null && zipStreamingTask.IsCompleted && !zipCts.IsCancellationRequested)
                {
                    zipCts = new CancellationTokenSource();
                    zipStreamingTask = bookmark.DataSource().ResumeDownload(bookmark, bookmark.Current.RemoveLastCharacter(), resumePath, lastPath, zipCts.Token);
                }

                // Reads the finished archive once it exists, otherwise whatever part of the
                // partial file is already on disk.
                var selectedPath = downloadCompleted ? lastPath : resumePath;
                using (var zipStream = PCLFile.OpenRead(selectedPath))
				{
					using (var reader = ReaderFactory.Open(zipStream))
					{
						// find
						for (var ct = 0; ct <= index; )
						{
							// ct counts only image entries, so the loop leaves the reader on the
							// image numbered index: for index 2 it passes images 0, 1 and 2 and
							// stops on image 2. Running out of entries records ct as the page
							// count if none is known yet.
							if (!reader.MoveToNextEntry())
							{
                                // Unzip을 하다가 목표 인덱스를 얻지 못할 수도 있음. 그 경우에 count를 고칠 것.
                                if (bookmark.GetLazyFileCount() == -1)
									bookmark.SetLazyFileCount(ct);
								return true;
							}

							if (reader.Entry.IsDirectory || reader.Entry.Key.IsSupportedImageFile() == false)
								continue;

							++ct;
						}

						// write
						using (var entryStream = reader.OpenEntryStream())
						{
							using (var localStream = PCLFile.CreateOrOverwrite(localPath))
							{
								await entryStream.CopyToAsync(localStream).ConfigureAwait(false);
								// A short copy means the partial file ended inside this entry;
								// falling through retries the whole read after the delay.
								if (localStream.Length >= reader.Entry.Size)
									return true;
							}
						}
					}
				}
			} catch (Exception e) {
				// Reading a partial archive can throw; the error is logged and the attempt repeats
				// on the next pass.
				PCLLogger.WriteLog(e.ToString());
			}

			await Task.Delay(1000, token).ConfigureAwait(false);
		}

		return false;
	}

	/// <summary>
	/// Sets the page count of a bookmark whose count is still unknown (-1) from the finished
	/// archive at path (the streamed download when null); does nothing until that file exists.
	/// </summary>
	public void TrySetLazyFileCount(AirComixBookmark bookmark, string path)
	{
		path = path ?? lastPath;
		if (bookmark.GetLazyFileCount() != -1 || path == null || !PCLFile.FileExists(path))
			return;
		// block
		using (var archive = ArchiveFactory.Open(path))
		{
			// Only non-directory entries with a supported image extension count as pages,
			// matching the loop in ZipStreaming.
			var count = archive.Entries.Count(entry => !entry.IsDirectory && entry.Key.IsSupportedImageFile());
			bookmark.SetLazyFileCount(count);
		}
	}

	/// <summary>
	/// An existing file counts as done unless forceReload is set, which deletes it first; archive
	/// folders go through ZipStreaming, anything else through the data source's GetFile.
	/// </summary>
	async Task<bool> DownloadImage(AirComixBookmark bookmark, int index, bool forceReload, CancellationToken token)
	{
		var path = bookmark.ImagePathAtIndex(index);

		if (PCLFile.FileExists(path))
        {
            if (forceReload == false)
    			return true;

            PCLFile.DeleteFile(path);
        }

		if (bookmark.Current.IsZipDir())
			return await ZipStreaming(bookmark, index, path, token).ConfigureAwait(false);
		return await bookmark.DataSource().GetFile(bookmark, bookmark.RemoteFileAtIndex(index), path, token).ConfigureAwait(false);
	}

	async Task<bool> PreloadImage(AirComixBookmark bookmark, int index)
	{
		// Zero timeout, so a preload gives up at once instead of queuing behind LoadImage.
		if (false == await locker.WaitAsync(0).ConfigureAwait(false))
			return false;

		try
		{
			// The source is created and disposed only while the semaphore is held, so the previous
			// one is disposed here before it is replaced.
			if (preloadCts != null)
				preloadCts.Dispose();

			preloadCts = new CancellationTokenSource();
			return await DownloadImage(bookmark, index, false, preloadCts.Token).ConfigureAwait(false);
		}
		finally
		{
			locker.Release();
		}
	}

	public async Task<bool> LoadImage(AirComixBookmark bookmark, int index, int count, bool forceReload, CancellationToken token)
	{
		// When the caller's token is cancelled, any preload running at that moment is cancelled
		// too.
		token.Register(CancelPreload);
		await locker.WaitAsync().ConfigureAwait(false);

		try
		{
			for (var i = 0; i < count; ++i)
			{
				var left = index + i;
				// Pages past FileCount end the run successfully, so a count that overruns the book
				// is harmless.
				if (left >= bookmark.FileCount())
					return true;
					
				if (token.IsCancellationRequested)
					return false;

				if (false == await DownloadImage(bookmark, left, forceReload, token).ConfigureAwait(false))
					return false;
			}

			return true;
		}
		finally // locker가 꼬이는 경우를 방지하기 위해서 꼭 finally에 넣어야함.
		{
			locker.Release();
		}
	}

	/// <summary>
	/// Preloads position and, on success or when the position is already marked, calls itself with
	/// position + 1. One call therefore walks forward until a page fails, the semaphore is busy, or
	/// the position leaves the window of six pages either side of bookmark.Position or passes the
	/// last page.
	/// </summary>
	public async void Streaming(AirComixBookmark bookmark, int position)
	{
		if (stopped)
			return;

		if (position < bookmark.Position - 6 || position > bookmark.Position + 6 || position >= bookmark.FileCount())
			return;

		if (false == streamingLocker.TryEnter())
			return;

		var keepGoing = false;
		try
		{
			await Task.Delay(100).ConfigureAwait(false);

			if (streamingMarker.Marked(position))
			{
				keepGoing = true;
				return;
			}
				
			if (locker.CurrentCount == 1)
			{
				// Marked before the attempt, so a page that fails is skipped by later chains
				// rather than retried.
				streamingMarker.Mark(position);
				if (await PreloadImage(bookmark, position).ConfigureAwait(false))
					keepGoing = true;
			}
		}
		catch (Exception e)
		{
			PCLLogger.WriteLog(e.ToString());
		}
		finally
		{
			// The guard must be released before recursing, otherwise the next call's TryEnter
			// would fail and the chain would end.
			streamingLocker.Exit();

			if (keepGoing)
				Streaming(bookmark, position + 1);
		}
	}

	void CancelPreload()
	{
		// Exceptions from Cancel are logged and not rethrown.
		try
		{
			if (preloadCts != null)
				preloadCts.Cancel();
		} catch (Exception e) {
			PCLLogger.WriteLog(e.ToString());
		}
	}


	/// <summary>
	/// Archive download state shared by every ZipStreaming call on this instance.
	/// </summary>
	CancellationTokenSource zipCts;
	Task<bool> zipStreamingTask;
	string resumePath;
    string lastPath;
    bool downloadCompleted;

	public void StopZipStreaming()
	{
		try
		{
			if (zipCts != null)
				zipCts.Cancel();
		} catch (Exception e) {
			PCLLogger.WriteLog(e.ToString());
		}
	}

	public void Stop()
	{
		stopped = true;
		CancelPreload();
		StopZipStreaming();
	}

}
}
