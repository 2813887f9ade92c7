/*
 * Keeps the user's liked folders as a static list of bookmarks. The list is loaded lazily and
 * saved locally after every change, and also saved to cloud storage as JSON when cloud use is on.
 * A persisted CloudChanged flag marks the cloud copy as newer. When it is set, the first load, or
 * any later call that runs CheckCloudChange, replaces the list with the cloud copy and overwrites
 * the local one. TurnCloudOn and TurnCloudOff save and merge back a separate local snapshot.
 * Folders are matched with SameFolder.
 */
using System.Collections.Generic;
using Melvibex.PCLController;

namespace AirComixPCL
{
    public static class LikeList
    {
        public static void ServerChanged(AirComixBookmark src, AirComixBookmark to)
        {
            CheckCloudChange();
            bool modified = false;
            foreach (var target in list)
            {
                // Each like on the old server is updated toward the new bookmark. CombineBigChange
                // reports whether it changed anything, and the list is saved only then.
                if (target.SameServer(src) && target.CombineBigChange(to))
                {
                    modified = true;
                }
            }
            if (modified)
            {
                Save();
            }
        }

        public static void TurnCloudOn()
        {
            // Snapshot of the current likes taken when cloud use starts, which TurnCloudOff reads
            // back.
            PCLSaver.SaveObject("AirComixCloudKey.LocalLikeList", list);
        }

        public static void TurnCloudOff()
        {
            var localList = PCLSaver.LoadObject<List<AirComixBookmark>>("AirComixCloudKey.LocalLikeList", null);
            if (localList == null || localList.Count == 0)
            {
                return;
            }
            // Walking the snapshot backwards while MergeAdd inserts at the front keeps the
            // snapshot's order. Merging snapshot A, B into list C gives B, C and then A, B, C.
            for (int i = localList.Count - 1; i >= 0; --i)
            {
                MergeAdd(localList[i]);
            }
            Save();
        }

        public static bool CloudChanged
        {
            get
            {
                return PCLSaver.LoadObject<bool>("AirComixCloudKey.LikeChanged", false);
            }
            set
            {
                PCLSaver.SaveObject("AirComixCloudKey.LikeChanged", value);
            }
        }

        public static bool CheckCloudChange()
        {
            if (CloudChanged)
            {
                // The flag is cleared before loading, so the cloud copy is read only once per
                // change.
                CloudChanged = false;
                _list = LoadFromCloud();
                return true;
            }
            return false;
        }

        static void MergeAdd(AirComixBookmark bookmark)
        {
            for (int i = 0; i < list.Count; ++i)
            {
                // Only the first same-folder entry is removed before the bookmark goes to the
                // front.
                if (list[i].SameFolder(bookmark))
                {
                    list.RemoveAt(i);
                    break;
                }
            }
            list.Insert(0, bookmark);
        }

        static List<AirComixBookmark> _list;

        static List<AirComixBookmark> LoadFromCloud()
        {
            List<AirComixBookmark> def = null;
            string json = PCLSaver.LoadFromCloud("AirComixCloudKey.CloudLikeList");
            if (!string.IsNullOrEmpty(json))
            {
                def = JsonHelper.ToJsonObject<List<AirComixBookmark>>(json);
            }
            // Missing or empty cloud data gives an empty list, which also replaces the local copy
            // below.
            if (def == null)
            {
                def = new List<AirComixBookmark>();
            }
            PCLSaver.SaveObject("NewAirComixLikeList", def);
            return def;
        }

        static List<AirComixBookmark> Load()
        {
            List<AirComixBookmark> def = PCLSaver.LoadObject<List<AirComixBookmark>>("NewAirComixLikeList", null);
            if (def == null)
            {
                def = new List<AirComixBookmark>();
            }
            return def;
        }

        static void Save()
        {
            PCLSaver.SaveObject("NewAirComixLikeList", list);
            if (AirComixOption.UseCloud)
            {
                PCLSaver.SaveToCloud("AirComixCloudKey.CloudLikeList", JsonHelper.ToJsonString(list));
            }
        }

        static List<AirComixBookmark> list
        {
            get
            {
                // Loaded on first use; a pending cloud change wins over the local copy.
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

        /// <summary>
        /// Count, ItemAtIndex and Copy read the list without checking for a cloud change.
        /// </summary>
        public static int Count
        {
            get
            {
                return list.Count;
            }
        }

        public static AirComixBookmark ItemAtIndex(int index)
        {
            return list[index];
        }

        public static void RemoveAt(int index)
        {
            list.RemoveAt(index);
            Save();
        }

        public static void RemoveAll()
        {
            list.Clear();
            Save();
        }

        public static AirComixBookmark Find(AirComixBookmark target)
        {
            foreach (var like in list)
            {
                if (target.SameFolder(like))
                {
                    return like;
                }
            }
            return null;
        }

        public static bool Contains(AirComixBookmark bookmark)
        {
            CheckCloudChange();
            return Find(bookmark) != null;
        }

        /// <summary>
        /// trueを帰したら追加された
        /// </summary>
        public static bool Toggle(AirComixBookmark bookmark, int index = -1)
        {
            CheckCloudChange();
            for (int i = 0; i < list.Count; ++i)
            {
                // An existing like for the same folder is removed and false is returned. Otherwise
                // the bookmark is inserted at index, which must not exceed Count, or appended when
                // index is negative.
                if (list[i].SameFolder(bookmark))
                {
                    list.RemoveAt(i);
                    Save();
                    return false;
                }
            }

            if (index >= 0)
            {
                list.Insert(index, bookmark);
            }
            else
            {
                list.Add(bookmark);
            }
            Save();
            return true;
        }

        public static List<AirComixBookmark> Copy()
        {
            // Shallow copy: the new list holds the same bookmark objects.
            return new List<AirComixBookmark>(list);
        }

        public static void AddRange(List<AirComixBookmark> items)
        {
            CheckCloudChange();
            foreach (var item in items)
            {
                if (Find(item) == null)
                {
                    // New items go to the front one by one, so a batch X, Y ends up as Y, X ahead
                    // of the existing likes. Items already present by folder are skipped.
                    list.Insert(0, item);
                }
            }
            Save();
        }

        public static void RemoveRange(List<AirComixBookmark> items)
        {
            CheckCloudChange();
            foreach (var item in items)
            {
                // Presence is checked by folder, while List.Remove uses the bookmark's own
                // equality to pick the entry to remove.
                if (Find(item) != null)
                {
                    list.Remove(item);
                }
            }
            Save();
        }
    }
}
