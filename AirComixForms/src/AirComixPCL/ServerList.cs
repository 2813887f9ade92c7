/*
 * Keeps the ordered list of server bookmarks in a static field. It is loaded lazily from local
 * storage, or from the cloud copy when the cloud-changed flag is set. Every change is written back
 * through Save, which also pushes the list to the cloud when cloud use is on. New entries go to
 * the front, and duplicates are judged by SameServer. TurnCloudOn stores a snapshot of the list
 * that TurnCloudOff later merges back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvibex.PCLController;

namespace AirComixPCL
{
	public static class ServerList
	{
		static List<AirComixBookmark> _list = null;

		public static void Migrate()
		{
			foreach (var item in list)
			{
				// Any type name that merely contains one of these names is rewritten to the
				// current type's name. Box entries also get port "443".
				if (item.TypeName.Contains("BoxDataSource"))
				{
					item.TypeName = AirComixBookmark.GetTypeName(typeof(BoxDataSource));
					item.PortNumber = "443";
				}
				else if (item.TypeName.Contains("FtpDataSource"))
				{
					item.TypeName = AirComixBookmark.GetTypeName(typeof(FtpDataSource));
				}
				else if (item.TypeName.Contains("WebDavDataSource"))
				{
					item.TypeName = AirComixBookmark.GetTypeName(typeof(WebDavDataSource));
				}
			}
			Save();
		}

		public static void TurnCloudOn()
		{
			PCLSaver.SaveObject("AirComixCloudKey.LocalServerList", list);

		}
		public static void TurnCloudOff()
		{
			var local = PCLSaver.LoadObject<List<AirComixBookmark>>("AirComixCloudKey.LocalServerList", null);
			if (local == null || local.Count == 0)
			{
				return;
			}
			// Walking backwards while inserting at index 0 keeps the snapshot's order. A snapshot
			// [A, B] inserts B, then A, giving [A, B, ...]. Entries already present are skipped.
			for (int i = local.Count - 1; i >= 0; i--)
			{
				MergeAdd(local[i]);
			}
			Save();
		}
		public static bool CloudChanged
		{
			get
			{
				return PCLSaver.LoadObject<bool>("AirComixCloudKey.ServerChanged", false);
			}
			set
			{
				PCLSaver.SaveObject("AirComixCloudKey.ServerChanged", value);
			}
		}
		public static bool CheckCloudChange()
		{
			if (CloudChanged)
			{
				// The flag is cleared before the reload, which replaces the in-memory list with
				// the cloud copy.
				CloudChanged = false;
				_list = LoadFromCloud();
				return true;
			}
			return false;
		}

		static void MergeAdd(AirComixBookmark bookmark)
		{
			if (Find(bookmark) != null)
			{
				return;
			}
			list.Insert(0, bookmark);
		}

		static List<AirComixBookmark> LoadFromCloud()
		{
			List<AirComixBookmark> local = null;
			var cloud = PCLSaver.LoadFromCloud("AirComixCloudKey.CloudServerList");
			if (!String.IsNullOrEmpty(cloud))
			{
				local = JsonHelper.ToJsonObject<List<AirComixBookmark>>(cloud);
			}
			if (local == null)
			{
				local = new List<AirComixBookmark>();
			}
			// The cloud copy, or an empty list when it is missing or parses to null, overwrites
			// the local list so that later plain loads see it.
			PCLSaver.SaveObject("NewAirComixServerList", local);
			return local;
		}

		private static List<AirComixBookmark> Load()
		{
			var obj = PCLSaver.LoadObject<List<AirComixBookmark>>("NewAirComixServerList", null);
			if (obj == null)
			{
				obj = new List<AirComixBookmark>();
			}
			return obj;
		}

		public static void Save()
		{
			PCLSaver.SaveObject("NewAirComixServerList", list);
			if (AirComixOption.UseCloud)
			{
				PCLSaver.SaveToCloud("AirComixCloudKey.CloudServerList", JsonHelper.ToJsonString(list));
			}
		}

		private static List<AirComixBookmark> list
		{
			get
			{
				if (_list == null)
				{
					if (CloudChanged)
					{
						CloudChanged = false;
						_list = LoadFromCloud();
					}
					else
					{
						_list = Load();
					}
				}
				return _list;
			}
		}

		public static int Count
		{
			get { return list.Count; }
		}

		public static AirComixBookmark ItemAtIndex(int index)
		{
			return list[index];
		}

		public static bool Add(AirComixBookmark bookmark)
		{
			// Reloads first if the cloud changed, so the duplicate check and the insert act on the
			// current list. A duplicate returns false without saving.
			CheckCloudChange();
			if (Find(bookmark) != null)
			{
				return false;
			}
			list.Insert(0, bookmark);
			ServerList.Save();
			return true;
		}

		public static void RemoveAt(int index)
		{
			list.RemoveAt(index);
			Save();
		}

		public static AirComixBookmark Find(AirComixBookmark target)
		{
			foreach (var item in list)
			{
				if (target.SameServer(item))
				{
					return item;
				}
			}
			return null;
		}

		public static int IndexOf(AirComixBookmark target)
		{
			// Starting at -1 makes the returned value zero-based: a match on the first item
			// returns 0 and a match on the second returns 1.
			int index = -1;
			foreach (var item in list)
			{
				if (target.SameServer(item))
				{
					return index + 1;
				}
				index++;
			}
			return -1;
		}

		public static void Edit(int index, AirComixBookmark server)
		{
			var old = list[index];
			list[index] = server;
			ServerList.Save();
			// The list is saved first; then BookmarkList and LikeList receive the old and new
			// entries.
			BookmarkList.ServerChanged(old, server);
			LikeList.ServerChanged(old, server);
		}

		public static void Move(int src, int dest)
		{
			var item = list[src];
			var remove_src = src;
			var in_dest = dest;
			// The insert happens before the removal, so one index is shifted by one. Moving 1 to 3
			// inserts at 4 and then removes at 1, leaving the item at 3. Moving 3 to 1 inserts at
			// 1, which pushes the original to 4, and then removes at 4.
			if (dest < src)
			{
				remove_src = remove_src + 1;
			}
			else
			{
				in_dest = in_dest + 1;
			}
			list.Insert(in_dest, item);
			list.RemoveAt(remove_src);
			ServerList.Save();
		}
	}
}
