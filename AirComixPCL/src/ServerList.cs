/*
 * Keeps the saved list of server bookmarks as a cached list that is loaded lazily. Every change is
 * written back to local storage and, when cloud sync is on, to cloud storage. The list property
 * loads from the cloud copy when the CloudChanged flag is set, and from the local save otherwise.
 * CheckCloudChange reloads the list the same way while the app runs. TurnCloudOn and TurnCloudOff
 * snapshot the local list and merge it back around a cloud switch. New entries go to the front,
 * and duplicates are found with AirComixBookmark.SameServer.
 */
using System;
using System.Collections.Generic;
using Melvibex.PCLController;

namespace AirComixPCL
{
	public static class ServerList
	{
		/// <summary>
		/// Null until the list property first loads it. CheckCloudChange can replace it later.
		/// </summary>
		static List<AirComixBookmark> _list;

		/// <summary>
		/// Rewrites any type name containing an old data source name to the current one. Box
		/// entries also get port "443". The result is saved once at the end.
		/// </summary>
		static public void Migrate()
		{
			foreach (var server in list) {
				if (server.TypeName.Contains ("BoxDataSource")) {
					server.TypeName = AirComixBookmark.GetTypeName (typeof(BoxDataSource));
					server.PortNumber = "443";
				} else if (server.TypeName.Contains ("FtpDataSource")) {
					server.TypeName = AirComixBookmark.GetTypeName (typeof(FtpDataSource));
				} else if (server.TypeName.Contains ("WebDavDataSource")) {
					server.TypeName = AirComixBookmark.GetTypeName (typeof(WebDavDataSource));
				}
			}
			Save ();
		}

		/// <summary>
		/// Stores a snapshot of the current list under a separate key so TurnCloudOff can merge it
		/// back.
		/// </summary>
		static public void TurnCloudOn()
		{
			PCLSaver.SaveObject ("AirComixCloudKey.LocalServerList", list);
		}

		static public void TurnCloudOff()
		{
			var localList = PCLSaver.LoadObject<List<AirComixBookmark>>("AirComixCloudKey.LocalServerList", null);
			if (localList == null || localList.Count == 0) {
				return;
			}

			// Walks the snapshot backwards because MergeAdd inserts at index 0, so the snapshot's
			// order is kept at the front. Entries already present are skipped.
			for(var i = localList.Count - 1; i >= 0; i--) {
				MergeAdd (localList [i]);
			}
			Save ();
		}

		static public bool CloudChanged
		{
			get {
				return PCLSaver.LoadObject<bool> ("AirComixCloudKey.ServerChanged", false);
			}
			set {
				PCLSaver.SaveObject ("AirComixCloudKey.ServerChanged", value);
			}
		}

		/// <summary>
		/// Clears the flag before reloading so the cloud copy is loaded only once per change.
		/// </summary>
		static public bool CheckCloudChange()
		{
			if (CloudChanged) {
				CloudChanged = false;
				_list = LoadFromCloud ();
				return true;
			}
			return false;
		}

		static void MergeAdd(AirComixBookmark bookmark) {
			var existing = Find (bookmark);
			if (existing != null) {
				return;
			}
			list.Insert (0, bookmark);
		}

		/// <summary>
		/// An empty or unreadable cloud value gives an empty list, which is also written over the
		/// local save.
		/// </summary>
		static List<AirComixBookmark> LoadFromCloud()
		{
			List<AirComixBookmark> list = null;
			var json = PCLSaver.LoadFromCloud ("AirComixCloudKey.CloudServerList");
			if(!string.IsNullOrEmpty(json)) {
				list = json.ToJsonObject<List<AirComixBookmark>> ();
			}
			if (list == null) {
				list = new List<AirComixBookmark> ();
			}
			PCLSaver.SaveObject ("NewAirComixServerList", list);
			return list;
		}

		static List<AirComixBookmark> Load()
		{
			var list = PCLSaver.LoadObject<List<AirComixBookmark> > ("NewAirComixServerList", null);
			if (list == null) {
				list = new List<AirComixBookmark>();
			}
			return list;
		}


		public static void Save()
		{
			PCLSaver.SaveObject ("NewAirComixServerList", list);

			// Local storage is always written first. The cloud copy is written only when
			// AirComixOption.UseCloud is set.
			if (AirComixOption.UseCloud) {
				PCLSaver.SaveToCloud ("AirComixCloudKey.CloudServerList", list.ToJsonString ());
			}
		}

		/// <summary>
		/// Lazy load, where a pending cloud change wins over the local save.
		/// </summary>
		static List<AirComixBookmark> list {
			get {
				if (_list == null) {
					if (CloudChanged) {
						CloudChanged = false;
						_list = LoadFromCloud ();
					} else {
						_list = Load ();
					}
				}
				return _list;
			}
		}
        
		public static int Count { get { return list.Count; } }
		public static AirComixBookmark ItemAtIndex(int index) {
			return list [index];
		}

		/// <summary>
		/// Checks for a cloud change first so the duplicate test runs against the newest list.
		/// Returns false without saving when SameServer finds a match.
		/// </summary>
		public static bool Add(AirComixBookmark bookmark) {
			CheckCloudChange ();
			var existing = Find (bookmark);
			if (existing != null) {
				return false;
			}
			list.Insert (0, bookmark);
			Save ();
			return true;
		}

		public static void RemoveAt(int index) {
			list.RemoveAt (index);
			Save ();
		}

		public static AirComixBookmark Find(AirComixBookmark target) {
			foreach (var server in list) {
				if (target.SameServer (server)) {
					return server;
				}
			}
			return null;
		}

		/// <summary>
		/// index starts at -1, so a match on the first item returns 0, and a match on the third
		/// item returns 2.
		/// </summary>
		public static int IndexOf(AirComixBookmark target) {
			var index = -1;
			foreach (var server in list) {
				if (target.SameServer (server)) {
					return index + 1;
				}
				index++;
			}
			return -1;
		}

		/// <summary>
		/// After saving, the old and new bookmarks are passed to BookmarkList and LikeList so they
		/// can update their entries that refer to this server.
		/// </summary>
		public static void Edit(int index, AirComixBookmark server)
		{
			var old = list [index];

			list [index] = server;
			Save ();

			BookmarkList.ServerChanged (old,  server);
			LikeList.ServerChanged (old,  server);
		}

		/// <summary>
		/// Inserts a copy and then removes the original, adjusting whichever index the insert
		/// shifts. Move(1,3) on [a,b,c,d,e] inserts b at 4 and removes index 1, giving [a,c,d,b,e].
		/// Move(3,1) inserts d at 1 and removes index 4, giving [a,d,b,c,e].
		/// </summary>
		public static void Move(int src, int dest)
		{
			var server = list [src];

			int realsrc = src;
			int realdest = dest;

			if (dest < src) {
				realsrc++;
			} else {
				realdest++;
			}
			list.Insert (realdest, server);
			list.RemoveAt (realsrc);

			Save ();
		}
	}
}
