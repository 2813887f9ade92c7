/*
 * Process-wide cache of folder listings keyed by bookmark.Key(). It is split into online, local
 * and external tables so the same key in different storages does not collide, and TargetCacheTable
 * picks the table for every operation.
 */
using System.Collections.Generic;

namespace AirComixPCL
{
	public static class AirComixFolderCache
	{
		static Dictionary<string, AirComixFolder> onlineTable = new Dictionary<string, AirComixFolder>();
		static Dictionary<string, AirComixFolder> localTable = new Dictionary<string, AirComixFolder>();
		static Dictionary<string, AirComixFolder> externalTable = new Dictionary<string, AirComixFolder>();

		static Dictionary<string, AirComixFolder> TargetCacheTable(AirComixBookmark bookmark)
		{
			if (bookmark.IsOffline())
			{
				if (bookmark.IsExternal())
					return externalTable;
				return localTable;
			}
			return onlineTable;
		}

		public static void Add(AirComixBookmark bookmark, AirComixFolder dir)
		{
			TargetCacheTable(bookmark)[bookmark.Key()] = dir;
		}
		public static AirComixFolder TryGet(AirComixBookmark bookmark)
		{
			AirComixFolder result = null;
			TargetCacheTable(bookmark).TryGetValue(bookmark.Key(), out result);
			return result;
		}

		public static bool Contains(AirComixBookmark bookmark)
		{
			return TargetCacheTable(bookmark).ContainsKey(bookmark.Key());
		}

		/// <summary>
		/// Besides the entry itself, this removes the cached entries of its direct subdirectories
		/// as listed in the removed folder; deeper descendants stay cached. Nothing happens if the
		/// bookmark was not cached.
		/// </summary>
		public static void Remove(AirComixBookmark bookmark, bool oneMoreDepth = true)
		{
			var targetTable = TargetCacheTable(bookmark);
			AirComixFolder dir = null;
			if (targetTable.TryGetValue(bookmark.Key(), out dir))
			{
				targetTable.Remove(bookmark.Key());
				if (oneMoreDepth)
				{
					foreach (string subDir in dir.Directories)
					{
						AirComixBookmark subBookmark = bookmark.Child(subDir);
						targetTable.Remove(subBookmark.Key());
					}
				}
			}
		}

		/// <summary>
		/// Only the local table is cleared; external and online entries remain.
		/// </summary>
		public static void ClearOffline()
		{
			localTable.Clear();
		}
	}
}
