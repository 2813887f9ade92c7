/*
 * Implements the shared file-system interface on Android with System.IO, plus Android-specific
 * lookups of storage folders. Writing and copying methods first ask PCLFile to prepare the
 * target's directory. They log any exception through PCLLogger instead of throwing, so a failed
 * write is silent to the caller. Query methods mostly turn failures into a neutral value such as
 * null, false or 0, while the stream-returning and enumeration methods let exceptions propagate.
 * GetExternalFolder relies on FindRootPath to reduce a secondary volume's app folder to that
 * volume's root.
 */
namespace Melvibex.PCLController
{
	using System;
	using System.IO;
	using System.Threading.Tasks;
	using System.Collections.Generic;
	using System.Linq;

	using Application = Android.App.Application;

	public class PCLFileAndroid : IPCLFile
	{
		public Stream OpenRead(string path)
		{
			// FileShare.ReadWrite lets other handles keep writing the file while this read stream
			// is open.
			return File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
		}
		
		public IEnumerable<string> EnumerateDirs(string path, string searchPattern, bool topDirectoryOnly)
		{
			return Directory.EnumerateDirectories(path, searchPattern, topDirectoryOnly ? SearchOption.TopDirectoryOnly : SearchOption.AllDirectories);
		}
		
		public IEnumerable<string> EnumerateFiles(string path, string searchPattern, bool topDirectoryOnly)
		{
			return Directory.EnumerateFiles(path, searchPattern, topDirectoryOnly ? SearchOption.TopDirectoryOnly : SearchOption.AllDirectories);
		}
		
		public void WriteAllText(string path, string text)
		{
			try {
				PCLFile.CreateDirectoryForFile(path);
				File.WriteAllText(path, text);
			} catch (System.Exception ex) {
				PCLLogger.WriteLog(ex.ToString());
			}				
		}

		public async Task WriteAllTextAsync(string path, string text)
		{
			try {
				PCLFile.CreateDirectoryForFile(path);
				using (var writer = File.CreateText(path))
				{
					// ConfigureAwait(false) lets the rest of the method, including disposing the
					// writer, run off the caller's synchronization context.
					await writer.WriteAsync(text).ConfigureAwait(false);
				}
			} catch (System.Exception ex) {
				PCLLogger.WriteLog(ex.ToString());
			}				
		}

		public void WriteAllBytes(string path, byte[] bytes)
		{
			try {
				PCLFile.CreateDirectoryForFile(path);
				File.WriteAllBytes(path, bytes);
			} catch (System.Exception ex) {
				PCLLogger.WriteLog(ex.ToString());
			}				
		}
		
		public async Task WriteAllBytesAsync(string path, byte[] bytes)
		{
			try {
				PCLFile.CreateDirectoryForFile(path);
				// 4096 is the FileStream buffer size; File.Create truncates an existing file.
				using (var writer = File.Create(path, 4096)) {
					await writer.WriteAsync(bytes, 0, bytes.Length).ConfigureAwait(false);
				}
			} catch (System.Exception ex) {
				PCLLogger.WriteLog(ex.ToString());
			}				
		}
		
		public void CreateDirectory(string path)
		{
			Directory.CreateDirectory(path);
		}
		
		public List<string> GetDirectories(string path)
		{
			List<string> list = new List<string>();
			var directory_info = new DirectoryInfo(path);
			foreach (var directory in directory_info.EnumerateDirectories()) {
				// Hidden directories are skipped here, while GetFiles below keeps hidden files.
				// Both return bare names, not full paths.
				if ((directory.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
					continue;
				list.Add(directory.Name);
			}
			return list;
		}

		public List<string> GetFiles(string path)
		{
			List<string> list = new List<string>();
			var directory_info = new DirectoryInfo(path);
			foreach (var file in directory_info.EnumerateFiles()) {
				list.Add(file.Name);
			}
			return list;
		}
		
		public async Task CopyAsync(string src, string dest, bool overwrite)
		{
			try {
				PCLFile.CreateDirectoryForFile(dest);
				// With overwrite false, an existing destination is left as it is, and the method
				// returns without copying or logging.
				if (File.Exists(dest)) {
					if (overwrite) {
						File.Delete(dest);
					} else {
						return;
					}
				}
				// Data goes to dest plus .tmp and is moved into place only after the write stream
				// is closed, so dest never holds a partial copy. A leftover temp file from an
				// earlier run is deleted first; File.Delete does not throw when the file is
				// absent.
				string temp = dest + ".tmp";
				File.Delete(temp);
				using (FileStream SourceStream = File.OpenRead(src)) {
					using (FileStream DestinationStream = File.Create(temp)) {
						await SourceStream.CopyToAsync(DestinationStream)
							.ConfigureAwait(false);
					}
					File.Move(temp, dest);
				}
			} catch (System.Exception ex) {
				PCLLogger.WriteLog(ex.ToString());
			}
		}
		
		public void Copy(string src, string dest, bool overwrite)
		{
			try {
				PCLFile.CreateDirectoryForFile(dest);
				// Unlike CopyAsync, File.Copy writes straight to dest. It throws when dest exists
				// and overwrite is false, and that exception is then logged.
				File.Copy(src, dest, overwrite);
			} catch (System.Exception ex) {
				PCLLogger.WriteLog(ex.ToString());
			}
		}
		
		public bool FileExists(string path)
		{
			return File.Exists(path);
		}
		
		public void DeleteFile(string path)
		{
			try {
				File.Delete(path);
			} catch (System.Exception ex) {
				PCLLogger.WriteLog(ex.ToString());
			}
		}
		
		public void DeleteDirectory(string path)
		{
			try {
				// The true argument makes the delete recursive, so the directory and everything
				// inside it are removed.
				Directory.Delete(path, true);
			} catch (System.Exception ex) {
				PCLLogger.WriteLog(ex.ToString());
			}
		}
		
		public bool DirectoryExists(string path)
		{
			return Directory.Exists(path);
		}
		
		public string GetCacheFolder()
		{
			// The cache folder lives on external storage, unlike GetLibraryFolder, which uses the
			// internal files directory.
			return Application.Context.ExternalCacheDir.AbsolutePath;
		}
		
		public string GetDocumentFolder()
		{
			return Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
		}

        public string GetDownloadFolder()
        {
            // A fixed subfolder under the external storage root; it is not created here.
            return Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "AirComix");
        }

        public string GetLibraryFolder()
        {
            return Application.Context.FilesDir.AbsolutePath;
        }

        /// <summary>
        /// Builds the path one component at a time and returns the first prefix that contains an
        /// Android subdirectory, with a trailing separator. For example,
        /// /storage/ABCD-1234/Android/data/pkg/files first checks /storage/Android, then
        /// /storage/ABCD-1234/Android; that one exists, so /storage/ABCD-1234/ is returned. With no
        /// match, the input path is returned unchanged.
        /// </summary>
        private string FindRootPath(string path)
        {
            var parts = path.Split(System.IO.Path.DirectorySeparatorChar);
            // A leading separator is kept so absolute paths stay absolute. Split gives an empty
            // first part for such paths, and the Length check skips it.
            string rel_path = path.StartsWith(System.IO.Path.DirectorySeparatorChar.ToString()) ? System.IO.Path.DirectorySeparatorChar.ToString() : "";
            foreach (var part in parts)
            {
                if (part.Length > 0)
                {
                    rel_path += part + System.IO.Path.DirectorySeparatorChar;
                    if (System.IO.Directory.Exists(rel_path + "Android"))
                    {
                        return rel_path;
                    }
                }
            }
            return path;
        }

        public string GetExternalFolder()
        {
            try
            {
                bool first = true;
                // The first non-null entry is the primary external storage and is skipped. The
                // next non-null entry is reduced to its volume root. Null entries stand for
                // storage that is currently unavailable.
                var paths = Application.Context.GetExternalFilesDirs(null);
                foreach (var path in paths)
                {
                    if (path != null)
                    {
                        if (first)
                        {
                            first = false;
                        }
                        else
                        {
                            return FindRootPath(path.AbsolutePath);
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
            // Fixed fallback returned when there is no second volume or the lookup throws.
            return "/neverexists";
        }
		
		public Stream CreateOrOverwrite(string path)
		{
			// The caller owns the returned stream and must dispose it; an existing file is
			// truncated.
			return File.Create(path);
		}
		
		public Stream CreateOrAppend(string path)
		{
			// Opens for appending and creates the file when it is missing. Other handles may only
			// read the file while this stream is open.
			return File.Open(path, FileMode.Append, FileAccess.Write, FileShare.Read);
		}
		
		public bool CreateNew(string path)
		{
			try {
				// FileMode.CreateNew fails when the file already exists, so true means this call
				// created it; the empty file is closed at once. Any other error also gives false.
				using (File.Open(path, FileMode.CreateNew, FileAccess.Write)) {
					return true;
				}
			} catch (System.Exception) {
				return false;
			}
		}
		
		public bool MoveFile(string src, string to)
		{
			try {
				File.Move(src, to);
				return true;
			} catch (System.Exception) {
				return false;
			}
		}
		
		public bool MoveDirectory(string src, string to)
		{
			try {
				Directory.Move(src, to);
				return true;
			} catch (System.Exception) {
				return false;
			}
		}
		
		public byte[] ReadAllBytes(string path)
		{
			try {
				// Returns null on any failure, including a missing file, so callers must check for
				// null.
				return File.ReadAllBytes(path);
			} catch (System.Exception) {
				return null;
			}
		}

		public string ReadAllText(string path) {
			try {
				return File.ReadAllText(path);
			} catch (System.Exception) {
				return null;
			}
		}
		
		public int GetFileCount(string path)
		{
			try {
				// Counts only files directly inside the directory. A missing or unreadable
				// directory gives 0, the same as an empty one.
				return Directory.EnumerateFiles(path).Count();
			} catch (System.Exception) {
				return 0;
			}
		}
		
		public string GetTempFileName()
		{
			return Path.GetTempFileName();
		}
		
		public long GetFileLength(string path)
		{
			try {
				FileInfo fi = new FileInfo(path);
				// A missing file and a read failure both report length 0, just like an empty file.
				if (!fi.Exists)
					return 0;
				return fi.Length;
			} catch (System.Exception) {
				return 0;
			}
		}
	}
}
