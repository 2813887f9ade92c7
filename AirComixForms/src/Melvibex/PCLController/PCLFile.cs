/*
 * Static wrappers over System.IO, plus cached app folder paths. Write, copy and delete helpers
 * create the parent folder where needed, catch every exception and pass its text to
 * PCLLogger.WriteLog instead of throwing. Read, move and query helpers return null, false or 0 on
 * failure. Each folder getter fetches its path once, from the platform IRealDevice service or
 * Xamarin.Essentials FileSystem, and keeps it in a static field; the download folder is built from
 * the document folder. CopyDirectoryAsync walks a tree recursively and hands each file to
 * CopyAsync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace Melvibex.PCLController
{
	public static class PCLFile
	{
        // App의 document 폴더
		private static string documentFolder = null;
        // app의 library 폴더
		private static string libraryFolder = null;
        // app의 download 폴더
		private static string downloadFolder = null;
        // app의 캐시 폴더
		private static string cacheFolder = null;
        // 외부 저장소 폴더
		private static string externalFolder = null;


        public static async Task CopyAsync(string src, string dest, bool overwrite)
        {
            try
            {
                CreateDirectoryForFile(dest);
                // With overwrite false, an existing destination is kept and the method returns
                // without copying.
                if (File.Exists(dest))
                {
                    if (overwrite)
                        File.Delete(dest);
                    else
                        return;
                }

                // Data goes to a sibling ".tmp" file first and is moved onto dest only after the
                // copy completes, so dest never holds a partial file. A leftover temp file from an
                // earlier attempt is deleted first.
                string temp = dest + ".tmp";
                File.Delete(temp);

                using (var SourceStream = File.OpenRead(src))
                {
                    using (var DestinationStream = File.Create(temp))
                    {
                        await SourceStream.CopyToAsync(DestinationStream).ConfigureAwait(false);
                    }
                    // Runs after the inner using has disposed the temp stream, so the file is
                    // closed before it is renamed.
                    File.Move(temp, dest);
                }
            }
            catch(Exception e)
            {
                // Errors end up here, including a missing source, so the caller gets a completed
                // task and no exception.
                PCLLogger.WriteLog(e.ToString());
            }
        }

        public static void Copy(string src, string dest, bool overwrite)
        {
            try
            {
                CreateDirectoryForFile(dest);
                // Unlike CopyAsync, this writes dest directly through File.Copy, with no temp
                // file.
                File.Copy(src, dest, overwrite);
            }
            catch (Exception e)
            {
                PCLLogger.WriteLog(e.ToString());
            }
        }

        public static void WriteAllBytes(string path, byte[] bytes)
        {
            try
            {
                CreateDirectoryForFile(path);
                File.WriteAllBytes(path, bytes);
            }
            catch(Exception e)
            {
                PCLLogger.WriteLog(e.ToString());
            }
        }

        public static void WriteAllText(string path, string text)
        {
            try
            {
                CreateDirectoryForFile(path);
                File.WriteAllText(path, text);
            }
            catch (Exception e)
            {
                PCLLogger.WriteLog(e.ToString());
            }
        }

		public static void DeleteFile(string path)
		{
            try
            {
                // File.Delete does nothing when the file is absent, so only real failures, such as
                // a locked file, get logged.
                File.Delete(path);
            }
			catch(Exception e)
			{
                PCLLogger.WriteLog(e.ToString());
			}
		}

		public static void CreateDirectory(string path)
		{
			// Not wrapped, so exceptions reach the caller; a folder that already exists is left as
			// it is.
			Directory.CreateDirectory(path);
		}

        public static bool FileExists(string path)
        {
            return File.Exists(path);
        }

        public static bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

		public static List<string> GetDirectories(string path)
		{
			var list = new List<string>();

			foreach(var item in Directory.GetDirectories(path))
			{
                // Yields bare folder names, not full paths: "/a/.git" gives ".git", which the next
                // check skips.
                var folder = item.Split(Path.DirectorySeparatorChar).Last();
				if(!folder.StartsWith(".")) // .으로 시작하는 아이템들은 숨김처리된 것들
				{
					list.Add(folder);
				}
			}
			return list;
		}

		public static List<string> GetFiles(string path)
		{
			var list = new List<string>();

			var directory = new DirectoryInfo(path);
			foreach(var item in directory.EnumerateFiles())
			{
				// Returns names only, and unlike GetDirectories it includes hidden dot-files.
				list.Add(item.Name);
			}

			return list;
		}

    public static IEnumerable<string> EnumerateFiles(string path, string searchPattern = "*.*", bool topDirectoryOnly = true)
    {
      // With topDirectoryOnly false the search becomes recursive; full paths are produced lazily
      // as they are enumerated.
      return Directory.EnumerateFiles(path, searchPattern, topDirectoryOnly ? SearchOption.TopDirectoryOnly : SearchOption.AllDirectories);
    }

    public static IEnumerable<string> EnumerateDirs(string path, string searchPattern = "*.*", bool topDirectoryOnly = true)
    {
      return Directory.EnumerateDirectories(path, searchPattern, topDirectoryOnly ? SearchOption.TopDirectoryOnly : SearchOption.AllDirectories);
    }

    public static void DeleteDirectory(string path)
    {
      try
      {
        Directory.Delete(path, true);
      }
      catch(Exception e)
      {
                PCLLogger.WriteLog(e.ToString());
      }
    }

    #region folder
    public static string GetDocumentFolder()
		{
      if (documentFolder == null)
	  {
        // Cached after the first call; later calls never ask the device again.
        documentFolder = DependencyService.Get<IRealDevice>().GetDocumentFolder();
	  }
      return documentFolder;
		}

		public static string GetLibraryFolder()
		{
	  		if(libraryFolder == null)
	    	{
        		libraryFolder = FileSystem.AppDataDirectory;
	    	}
	  		return libraryFolder;
		}

		public static string GetDownloadFolder()
		{
      if (downloadFolder == null)
      {
        downloadFolder = Path.Combine(PCLFile.GetDocumentFolder(), "Downloads"); // Documents/Downloads
      }
			return downloadFolder;
		}

		public static string GetCacheFolder()
		{
      if (cacheFolder == null)
	  {
        cacheFolder = FileSystem.CacheDirectory;
	  }
      return cacheFolder;
		}

		public static string GetExternalFolder(bool forceRetrieve = false)
		{	// 외부 저장소 폴더
			// forceRetrieve bypasses the cache and queries the device again.
			if(externalFolder == null ||  forceRetrieve)
			{
				externalFolder = DependencyService.Get<IRealDevice>().GetExternalFolder();
			}
			return externalFolder;
		}
    #endregion

    #region fileIO
    public static Stream OpenRead(string path)
	{
	    // FileShare.ReadWrite lets other handles keep reading and writing the file while this
	    // stream is open.
	    return File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
    }

    public static Stream CreateOrOverwrite(string path)
    {
        // Truncates an existing file to zero length.
        return File.Create(path);
    }

    public static Stream CreateOrAppend(string path)
    {
        // Append mode creates the file if it is missing and starts at its end; other handles may
        // only read while it is open.
        return File.Open(path, FileMode.Append, FileAccess.Write, FileShare.Read);
    }

    public static bool CreateNew(string path)
    {
        try
        {
            // CreateNew fails when the file already exists, so true means this call created it.
            // The empty file is closed and kept.
            using (File.Open(path, FileMode.CreateNew, FileAccess.Write))
            {
                return true;
            }
        }
        catch(Exception)
        {
            return false;
        }
    }

    // Move the file, return false if failed.
    public static bool MoveFile(string src, string to)
    {
        try
        {
            File.Move(src, to);
            return true;
        }
        catch(Exception)
        {
                return false;
        }
    }

    // Move the directory, return false if failed.
    public static bool MoveDirectory(string src, string to)
    {
        try
        {
            Directory.Move(src, to);
            return true;
        }
        catch(Exception)
        {
                return false;
        }
    }

    public static byte[] ReadAllBytes(string path)
    {
        try
        {
            return File.ReadAllBytes(path);
        }
        catch(Exception)
        {
            // Returns null both for a missing file and for any read error.
            return null;
        }
    }

        // 파일 내용을 읽어온다
    public static string ReadAllText(string path)
    {
        try
        {
            return File.ReadAllText(path);
        }
        catch (Exception)
        {
                return null;
        }
    }

        // 대상 폴더를 화끈하게 지우고 다시 만든다
    public static void ClearDirectory(string path)
    {
        // DeleteDirectory logs instead of throwing, so CreateDirectory still runs.
        if (DirectoryExists(path))
        {
            DeleteDirectory(path);
        }
        CreateDirectory(path);
    }

        // Create file directory if it doesn't exist
    public static void CreateDirectoryForFile(string filePath)     
    {
            // filePath에서 Directory 정보만을 가져와 없으면 생성한다.
            var dir = Path.GetDirectoryName(filePath);
            if (!DirectoryExists(dir))
            {
                CreateDirectory(dir);
            }
    }

    // Return file count in directory. Return 0 if error occurs.
    public static int GetFileCount(string path)
    {
        try
        {
            // Counts only files at the top level, not files in subfolders.
            return Directory.EnumerateFiles(path).Count();
        }
        catch (Exception)
        {
            return 0;
        }
    }

    public static string GetTempFileName()
    {
        return Path.GetTempFileName();
    }

    public static long GetFileLength(string path)
    {
        try
        {
            var fileInfo = new FileInfo(path);
            // A missing file and an empty file both give 0.
            if (!fileInfo.Exists)
                return 0;
            return fileInfo.Length;
        }
        catch (Exception)
        {
            return 0;
        }
    }        

        // 특정 폴더 이하 파일 사이즈 총 합
        public static async Task<long> CalculateDirectorySizeAsync(string path)
        {
            long totalSize = 0;

            if (Directory.Exists(path))
            {
                // 폴더 내 파일 크기를 다 합친다.
                string[] files = Directory.GetFiles(path, "*", SearchOption.AllDirectories);
                // The whole list is gathered before summing; a path that doesn't exist gives 0.
                foreach (string file in files)
                {
                    totalSize += GetFileLength(file);
                    await Task.Yield(); // 폴더 용량 계산에 의해 UI가 버벅거리는 것을 방지
                }
            }

            return totalSize;
        }

        // sourceDir: All files in the directory are copied. targetDir: It doesn't have to exist. overwrite: If file at the same location exist.
        public static async Task CopyDirectoryAsync(string sourceDir, string targetDir, bool overwrite)
        {
            if (!Directory.Exists(targetDir))
            {
                Directory.CreateDirectory(targetDir);
            }

            // Copies files first, then each subfolder recursively, under matching names in
            // targetDir. Per-file failures are absorbed by CopyAsync, while errors from listing a
            // folder reach the caller.
            foreach (var file in Directory.GetFiles(sourceDir))
            {
                var fileName = Path.Combine(targetDir, Path.GetFileName(file));
                await PCLFile.CopyAsync(file, fileName, overwrite);
            }

            foreach (var dir in Directory.GetDirectories(sourceDir))
            {
                var dirName = Path.Combine(targetDir, Path.GetFileName(dir));
                await CopyDirectoryAsync(dir, dirName, overwrite);
            }
        }
        #endregion
	}
}
