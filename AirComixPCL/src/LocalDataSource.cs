/*
 * Serves folder listings, files and thumbnails from device storage, and treats zip archives as
 * folders. GetFolder maps a bookmark to a local path and lists either a real directory, where zip
 * files appear as subfolders, or a folder inside an archive. A path that points into an archive is
 * split by AirComixPath into the archive file and the inner entry name. Entries are read through
 * SharpCompress with one shared ReaderOptions, whose default encoding InitEncoding can set. Two
 * static caches are shared by all instances: zipCache holds the entry list of one archive, and the
 * lastZip fields keep one archive open between GetFile calls until CloseLastZipStream releases it.
 */
using Melvibex.PCLController;
using SharpCompress.Archives;
using SharpCompress.Readers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace AirComixPCL
{
    public class LocalDataSource : AirComixDataSource
    {
        /// <summary>
        /// Static, so every instance and every caller of LocalRoot shares one bookmark.
        /// </summary>
        private static AirComixBookmark localRoot = null;
        private static string lastZipFileName = null;
        private static Stream lastZipStream = null;
        private static IArchive lastZipArchive = null;

        public static AirComixBookmark LocalRoot
        {
            get
            {
                // Built on first access, so the localized server name is read once and later calls
                // return the same object.
                if (localRoot == null)
                {
                    localRoot = new AirComixBookmark()
                    {
                        TypeName = AirComixBookmark.GetTypeName(typeof(LocalDataSource)),
                        ServerName = PCLLocal.GetString("internal_storage")
                    };
                }
                return localRoot;
            }
        }

        /// <summary>
        /// The downloads folder, with Current relative to the local root ("Downloads").
        /// </summary>
        public static AirComixBookmark DownloadRoot
        {
            get
            {
                return LocalRoot.ChangeCurrent(AirComixPath.DownloadFolder.RemoveFirstPathComponent(AirComixPath.LocalRootFolder));
            }
        }

        public static AirComixBookmark LocalBookmark(string path)
        {
            return LocalRoot.ChangeCurrent(path);
        }

        /// <summary>
        /// Virtual so a derived source can map remote paths differently; by default AirComixPath
        /// does the mapping.
        /// </summary>
        protected virtual string LocalPath(string remotePath)
        {
            return AirComixPath.LocalPath(remotePath);
        }

        /// <summary>
        /// Shared by every ArchiveFactory.Open call in this class, so an encoding set by
        /// InitEncoding applies to how entry names are decoded in every archive opened after it.
        /// </summary>
        static ReaderOptions options = new ReaderOptions();
        static char[] PathSeparatorArray = new char[] { '/', '\\' };
        /// <summary>
        /// Keyed by archive file path, with non-directory entry keys that use '/' separators as
        /// values; CachedZippedList clears it before each insert, so it holds at most one archive.
        /// </summary>
        static Dictionary<string, List<string>> zipCache = new Dictionary<string, List<string>>();

        /// <summary>
        /// A code page of 0 leaves the library's default entry-name encoding in place.
        /// </summary>
        public static void InitEncoding()
        {
            var codePage = PCLUtil.GetCodePage();
            if (codePage != 0)
            {
                options.ArchiveEncoding.Default = PCLUtil.GetEncoding(codePage);
            }
        }

        public override bool SupportDelete()
        {
            return true;
        }

        public override bool SupportZipFolder()
        {
            return true;
        }

        public override async Task<AirComixFolder> GetFolder(
            AirComixBookmark bookmark, CancellationToken token)
        {
            try
            {
                // Forces the rest to run as a continuation, so the synchronous file work does not
                // run before the caller gets its task back.
                await Task.Yield();
                var path = LocalPath(bookmark.Current);
                // Real directories are checked first. Otherwise the path may name a folder inside
                // an archive; if neither applies, or anything throws, the result is null.
                if (PCLFile.DirectoryExists(path))
                {
                    return LoadDirectoryList(path);
                }
                if (AirComixPath.IsZippedFolder(path))
                {
                    return LoadZippedList(path);
                }
            }
            catch (Exception e)
            {
                PCLLogger.WriteLog(e.ToString());
            }
            return null;
        }

        public override async Task<bool> GetFile(
            AirComixBookmark bookmark, string remotePath, string localPath, CancellationToken token)
        {
            try
            {
                var path = LocalPath(remotePath);
                if (PCLFile.FileExists(path))
                {
                    // An existing plain file is copied over localPath; any other path is read as
                    // an entry inside an archive.
                    await PCLFile.CopyAsync(path, localPath, true).ConfigureAwait(false);
                    return true;
                }
                else
                {
                    // Goes through the kept-open archive, so consecutive pages of one archive do
                    // not reopen the file each time.
                    return UnzipFile(path, localPath);
                }
            }
            catch (Exception e)
            {
                PCLLogger.WriteLog(e.ToString());
                return false;
            }
        }

        public override async Task<bool> GetThumbnail(
            AirComixBookmark bookmark, string remotePath, string localPath, CancellationToken token)
        {
            try
            {
                var path = LocalPath(remotePath);
                // Three cases: a directory gives its first image or the first image of its first
                // zip; a plain file is opened as an archive; any other path is taken as a folder
                // inside an archive.
                if (PCLFile.DirectoryExists(path))
                {
                    // The loop stops at the first match of either kind, so a zip enumerated before
                    // any image decides the thumbnail.
                    var files = PCLFile.EnumerateFiles(path, "*.*", false);
                    foreach (var file in files)
                    {
                        if (AirComixPath.IsSupportedImageFile(file))
                        {
                            await PCLFile.CopyAsync(Path.Combine(path, file), localPath, true).ConfigureAwait(false);
                            return true;
                        }
                        if (AirComixPath.IsZipFile(file))
                        {
                            return UnzipFirstFile(Path.Combine(path, file), localPath);
                        }
                    }
                }
                else if (PCLFile.FileExists(path))
                {
                    return UnzipFirstFile(path, localPath);
                }
                else
                {
                    var list = CachedZippedList(path);
                    if (list == null)
                    {
                        return false;
                    }
                    var zippedFileName = AirComixPath.GetZippedFileName(path);
                    foreach (var file in list)
                    {
                        var tmp = file;
                        //指定フォルダ直下のファイル名にして
                        if (zippedFileName.Length > 0)
                        {
                            if (!tmp.StartsWith(zippedFileName)) continue;
                            tmp = tmp.Remove(0, zippedFileName.Length).TrimStart('/');
                        }
                        if (AirComixPath.IsSupportedImageFile(tmp))
                        {
                            // SafeUnzipFile opens its own archive instance, so the archive kept
                            // open for GetFile is not disturbed.
                            return SafeUnzipFile(Path.Combine(path, tmp), localPath);
                        }
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                PCLLogger.WriteLog(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns null when the archive file does not exist; otherwise returns the cached or
        /// freshly read entry list.
        /// </summary>
        private List<string> CachedZippedList(string path)
        {
            var zip = AirComixPath.GetZipFileName(path);
            if (!PCLFile.FileExists(zip))
            {
                return null;
            }
            // A path that is the archive itself forces a fresh read, while paths inside it reuse
            // the stored list.
            if (zip == path)  //indx中はキャッシュを効かせない
            {
                zipCache.Remove(zip);
            }
            if (!zipCache.ContainsKey(zip))
            {
                var list = new List<string>();
                using (var zipStream = PCLFile.OpenRead(zip))
                using (var archive = ArchiveFactory.Open(zipStream, options))
                {  
                    foreach (var entry in archive.Entries)
                    {
                        // Directory entries are skipped; folders are inferred later from the key
                        // prefixes, and backslashes become '/' so both separators match.
                        if (!entry.IsDirectory)
                        {
                            var key = entry.Key.Replace('\\', '/');
                            list.Add(key);
                        }
                    }
                }
                zipCache.Clear();   //最新のキャッシュだけ残しとけばいいかなー
                zipCache[zip] = list;
            }
            return zipCache[zip];
        }

        /// <summary>
        /// Zip files go into Directories so they can be browsed like folders; files that are
        /// neither zips nor supported images are left out.
        /// </summary>
        private AirComixFolder LoadDirectoryList(string path)
        {
            var folder = new AirComixFolder();
            folder.Directories = PCLFile.GetDirectories(path);
            var files = PCLFile.GetFiles(path);
            foreach (var file in files)
            {
                if (AirComixPath.IsZipFile(file))
                {
                    folder.Directories.Add(file);
                }
                else if (AirComixPath.IsSupportedImageFile(file))
                {
                    folder.Files.Add(file);
                }
            }
            return folder;
        }

        /// <summary>
        /// Clearing the name first makes the next UnzipFile reopen its archive. The archive is
        /// disposed before the stream it reads from, and afterwards the archive file is no longer
        /// held open.
        /// </summary>
        public static void CloseLastZipStream()
        {
            lastZipFileName = null;
            if (lastZipArchive != null)
            {
                lastZipArchive.Dispose();
                lastZipArchive = null;
            }
            if (lastZipStream != null)
            {
                lastZipStream.Dispose();
                lastZipStream = null;
            }
        }

        /// <summary>
        /// Linear scan for the first entry whose key, with backslashes turned into '/' and one
        /// leading '/' dropped, equals src exactly. The data goes to a temp file first and is then
        /// moved, so a write that throws never reaches the destination. Returns false when no entry
        /// matches or no temp name is available.
        /// </summary>
        private bool Unarchive(IArchive archive, string src, string to)
        {
            foreach (var entry in archive.Entries)
            {
                var key = entry.Key.Replace('\\', '/');
                if (key.StartsWith("/"))
                {
                    key = key.Substring(1);
                }
                if (key == src)
                {
                    var fn = PCLFile.GetTempFileName();
                    if (fn == null)
                    {
                        return false;
                    }
                    using (var tmp = PCLFile.CreateOrOverwrite(fn))
                    {
                        entry.WriteTo(tmp);
                    }
                    PCLFile.MoveFile(fn, to);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Opens and disposes its own stream and archive on every call, independent of the shared
        /// lastZip fields.
        /// </summary>
        private bool SafeUnzipFile(string src, string to)
        {
            var path = AirComixPath.GetZippedFileName(src);
            var zip = AirComixPath.GetZipFileName(src);
            if (!PCLFile.FileExists(zip))
            {
                return false;
            }
            using (var stream = PCLFile.OpenRead(zip))
            using (var archive = ArchiveFactory.Open(stream, options))
            {
                return Unarchive(archive, path, to); ;
            }
        }

        /// <summary>
        /// Reuses the open archive when the archive name matches the previous call; a different
        /// name closes the old one first. For a missing archive it returns false with nothing left
        /// open.
        /// </summary>
        private bool UnzipFile(string src, string to)
        {
            var path = AirComixPath.GetZippedFileName(src);
            var zip = AirComixPath.GetZipFileName(src);
            if (lastZipFileName != zip)
            {
                CloseLastZipStream();
                if (!PCLFile.FileExists(zip))
                {
                    return false;
                }
                lastZipStream = PCLFile.OpenRead(zip);
                lastZipArchive = ArchiveFactory.Open(lastZipStream, options);
                lastZipFileName = zip;
            }
            if (lastZipArchive == null)
            {
                return false;
            }
            return Unarchive(lastZipArchive, path, to);
        }

        /// <summary>
        /// Picks the first non-directory entry in archive order whose key names a supported image;
        /// keys are not normalized here.
        /// </summary>
        private bool UnzipFirstFile(string src, string dest)
        {
            var zip = AirComixPath.GetZipFileName(src);
            if (!PCLFile.FileExists(zip))
            {
                return false;
            }
            using (var stream = PCLFile.OpenRead(zip))
            using (var archive = ArchiveFactory.Open(stream, options))
            {
                foreach (var entry in archive.Entries)
                {
                    if (!entry.IsDirectory)
                    {
                        if (AirComixPath.IsSupportedImageFile(entry.Key))
                        {
                            var tmp = PCLFile.GetTempFileName();
                            if (tmp == null)
                            {
                                return false;
                            }
                            using (var stream2 = PCLFile.CreateOrOverwrite(tmp))
                            {
                                entry.WriteTo(stream2);
                            }
                            PCLFile.MoveFile(tmp, dest);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Builds the listing of one folder inside an archive. Example: with inner folder "a",
        /// entry "a/b/1.jpg" becomes "/b/1.jpg" and adds directory "b"; "a/2.jpg" becomes "/2.jpg"
        /// and adds file "2.jpg"; "ab/3.jpg" becomes "b/3.jpg" and is skipped because it does not
        /// start with a separator.
        /// </summary>
        private AirComixFolder LoadZippedList(string path)
        {
            var list = CachedZippedList(path);
            if (list == null)
            {
                return null;
            }
            var folder = new AirComixFolder();
            var zippedFileName = AirComixPath.GetZippedFileName(path);
            foreach (var item in list)
            {
                var tmp = item;
                if (zippedFileName.Length > 0)
                {
                    if (!tmp.StartsWith(zippedFileName))
                    {
                        continue;
                    }
                    tmp = tmp.Remove(0, zippedFileName.Length);
                    if ((tmp[0] != PathSeparatorArray[0]) && (tmp[0] != PathSeparatorArray[1]))
                    {
                        continue;
                    }
                }
                // Two or more segments mean the entry lies in a subfolder, and only its first
                // segment is listed, once.
                var a = tmp.Split(PathSeparatorArray, StringSplitOptions.RemoveEmptyEntries);
                if (a.Length > 1)
                {
                    var d = a[0];
                    if ((d != "/") && (!folder.Directories.Contains(d)))
                    {
                        folder.Directories.Add(d);
                    }
                }
                else
                {
                    if (a.Length == 1) tmp = a[0]; //パスが途中で切れるので修正
                    if (AirComixPath.IsSupportedImageFile(tmp))
                    {
                        folder.Files.Add(tmp);
                    }
                }
            }
            return folder;
        }
    }
}
