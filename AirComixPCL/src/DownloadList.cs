/*
 * Keeps two persisted lists of downloaded books: DownloadCompleteList holds bookmarks, and
 * DownloadListDataSource holds display rows for a bindable list. Each loads from PCLSaver under
 * its own key on first access, falls back to an empty list, and writes the whole list back after
 * every change.
 */
using System.Collections.Generic;
using System.Linq;
using Melvibex.PCLController;

namespace AirComixPCL
{
	/// <summary>
	/// Download completed list.
	/// </summary>
	public static class DownloadCompleteList
	{
		static List<AirComixBookmark> _list;
		/// <summary>
		/// Loaded once on first access; a missing stored value yields an empty list, so callers
		/// never see null.
		/// </summary>
		static List<AirComixBookmark> list {
			get {
				if (_list == null) {
					_list = PCLSaver.LoadObject<List<AirComixBookmark>>(AirComixKeyNames.CompletedList3, null);
					if (_list == null) {
						_list = new List<AirComixBookmark>();
					}
				}
				return _list;
			}
		}

		public static int Count { get { return list.Count; } }

		/// <summary>
		/// Matches by SameFolder rather than by Key, so a bookmark counts as present when it names
		/// the same folder as a stored one.
		/// </summary>
		public static bool Contains(AirComixBookmark bookmark) {
			lock (list) {
				foreach (var item in list) {
					if (bookmark.SameFolder(item)) {
						return true;
					}
				}
				return false;
			}
		}

		public static AirComixBookmark ItemAtIndex(int index) {
			return list[index];
		}

		/// <summary>
		/// Appends without checking for duplicates and returns true in every case; call Contains
		/// first to test.
		/// </summary>
		public static bool Add(AirComixBookmark bookmark) {
			lock (list) {
				list.Add(bookmark);
				PCLSaver.SaveObject(AirComixKeyNames.CompletedList3, list);
				return true;
			}
		}

		public static void RemoveAll() {
			lock (list) {
				list.Clear();
				PCLSaver.SaveObject(AirComixKeyNames.CompletedList3, list);
			}
		}

		/// <summary>
		/// Drops every item whose Key equals the given key, so duplicates added through Add all go;
		/// the list is saved even when nothing matched.
		/// </summary>
		public static void Remove(string key) {
			lock (list) {
				list.RemoveAll(item => item.Key() == key);
				PCLSaver.SaveObject(AirComixKeyNames.CompletedList3, list);
			}
		}

		public static void RemoveAt(int index) {
			lock (list) {
				list.RemoveAt (index);
				PCLSaver.SaveObject (AirComixKeyNames.CompletedList3, list);
			}
		}
	}

	public class DownloadListDataSource : System.Collections.ObjectModel.ObservableCollection<DownloadRow>
	{
		public static DownloadListDataSource Instance
		{
			get
			{
				if (instance == null) {
					instance = PCLSaver.LoadObject<DownloadListDataSource>("NewAirComixDownloadCompletedList2", null);
					if (instance == null) {
						instance = new DownloadListDataSource ();
					}
				}
				return instance;
			}
		}
		private static DownloadListDataSource instance = null;

		public void Add(AirComixBookmark item) {
			var key = item.Key();
			// Rows are unique by key; a second Add with the same key returns without saving.
			if (this.Any(p => p.Key == key)) {
				return;
			}
			DownloadRow row = new DownloadRow();
			row.Current = item.Current;
			row.Key = key;
			row.Title = item.Title();
			row.Folder = item.FolderName();
			var image_path = item.ThumbnailPath();
			if (System.IO.File.Exists(image_path)) {
				row.Image = image_path;
			} else {
				//ページが取得できていなかったらそのまま。
				row.Image = "cover.png";
			}
			base.Add(row);
			PCLSaver.SaveObject("NewAirComixDownloadCompletedList2", this);
		}

		public void Delete(DownloadRow item) {
			if (Remove(item)) {
				PCLSaver.SaveObject("NewAirComixDownloadCompletedList2", this);
			}
		}

		public void DeleteAll() {
			if (Count > 0) {
				this.Clear();
				PCLSaver.SaveObject("NewAirComixDownloadCompletedList2", this);
			}
		}
	}
}
