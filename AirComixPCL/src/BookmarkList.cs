/*
 * Keeps the recent-bookmark list newest first, capped at 200, in local storage and, when cloud use
 * is on, mirrored to a cloud key as JSON. The list loads lazily on first access. A persisted
 * CloudChanged flag makes the next check replace the list with the cloud copy, and several
 * mutators run that check before editing. Entries that drop out have their file at BookmarkPath
 * deleted, and ClearThumbnail removes files no bookmark points to. TurnCloudOn and TurnCloudOff
 * keep a separate local backup so turning the cloud off merges the local entries back in.
 */
using System;
using System.Collections.Generic;
using Melvibex.PCLController;

namespace AirComixPCL
{
public static class BookmarkList
{
	const int MaxCount = 200;

	static List<AirComixBookmark> _list;
	/// <summary>
	/// Moves offline bookmarks whose path starts with src under to, resetting each one, and saves
	/// only if at least one moved.
	/// </summary>
	public static void FolderChanged(string src, string to)
	{
		CheckCloudChange(false);

		var check = false;
		foreach (var bookmark in list)
		{
			if (bookmark.IsOffline() && bookmark.Current.StartsWith(src))
			{
				bookmark.Current = bookmark.Current.ChangeParentFolder(src, to);
				bookmark.Reset();
				check = true;
			}
		}

		if (check)
			Save();
	}

	/// <summary>
	/// Applies to's change to every bookmark on the same server as src; CombineBigChange reports
	/// whether it altered anything.
	/// </summary>
	public static void ServerChanged(AirComixBookmark src, AirComixBookmark to)
	{
		CheckCloudChange(false);

		var check = false;
		foreach (var bookmark in list)
		{
			if (bookmark.SameServer(src) && bookmark.CombineBigChange(to))
				check = true;
		}

		if (check)
			Save();
	}

	/// <summary>
	/// Rewrites stored type names that contain a data source name to the current type name; Box
	/// entries also get port 443. Local paths on mobile lose a leading storage-root component, and
	/// elsewhere the 6-character Inbox/ prefix. Always saves.
	/// </summary>
	public static void Migrate()
    {
		var mobile = PCLDevice.GetOSType() == OSType.Mobile;
        foreach (var bookmark in list)
        {
            if (bookmark.TypeName.Contains("BoxDataSource"))
            {
				bookmark.TypeName = AirComixBookmark.GetTypeName(typeof(BoxDataSource));
                bookmark.PortNumber = "443";
                bookmark.Reset();
            }
            else if (bookmark.TypeName.Contains("FtpDataSource"))
            {
				bookmark.TypeName = AirComixBookmark.GetTypeName(typeof(FtpDataSource));
            }
            else if (bookmark.TypeName.Contains("WebDavDataSource"))
            {
				bookmark.TypeName = AirComixBookmark.GetTypeName(typeof(WebDavDataSource));
            }
            else if (bookmark.TypeName.Contains("LocalDataSource"))
            {
				if (mobile) {
	                if (bookmark.Current.StartsWith("sdcard0"))
                    {
						bookmark.Current = bookmark.Current.RemoveFirstPathComponent("sdcard0");
						bookmark.Reset();
	                }
                    else if (bookmark.Current.StartsWith("emulated/0"))
                    {
						bookmark.Current = bookmark.Current.RemoveFirstPathComponent("emulated/0");
						bookmark.Reset();
                    }
                    else if (bookmark.Current.StartsWith("emulated/legacy"))
                    {
						bookmark.Current = bookmark.Current.RemoveFirstPathComponent("emulated/legacy");
						bookmark.Reset();
                    }
				} else {
					if (bookmark.Current.StartsWith("Inbox/")) {
						bookmark.Current = bookmark.Current.Substring(6);
						bookmark.Reset();
					}					
				}
            }
        }
		Save();
    }

	/// <summary>
	/// Backs up the current list under a local key before cloud sync takes over.
	/// </summary>
	public static void TurnCloudOn()
	{
		PCLSaver.SaveObject("AirComixCloudKey.LocalBookmarkList", list);
	}

	public static void TurnCloudOff()
	{
		var oldlist = PCLSaver.LoadObject<List<AirComixBookmark>> ("AirComixCloudKey.LocalBookmarkList");
		if (oldlist == null || oldlist.Count == 0)
			return;

		// Walks the backup from its end because MergeAdd inserts at the front: backup [A, B, C]
		// inserts C, then B, then A, leaving A first again.
		for (int i = oldlist.Count - 1; i >= 0; --i) {
			MergeAdd(oldlist[i]);
		}
		Save();
	}

	public static bool CloudChanged
	{
		get {
			return PCLSaver.LoadObject("AirComixCloudKey.BookmarkChanged", false);
		}
		set {
			PCLSaver.SaveObject("AirComixCloudKey.BookmarkChanged", value);
		}
	}

	/// <summary>
	/// Returns true when the list was replaced; doNotSave skips writing the cloud copy locally, for
	/// callers that save right after.
	/// </summary>
	public static bool CheckCloudChange(bool doNotSave = false)
	{
		if (CloudChanged)
		{
			CloudChanged = false;
			_list = LoadFromCloud(doNotSave);
			return true;
		}
		return false;
	}

	static void MergeAdd(AirComixBookmark bookmark)
	{
		for (int i=0; i < list.Count; ++i) {
			if (list [i].SameFolder (bookmark)) {
				PCLFile.DeleteFile (list [i].BookmarkPath ());
				list.RemoveAt (i);
				break;
			}
		}
		// Index 199 is the last slot when the list holds MaxCount entries.
		if (list.Count == MaxCount) {
			PCLFile.DeleteFile (list [199].BookmarkPath ());
			list.RemoveAt (199);
		}
		list.Insert(0, bookmark);
	}

	/// <summary>
	/// A missing cloud value, or a parse that yields null, gives an empty list.
	/// </summary>
	static List<AirComixBookmark> LoadFromCloud(bool doNotSave)
	{
		List<AirComixBookmark> array = null;
		var json = PCLSaver.LoadFromCloud("AirComixCloudKey.CloudBookmarkList");
		if (!string.IsNullOrEmpty(json))
			array = JsonHelper.ToJsonObject<List<AirComixBookmark>>(json);
		if (array == null)
			array = new List<AirComixBookmark>();
		if (!doNotSave)
			PCLSaver.SaveObject("NewAirComixRecentList", array);
		return array;
	}

	static List<AirComixBookmark> Load()
	{
		var array = PCLSaver.LoadObject<List<AirComixBookmark>>("NewAirComixRecentList");
		if (array == null)
			array = new List<AirComixBookmark>();
		return array;
	}

	static void Save()
	{
		PCLSaver.SaveObject("NewAirComixRecentList", list);
		if (AirComixOption.UseCloud)
			PCLSaver.SaveToCloud("AirComixCloudKey.CloudBookmarkList", JsonHelper.ToJsonString(list));
	}

	/// <summary>
	/// First access prefers the cloud copy if CloudChanged is set, otherwise the local one; either
	/// way the result is never null.
	/// </summary>
	static List<AirComixBookmark> list
	{
		get {
			if (_list == null)
			{
				if (false == CheckCloudChange(false))
					_list = Load();
			}
			return _list;
		}
	}

	public static int Count
	{
		get {
			return list.Count;
		}
	}

	public static AirComixBookmark ItemAtIndex(int index)
	{
		return list [index];
	}

	static bool _changed;
	/// <summary>
	/// One-shot flag: returns true once after each successful Add, then clears it.
	/// </summary>
	public static bool CheckChanged()
	{
		if (_changed)
		{
			_changed = false;
			return true;
		}
		return false;
	}

	public static bool Add(AirComixBookmark bookmark)
	{
		// Re-adding the bookmark already at the front changes nothing and returns false.
		if (list.Count > 0 && list[0].CheckEqual(bookmark))
			return false;

		_changed = true;
		// Pulls in cloud changes without saving them, since Save below writes the final list.
		CheckCloudChange (true);

		// Drops the first older entry for the same folder and deletes its bookmark file before the
		// new one goes to the front.
		for (int i = 0; i < list.Count; ++i)
		{
			if (list [i].SameFolder (bookmark))
			{
				PCLFile.DeleteFile (list [i].BookmarkPath ());
				list.RemoveAt (i);
				break;
			}
		}
		if (list.Count == MaxCount)
		{
            PCLFile.DeleteFile (list [199].BookmarkPath ());
			list.RemoveAt (199);
		}

		list.Insert (0, bookmark);
		Save();
		return true;
	}

	public static void Remove(AirComixBookmark bookmark, bool doNotSave)
	{
		CheckCloudChange (false);

		for (int i=0; i < list.Count; ++i) {
			if (list [i].SameFolder (bookmark)) {
				PCLFile.DeleteFile (list [i].BookmarkPath ());
				list.RemoveAt (i);
				// doNotSave lets callers batch several removals and save once themselves.
				if (doNotSave)
					break;
				Save ();
				break;
			}
		}
	}

	public static void RemoveAt(int index)
	{
		PCLFile.DeleteFile (list [index].BookmarkPath ());
		list.RemoveAt(index);
		Save();
	}

	public static void RemoveAll()
	{
		PCLFile.ClearDirectory(AirComixPath.BookmarkFolder);
		list.Clear();
		Save();
	}

	public static void RemoveRange(List<AirComixBookmark> range)
	{
		foreach (var bookmark in range) {
			PCLFile.DeleteFile (bookmark.BookmarkPath ());
			// List.Remove matches by Equals, not by SameFolder as Remove does.
			list.Remove (bookmark);
		}		
		Save();
	}

	public static AirComixBookmark Find(AirComixBookmark target)
	{
		foreach (var bookmark in list)
		{
			if (target.SameFolder(bookmark))
				return bookmark;
		}
		return null;
	}

	public static void ClearThumbnail()
	{
		CheckCloudChange (false);

		var array = new List<string> ();
		foreach (var bookmark in list)
		{
			array.Add (bookmark.BookmarkPath ());
		}

		// Deletes any file in the bookmark folder that no current bookmark names.
		foreach (var file in PCLFile.GetFiles(AirComixPath.BookmarkFolder))
		{
			var path = System.IO.Path.Combine(AirComixPath.BookmarkFolder, file);
			if (!array.Contains (path))
				PCLFile.DeleteFile (path);
		}
	}
}
}
