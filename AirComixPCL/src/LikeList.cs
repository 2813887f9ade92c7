/*
 * Keeps the user's liked folder bookmarks in local storage and, while cloud use is on, mirrors
 * them to a cloud key as JSON. The list loads lazily on first use: from the cloud when the
 * CloudChanged flag is set, otherwise from local storage. Several public calls first run
 * CheckCloudChange to pick up a newer cloud copy. Every change ends with Save. TurnCloudOn stashes
 * a separate local copy, and TurnCloudOff merges that copy back.
 */
using System.Collections.Generic;
using Melvibex.PCLController;

namespace AirComixPCL
{
    public static class LikeList
    {
        /// <summary>
        /// Null until first read through the list property, and replaced wholesale when a cloud
        /// change is picked up.
        /// </summary>
        static List<AirComixBookmark> _list;

        /// <summary>
        /// Updates every liked folder on the edited server. Save runs only if CombineBigChange
        /// reports a change for at least one bookmark.
        /// </summary>
        public static void ServerChanged(AirComixBookmark src, AirComixBookmark to)
        {
            CheckCloudChange();
            var changed = false;
            foreach (var item in list)
            {
                if (item.SameServer(src))
                {
                    if (item.CombineBigChange(to))
                    {
                        changed = true;
                    }
                }
            }
            if (changed)
            {
                Save();
            }
        }

        public static void TurnCloudOn()
        {
            PCLSaver.SaveObject("AirComixCloudKey.LocalLikeList", list);
        }
        public static void TurnCloudOff()
        {
            var ret = PCLSaver.LoadObject<List<AirComixBookmark>>("AirComixCloudKey.LocalLikeList", null);
            if (ret == null || ret.Count == 0)
            {
                return;
            }
            // Iterates backward because MergeAdd inserts at the front. A stash [A,B,C] is added as
            // C, B, A and ends up on top as A, B, C, each replacing any bookmark for the same
            // folder.
            for (var i = ret.Count - 1; i >= 0; i--)
            {
                MergeAdd(ret[i]);
            }
            Save();
        }

        /// <summary>
        /// Persisted on each access. While true, the next check or first load takes the list from
        /// the cloud.
        /// </summary>
        public static bool CloudChanged
        {
            get { return PCLSaver.LoadObject("AirComixCloudKey.LikeChanged", false); }
            set { PCLSaver.SaveObject("AirComixCloudKey.LikeChanged", value); }
        }

        /// <summary>
        /// Clears the flag before reloading, so one cloud change is applied once. Returns whether
        /// the list was replaced.
        /// </summary>
        public static bool CheckCloudChange()
        {
            if (CloudChanged)
            {
                CloudChanged = false;
                _list = LoadFromCloud();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes at most one existing bookmark for the same folder, then puts the new one first.
        /// </summary>
        static void MergeAdd(AirComixBookmark bookmark)
        {
            for (var i = 0; i < list.Count; i++)
            {
                if (list[i].SameFolder(bookmark))
                {
                    list.RemoveAt(i);
                    break;
                }
            }
            list.Insert(0, bookmark);
        }

        /// <summary>
        /// A missing or empty cloud value, or JSON that yields null, gives an empty list. The
        /// result is also written locally so later local loads see it.
        /// </summary>
        static List<AirComixBookmark> LoadFromCloud()
        {
            List<AirComixBookmark> cloudList = null;
            string cloudListString = PCLSaver.LoadFromCloud("AirComixCloudKey.CloudLikeList");
            if (!string.IsNullOrEmpty(cloudListString))
            {
                cloudList = JsonHelper.ToJsonObject<List<AirComixBookmark>>(cloudListString);
            }
            if (cloudList == null)
            {
                cloudList = new List<AirComixBookmark>();
            }
            PCLSaver.SaveObject("NewAirComixLikeList", cloudList);
            return cloudList;
        }

        static List<AirComixBookmark> Load()
        {
            var ret = PCLSaver.LoadObject("NewAirComixLikeList", (List<AirComixBookmark>)null);
            if (ret == null)
            {
                ret = new List<AirComixBookmark>();
            }
            return ret;
        }

        static void Save()
        {
            PCLSaver.SaveObject("NewAirComixLikeList", list);
            if (AirComixOption.UseCloud)
            {
                string likeListString = JsonHelper.ToJsonString(list);
                PCLSaver.SaveToCloud("AirComixCloudKey.CloudLikeList", likeListString);
            }
        }

        static List<AirComixBookmark> list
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

        /// <summary>
        /// Count and ItemAtIndex skip CheckCloudChange, so they read whatever list is already in
        /// memory.
        /// </summary>
        public static int Count { get { return list.Count; } }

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
            foreach (var bookmark in list)
            {
                if (target.SameFolder(bookmark))
                {
                    return bookmark;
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
        /// Removes the bookmark and returns false if its folder is already liked. Otherwise it
        /// inserts at index, or appends when index is negative, and returns true. An index greater
        /// than Count makes Insert throw.
        /// </summary>
        public static bool Toggle(AirComixBookmark bookmark, int index = -1)
        {
            CheckCloudChange();
            for (var i = 0; i < list.Count; i++)
            {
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
            return new List<AirComixBookmark>(list);
        }

        /// <summary>
        /// Bookmarks not yet present are each inserted at the front, so they end up in reverse of
        /// their order in items.
        /// </summary>
        public static void AddRange(List<AirComixBookmark> items)
        {
            CheckCloudChange();
            foreach (var bookmark in items)
            {
                if (Find(bookmark) == null)
                {
                    list.Insert(0, bookmark);
                }
            }
            Save();
        }

        public static void RemoveRange(List<AirComixBookmark> items)
        {
            CheckCloudChange();
            foreach (var bookmark in items)
            {
                if (Find(bookmark) != null)
                {
                    list.Remove(bookmark);
                }
            }
            Save();
        }
    }
}
