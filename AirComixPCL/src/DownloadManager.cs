using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Melvibex.PCLController;
using System.Collections;

namespace AirComixPCL
{
	/// <summary>
	/// Download manager.
	/// </summary>
	public static class DownloadManager
	{
		/// <summary>
		/// Queue count after each change; 0 clears the badge.
		/// </summary>
		public static event EventHandler<int> BadgeEvent;
		/// <summary>
		/// The queued item that left the queue, downloaded or given up.
		/// </summary>
		public static event EventHandler<AirComixBookmark> CompleteEvent;
		/// <summary>
		/// "OnOff", "Next", "Progress", or "Complete" with the path relative to the local root as
		/// sender.
		/// </summary>
		public static event EventHandler<string> RefreshEvent;

		/// <summary>
		/// Index by Key over the same items as list, built from list on first use. TryAdd on it
		/// keeps each Key queued once.
		/// </summary>
		private static ConcurrentDictionary<string, AirComixBookmark> _table;
		private static ConcurrentDictionary<string, AirComixBookmark> table {
			get {
				if (_table == null) {
					_table = new ConcurrentDictionary<string, AirComixBookmark> ();
					foreach (var item in list) {
						table.TryAdd (item.Key (), item);
					}
				}
				return _table;
			}
		}
		/// <summary>
		/// The order is the queue order: list[0] is the item DownloadLoop works on.
		/// </summary>
		private static List<AirComixBookmark> _list;
		private static List<AirComixBookmark> list {
			get {
				if (_list == null)
				{
					_list = PCLSaver.LoadObject<List<AirComixBookmark>>("NewAirComixDownloadList2", null);
					if (_list == null) {
						_list = new List<AirComixBookmark> ();
					}
				}
				return _list;
			}
		}
		/// <summary>
		/// Check a bookmark is contained in the download queue.
		/// </summary>
		/// <returns><c>true</c> if this instance contains the specified key; otherwise, <c>false</c>.</returns>
		/// <param name="key">Bookmark key.</param>
		public static bool Contains(string key) {
			return table.ContainsKey (key);
		}
		/// <summary>
		/// Add the specified bookmark to the download queue.
		/// </summary>
		/// <param name="bookmark">Bookmark.</param>
		public static void Add(AirComixBookmark bookmark) {
			// The key is new only when TryAdd succeeds. A key that is already queued is not saved,
			// does not restart the loop and does not change the badge.
			if (table.TryAdd (bookmark.Key (), bookmark)) {
				list.Add(bookmark);
				PCLSaver.SaveObject("NewAirComixDownloadList2", list);
				PlayIfNeed();
				//ダウンロードタブのバッジを更新
				RefreshBadge();
			}
		}

		/// <summary>
		/// Adds the requests. For bulk add.
		/// </summary>
		/// <param name="items">Pages.</param>
		public static void AddRange(List<AirComixBookmark> items) {
			// Unlike Add, this saves even when nothing new was added, and it leaves the badge
			// unchanged.
			foreach (var item in items) {
				if (table.TryAdd (item.Key (), item)) {
					list.Add (item);
				}
			}
			PCLSaver.SaveObject ("NewAirComixDownloadList2", list);
			PlayIfNeed();
		}

		/// <summary>
		/// Download complete.
		/// For changing badge.
		/// </summary>
		public static void RefreshBadge() {
			// An empty string hides the badge. For example, 3 queued items show "3".
			var remaining = list.Count;
			if (remaining <= 0) {
				DownloadDataSource.Instance.DownloadBadge = "";
			} else {
				DownloadDataSource.Instance.DownloadBadge = "" + remaining;
			}
			BadgeEvent?.Invoke(null, remaining);
		}



		/// <summary>
		/// Remove the specified indices in the list. User operation.
		/// </summary>
		/// <param name="key">Bookmark Key.</param>
		public static void UserRemove(string key) {
			// Index 0 is the item in progress. Cancelling without setting paused makes the loop
			// renew its token and go on to the next item.
			if (Remove (key) == 0) {
				//もし先頭だったら、DLループが再始動する
				Cancel();
			}
			RefreshBadge ();
		}

		/// <summary>
		/// Remove the bookmark by the specified key and return the position.
		/// 
		/// </summary>
		/// <returns>-1 if the reserved.</returns>
		/// <param name="key">Bookmark key.</param>
		static int Remove(string key) {
			AirComixBookmark removeValue = null;
			if (table.TryRemove (key, out removeValue)) {
				for (int i = 0; i < list.Count; i++) {
					if (list [i].Key () == key) {
						list.RemoveAt (i);
						PCLSaver.SaveObject ("NewAirComixDownloadList2", list);
						RefreshNotify ();
						return i;
					}
				}
			}
			return -1;
		}

		public static bool IsEmpty { get { return table.IsEmpty; } }
		/// <summary>
		/// Gets a value indicating whether this
		/// <see cref="AirComixPCL.DownloadManager"/> is downlading.
		/// </summary>
		/// <value><c>true</c> if downlading; otherwise, <c>false</c>.</value>
		public static bool Downlading { get { return locker.Locked; } }

		/// <summary>
		/// Pause. Call after accepting the download confirmation.
		/// </summary>
		public static void Pause() {
			// paused must be set before Cancel so that DownloadLoop breaks instead of renewing its
			// token.
			paused = true;
			Cancel ();
		}

		/// <summary>
		/// Resume downloading.
		/// </summary>
		public static void Resume() {
			if (!Downlading) {
				// DownloadLoop also refuses a second run through locker, so this check only avoids
				// starting a task.
				Task.Factory.StartNew (DownloadLoop, TaskCreationOptions.LongRunning);
			}
		}

		/// <summary>
		/// Stop and clear the download queue.
		/// </summary>
		public static void Stop() {
			// Clears table and list together so they keep the same items.
			table.Clear ();
			list.Clear ();
			PCLSaver.SaveObject ("NewAirComixDownloadList2", list);
			Pause ();
			DownloadDataSource.Instance.ShowDownload = false;
			//ダウンロードタブのバッジを更新
			RefreshBadge();
		}

		/// <summary>
		/// Cancel downloading.
		/// </summary>
		static void Cancel() {
			try {
				// cts stays null until the loop has run once.
				cts?.Cancel();
			} catch (Exception e) {
				PCLLogger.WriteLog (e.ToString ());
			}
		}

		/// <summary>
		/// Play the download when it is not playing.
		/// </summary>
		public static void PlayIfNeed() {
			if (IsEmpty) {
				return;
			} else {
				DownloadDataSource.Instance.ShowDownload = true;
			}
			// This may start while a loop is running. The extra task returns at locker.TryEnter.
			Task.Factory.StartNew (DownloadLoop, TaskCreationOptions.LongRunning);

		}

		/// <summary>
		/// The current title for presenting playing or pausing status.
		/// </summary>
		/// <value>The current title.</value>
		public static string CurrentTitle {
			get {
				// Checked in order: empty, then not running, then the title set for the current
				// item.
				if (IsEmpty) {
					return PCLLocal.GetString ("section_download_complete");
				}
				if (!Downlading) {
					return PCLLocal.GetString ("section_download_pause");
				}
				if (currentTitle != null) {
					return currentTitle;
				}
				return list [0].Title ();
			}
		}

		public static string CurrentFolder {
			get {
				if (currentFolder != null) {
					return currentFolder;
				}
				return list.Count > 0 ? list [0].FolderName () : "";
			}
		}

		static bool paused;
		static string currentFolder;
		static float currentProgress;
		public static float CurrentProgress { get { return currentProgress; } }

		/// <summary>
		/// Start the loop of downloading.
		/// </summary>
		static async void DownloadLoop() {
			if (list.Count == 0) {
				return;
			}
			// locker keeps to one loop at a time. A second caller returns at once.
			if (!locker.TryEnter()) {
				return;
			}
			paused = false;
			currentTitle = "";
			currentFolder = "...";
			currentProgress = 0;
			DownloadDataSource.Instance.Downloading = true;
			RefreshEvent?.Invoke(null, "OnOff");
			// Each run gets a fresh token, so cancellations from an earlier run do not carry over.
			cts = new CancellationTokenSource ();
			while (list.Count > 0) {
				try {
					var bookmark = list [0];
					await DownloadFolder (bookmark, cts.Token).ConfigureAwait (false);
					// Cancellation with paused unset comes from UserRemove on the head item.
					if (cts.IsCancellationRequested) {
						if (paused) {
							break;
						} else {
							//resumed by adding new item
							cts = new CancellationTokenSource ();
						}
					}
					// Reached whenever the run did not pause, including when the folder could not
					// be listed or some files failed. -1 means UserRemove already took the item.
					if (Remove (bookmark.Key ()) != -1) {
						DownloadDataSource.Instance.RefreshCommand?.Execute (null);
						CompleteEvent?.Invoke(null, bookmark);
						//ダウンロードタブのバッジを更新
						RefreshBadge ();
					}
				} catch (Exception e) {
					// The head item stays in place and is tried again on the next pass.
					PCLLogger.WriteLog (e.ToString ());
				}
			}
			// Exit comes before RefreshNotify so that CurrentTitle already shows the pause or
			// completed text.
			locker.Exit();
			RefreshNotify();
			DownloadDataSource.Instance.Downloading = false;
			RefreshEvent?.Invoke(null, "OnOff");
		}

		/// <summary>
		/// Check the enough free space and network status.
		/// </summary>
		/// <returns><c>true</c>, if downloadable was checked, <c>false</c> otherwise.</returns>
		/// <param name="token">Token.</param>
		static bool CheckDownloadable(CancellationToken token) {
			// pause starts true, so every false return except cancellation pauses the queue
			// through finally. A cancelled token returns false without pausing again.
			bool pause = true;
			try {
				if (token.IsCancellationRequested) {
					pause = false;
					return false;
				}
				var network = PCLNetwork.GetNetworkStatus ();
				if (network == NetworkStatus.NotReachable) {
					return false;
				}
				if (!AirComixOption.Allow3g && network == NetworkStatus.ReachableViaCarrierDataNetwork) {
					return false;
				}
				// Must match the threshold in ConfirmDownloadable.
				if (!PCLUtil.CheckFreespace (7777777L)) {
					return false;
				}
				pause = false;
				return true;
			} finally {
				if (pause) {
					Pause ();
				}
			}
		}

		/// <summary>
		/// Confirm the download conditions with network and free space.
		/// </summary>
		/// <returns>The downloadable.</returns>
		public static string ConfirmDownloadable() {
			// Runs the same checks with no side effects. Returns the localized alert text, or null
			// when downloading may proceed.
			var network = PCLNetwork.GetNetworkStatus ();
			if (network == NetworkStatus.NotReachable) {
				return PCLLocal.GetString ("ALERT_INTERNET_FAIL");				
			}
			if (!AirComixOption.Allow3g && network == NetworkStatus.ReachableViaCarrierDataNetwork) {
				return PCLLocal.GetString ("ALERT_DOWNLOAD_WIFI");
			}
				if (!PCLUtil.CheckFreespace (7777777L)) {
				return PCLLocal.GetString ("ALERT_DOWNLOAD_FREESPACE");
			}
			return null;
		}

		/// <summary>
		/// Download a folder of eithor book or directory of book collection.
		/// </summary>
		/// <returns>The folder.</returns>
		/// <param name="bookmark">Bookmark.</param>
		/// <param name="token">Token.</param>
		static async Task DownloadFolder(AirComixBookmark bookmark, CancellationToken token) {
			// Zip archives are listed as directories with "*" appended (see
			// DropboxDataSource.ParseFolder) and are downloaded as one file.
			if (AirComixPath.IsZipDir(bookmark.Current)) {
				await DownloadZipFile (bookmark, token).ConfigureAwait (false);
				return;
			}
			if (!CheckDownloadable (token)) {
				return;
			}

			RefreshNotify (bookmark);
			var folder = await bookmark.DataSource().GetFolder (bookmark, token).ConfigureAwait (false);
			if (folder == null) {
				return;
			}
			folder.Sort ();
			
			if (folder.IsBook()) {
				await DownloadBook (bookmark, folder, token).ConfigureAwait (false);
			} else {
				//Book Collection
				foreach (string dir in folder.Directories) {
					await DownloadFolder (bookmark.Child(dir), token).ConfigureAwait (false);
					if (token.IsCancellationRequested) {
						return;
					}
				}
			}


		}

		/// <summary>
		/// Downloads the zip file.DownloadZipFile
		/// </summary>
		/// <returns>The zip file.</returns>
		/// <param name="bookmark">Zip File path.</param>
		/// <param name="token">Token.</param>
		static async Task DownloadZipFile(AirComixBookmark bookmark, CancellationToken token) {
			RefreshNotify(bookmark);
            string remotePath= AirComixPath.RemoveLastCharacter(bookmark.Current);
			string localPath = Path.Combine(AirComixPath.DownloadFolder, AirComixPath.LastTwoPathComponents(remotePath));

			//ダウンロード済みのZIPファイルを再ダウンロードした時はDLキューから削除する
			if (PCLFile.FileExists (localPath)) {
				return;
			}
			//ダウンロード待機
			if (!CheckDownloadable (token)) {
				return;
			}
			float prevProgress = 0;
			PCLFile.CreateDirectory (Path.GetDirectoryName (localPath));
			var dataSource = bookmark.DataSource ();
			// Partial data is kept under the bookmark's KeyPath, so a later attempt resumes from
			// that file's length.
			string resumePath = Path.Combine(Path.GetTempPath(), bookmark.KeyPath()); 
				Task<bool> task = dataSource.ResumeDownload(bookmark,remotePath,resumePath,localPath,token);
			// Polls once a second. Cancellation ends the wait; the task itself observes the same
			// token.
			while (!task.IsCompleted && !token.IsCancellationRequested) {
				await Task.Delay (1000).ConfigureAwait (false);
				currentProgress = dataSource.DownloadProgress;

				if (currentProgress != prevProgress) {
					prevProgress = currentProgress;
					ProgressNotify ();
				}
			}
			
			if (task.IsCompleted && !token.IsCancellationRequested && task.Result) {
                await DownloadComplete(AirComixPath.RemoveFirstPathComponent(localPath,AirComixPath.LocalRootFolder)).ConfigureAwait (false);
			}
			
		}

		/// <summary>
		/// Downloads the book that is has no child folders.
		/// </summary>
		/// <returns>The book.</returns>
		/// <param name="bookmark">Book path.</param>
		/// <param name="folder">Folder.</param>
		/// <param name="token">Token.</param>
		static async Task DownloadBook(AirComixBookmark bookmark, AirComixFolder folder, CancellationToken token) {
			RefreshNotify(bookmark);
			var dataSource = bookmark.DataSource ();
			var targetFolder = Path.Combine (AirComixPath.DownloadFolder, AirComixPath.LastTwoPathComponents (bookmark.Current));
			PCLFile.CreateDirectory (targetFolder);
			Queue<string> queue = new Queue<string>(folder.Files);
			Queue<string> retryQueue = new Queue<string> ();
			var downloadCount = 0;
			// Up to three passes. Files that fail in one pass are retried in the next, and
			// failures left after the third pass are given up.
			for (int j = 0; j < 3; j++) {
				while (queue.Count > 0) {
					string file = queue.Dequeue ();
					string localPath = Path.Combine (targetFolder, file);
					// Files already on disk are skipped and not counted, so requeuing a book
					// fetches only the missing pages.
					if (!PCLFile.FileExists (localPath)) {
						if (!PCLFile.DirectoryExists(targetFolder)) {
							return;
						}
						if (!CheckDownloadable (token)) {
							return;
						}
						var remotePath = bookmark.RemoteFileAtFile (file);
						if (!await dataSource.GetFile (bookmark, remotePath, localPath, token).ConfigureAwait (false)) {
							retryQueue.Enqueue (file);
						} else {
							downloadCount++;
						}
						// Skipped files count as done and pending retries as not done. For
						// example, with 10 files, 6 still queued and 1 failed: (10-6-1)/10 = 0.3.
						currentProgress = (float)(folder.Files.Count - queue.Count - retryQueue.Count) / (float)folder.Files.Count;
						ProgressNotify ();
					}
				}
				if (retryQueue.Count == 0) {
					break;
				}
				// The emptied queue becomes the next pass's retry queue.
				var _queue = queue;
				queue = retryQueue;
				retryQueue = _queue;
			}
			// Only a book that gained at least one new file is added to the completed list.
			if (downloadCount > 0) {
				await DownloadComplete(AirComixPath.RemoveFirstPathComponent(targetFolder,AirComixPath.LocalRootFolder)).ConfigureAwait (false);
			}
		}

		/// <summary>
		/// Raises the download complete event.
		/// </summary>
		/// <returns>The download complete.</returns>
		/// <param name="current">Current.</param>
		static async Task DownloadComplete(string current) {
			// current is the path relative to the local root. A thumbnail is made only when none
			// exists.
			var localBookmark = LocalDataSource.LocalBookmark (current);
			var thumbnail_path = localBookmark.ThumbnailPath ();
			if (!File.Exists (thumbnail_path)) {
				await AirComixController.LoadThumbnail (localBookmark, current, thumbnail_path).ConfigureAwait (false);
			}
			DownloadCompleteList.Add(localBookmark);
			RefreshEvent?.Invoke(current, "Complete");
		}

		static CancellationTokenSource cts;
		static string currentTitle;
		static DateTime lastNotify = DateTime.MinValue;
		static float density {
			get {
				// Zero means not read yet. The value is cached after the first read.
				if (_density == 0) {
					_density = PCLDevice.GetDisplayDensity ();
				}
				return _density;
			}
		}
		static float _density = 0;
		static void ProgressNotify() {
			// At most one update per second; values in between are dropped. RefreshNotify always
			// publishes.
			if ((DateTime.Now - lastNotify).TotalSeconds > 1) {
				lastNotify = DateTime.Now;
				DownloadDataSource.Instance.DownloadProgress = currentProgress;
				RefreshEvent?.Invoke(null, "Progress");
			}
		}
		/// <summary>
		/// With a bookmark, this starts a new item at zero progress. Without one, it republishes
		/// the current state.
		/// </summary>
		static void RefreshNotify(AirComixBookmark bookmark = null) {
			if(bookmark != null) {
				currentTitle = bookmark.Title ();
				currentFolder = bookmark.FolderName ();
				currentProgress = 0;
			}
			DownloadDataSource.Instance.DownloadFolder = CurrentFolder;
			DownloadDataSource.Instance.DownloadTitle = CurrentTitle;
			DownloadDataSource.Instance.DownloadProgress = currentProgress;
			RefreshEvent?.Invoke(null, "Next");
		}
		static BitLocker locker = new BitLocker();
	}
}
