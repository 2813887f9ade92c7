/*
 * Holds a folder listing as lists of directory and file names, and caches listings per bookmark.
 * IsBook decides from the counts and the global BookDetection option whether a listing is read as
 * a book. The cache keeps three concurrent tables: online, offline local and offline external.
 * Each call picks one from the bookmark and keys entries by bookmark.Key().
 */
using System;
using System.Collections.Generic;

using Melvibex.PCLController;

namespace AirComixPCL
{
    public class AirComixFolder
    {
        public List<string> Directories = new List<string>();
        public List<string> Files = new List<string>();

        public int IndexOfDirectory(string dir)
        {
            return Directories.IndexOf(dir);
        }

        public int DirectoryCount()
        {
            return Directories.Count;
        }

        public int FileCount()
        {
            return Files.Count;
        }

        public string DirectoryAtIndex(int index)
        {
            return Directories[index];
        }

        /// <summary>
        /// No files gives false, and files with no directories give true. Otherwise the mode
        /// decides: FilePriority needs more files than directories (10 files and 3 dirs is true, 2
        /// and 2 is false), FolderPriority gives false, and any other mode gives true.
        /// </summary>
        public bool IsBook()
        {
            if (Files.Count == 0)
            {
                return false;
            }

            if (Directories.Count == 0)
            {
                return true;
            }

            if (AirComixOption.BookDetection == AirComixOption.BookDetectionMode.FilePriority)
            {
                return Files.Count > Directories.Count;
            }
            else if (AirComixOption.BookDetection == AirComixOption.BookDetectionMode.FolderPriority)
            {
                return false;
            }

            return true;
        }

        public void Sort()
        {
            // Lists with zero or one entry are already in order, so sorting is skipped.
            if (Files.Count > 1)
            {
                Files.Sort(PCLUtil.NumericSort);
            }

            if (Directories.Count > 1)
            {
                Directories.Sort(PCLUtil.NumericSort);
            }
        }
    }


    public static class AirComixFolderCache
    {
        private static System.Collections.Concurrent.ConcurrentDictionary<string, AirComixFolder> onlineTable = new System.Collections.Concurrent.ConcurrentDictionary<string, AirComixFolder>();
        private static System.Collections.Concurrent.ConcurrentDictionary<string, AirComixFolder> localTable = new System.Collections.Concurrent.ConcurrentDictionary<string, AirComixFolder>();
        private static System.Collections.Concurrent.ConcurrentDictionary<string, AirComixFolder> externalTable = new System.Collections.Concurrent.ConcurrentDictionary<string, AirComixFolder>();

        /// <summary>
        /// Offline bookmarks split into external and local tables; all others share the online
        /// table.
        /// </summary>
        private static System.Collections.Concurrent.ConcurrentDictionary<string, AirComixFolder> TargetCacheTable(AirComixBookmark bookmark)
        {
            if (bookmark.IsOffline())
            {
                if (bookmark.IsExternal())
                {
                    return externalTable;
                }
                else
                {
                    return localTable;
                }
            }
            else
            {
                return onlineTable;
            }
        }

        public static void Add(AirComixBookmark bookmark, AirComixFolder dir)
        {
            var table = TargetCacheTable(bookmark);
            // The indexer replaces any listing already cached under the same key.
            table[bookmark.Key()] = dir;
        }

        public static AirComixFolder TryGet(AirComixBookmark bookmark)
        {
            AirComixFolder folder = null;
            TargetCacheTable(bookmark).TryGetValue(bookmark.Key(), out folder);
            return folder;
        }

        public static bool Contains(AirComixBookmark bookmark)
        {
            return TargetCacheTable(bookmark).ContainsKey(bookmark.Key());
        }

        /// <summary>
        /// With oneMoreDepth, also drops the cached listings of each subdirectory named in the
        /// removed folder, one level only. Children are reached only when the parent itself was
        /// cached, since their names come from the removed listing.
        /// </summary>
        public static void Remove(AirComixBookmark bookmark, bool oneMoreDepth = true)
        {
            System.Collections.Concurrent.ConcurrentDictionary<string, AirComixFolder> table = TargetCacheTable(bookmark);
            AirComixFolder folder;
            if (table.TryRemove(bookmark.Key(), out folder))
            {
                if (oneMoreDepth)
                {
                    foreach (string dir in folder.Directories)
                    {
                        var ch = bookmark.Child(dir);
                        AirComixFolder subFolder;
                        table.TryRemove(ch.Key(), out subFolder);
                    }
                }
            }
        }

        /// <summary>
        /// Clears only the local table; online and external listings stay cached.
        /// </summary>
        public static void ClearOffline()
        {
            localTable.Clear();
        }
    }
}
