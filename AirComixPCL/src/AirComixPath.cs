/*
 * String helpers for paths that use '/' separators, where an archive can appear as a folder
 * segment such as a.zip/page.jpg, plus lazily cached storage roots and path builders. Archive and
 * image checks compare lowercase extensions against the two tables. The zip helpers instead search
 * for an archive extension followed by '/'. Root folders come from PCLFile once and are reused for
 * the life of the process.
 */
using System;
using System.Linq;
using Melvibex.PCLController;
using Newtonsoft.Json;

using SharpCompress.Archives.Zip;

namespace AirComixPCL
{
public static class AirComixPath
{
	static char[] PathSeparatorArray = { '/', '\\' };
	static string[] supportedImageFiles = new string[] { ".jpg", ".bmp", ".gif", ".png", ".jpeg", ".tiff", ".tif" };
	/// <summary>
	/// Entries also serve as markers inside paths: an entry followed by '/' marks a file inside an
	/// archive.
	/// </summary>
	static string[] supprotedZipFiles = new string[] { ".zip", ".rar", ".cbz", ".cbr", ".tar", ".7z", ".gzip", ".bzip2" };

	public static string LastTwoPathComponents(this string thisString)
	{
		var strings = thisString.Split('/');
		if (strings.Length < 3)
			return thisString;
		else
			return String.Format("{0}/{1}", strings[strings.Length - 2], strings[strings.Length - 1]);
	}

	/// <summary>
	/// Returns the archive part of a path: 'books/a.zip/p1.jpg' gives 'books/a.zip'. A path that
	/// already ends in an archive extension comes back whole, as does one with no archive segment.
	/// The end check is case-sensitive, while the segment search ignores case and uses the first
	/// table entry found.
	/// </summary>
	public static string GetZipFileName(this string thisString)
	{
		foreach (var format in supprotedZipFiles) {
			if (thisString.EndsWith (format))
				return thisString;
		}

		var index = -1;
		var length = 0;
		foreach (var format in supprotedZipFiles) {
			var convBookFormat = String.Format("{0}/", format);
			index = thisString.LastIndexOf(convBookFormat, StringComparison.CurrentCultureIgnoreCase);
			if (index != -1) {
				length = format.Length;
				break;
			}
		}

		if (index == -1)
			return thisString;

		return thisString.Remove(index + length);
	}

	/// <summary>
	/// Returns the part inside the archive: 'books/a.zip/p1.jpg' gives 'p1.jpg', where the +1 skips
	/// the '/'. An archive path itself or a path with no archive segment gives an empty string.
	/// </summary>
	public static string GetZippedFileName(this string thisString)
	{
		foreach (var format in supprotedZipFiles) {
			if (thisString.EndsWith (format))
				return "";
		}

		var index = -1;
		var length = 0;
		foreach (var format in supprotedZipFiles) {
			var convBookFormat = String.Format("{0}/", format);
			index = thisString.LastIndexOf(convBookFormat, StringComparison.CurrentCultureIgnoreCase);
			if (index != -1) {
				length = format.Length;
				break;
			}
		}

		if (index == -1)
			return "";

		return thisString.Substring(index + length + 1); // aircomix.zip/
	}

	public static bool IsZippedFile(this string thisString)
	{
		foreach (var format in supprotedZipFiles) {
			var convBookFormat = String.Format("{0}/", format);
			var index = thisString.LastIndexOf(convBookFormat, StringComparison.CurrentCultureIgnoreCase);
			if (index != -1)
				return true;
		}
		return false;
	}

	/// <summary>
	/// True for an archive file or for a path inside one.
	/// </summary>
	public static bool IsZippedFolder(this string thisString)
	{
		return thisString.IsZipFile () || thisString.IsZippedFile ();
	}

	/// <summary>
	/// A trailing '*' marks a zip directory entry; GetThumbnail skips these.
	/// </summary>
	public static bool IsZipDir(this string thisString)
	{
		return thisString.EndsWith ("*");
	}

	/// <summary>
	/// 'a/b' gives 'b'; a trailing slash gives an empty string.
	/// </summary>
	public static string LastPathComponent(this string thisString)
	{
		var strings = thisString.Split('/');
		if (strings.Length > 1)
			return strings[strings.Length - 1];
		else
			return thisString;
	}

	/// <summary>
	/// Returns only the parent's name, not its path: 'a/b/c' gives 'b', and a path without '/'
	/// gives an empty string.
	/// </summary>
	public static string ParentFolder(this string thisString)
	{
		var strings = thisString.Split('/');
		if (strings.Length > 1)
			return strings[strings.Length - 2];
		else
			return "";
	}

	/// <summary>
	/// Expects the path to start with src and replaces its first src.Length characters with to:
	/// 'a/b/c' with src 'a' and to 'x' gives 'x/b/c'.
	/// </summary>
	public static string ChangeParentFolder(this string thisString, string src, string to)
	{
		return to + thisString.Remove(0, src.Length);
	}

	/// <summary>
	/// Splits on both separators and drops empty pieces, so a leading slash is ignored: '/a/b'
	/// gives 'a'.
	/// </summary>
	public static string FirstPathComponent(this string thisString)
	{
		var strings = thisString.Split(PathSeparatorArray, StringSplitOptions.RemoveEmptyEntries);

		if (strings.Length > 0)
			return strings[0];
		else
			return "";
	}

	/// <summary>
	/// Strips a prefix and one following '/': 'a/b/c' with 'a' gives 'b/c'. A path that does not
	/// start with the prefix comes back unchanged, and an empty prefix only drops a leading '/'.
	/// </summary>
	public static string RemoveFirstPathComponent(this string thisString, string component)
	{
		if (!thisString.StartsWith(component))
			return thisString;

		var str = thisString.Remove(0, component.Length);
		if (str.StartsWith("/"))
			str = str.Remove(0, 1);
		return str;
	}
		
	/// <summary>
	/// 'a/b/c' gives 'a/b'; a path with no '/' gives an empty string.
	/// </summary>
	public static string RemoveLastPathComponent(this string thisString)
	{
		int last = thisString.LastIndexOf("/");

		if (last < 0)
			return string.Empty;

		return thisString.Substring(0, last);
	}

	public static string RemoveLastCharacter(this string thisString)
	{
		if (string.IsNullOrEmpty(thisString))
			return thisString;

		return thisString.Remove(thisString.Length - 1);
	}

	public static bool IsZipFile(this string thisString)
	{
		if (System.IO.Path.HasExtension(thisString))
		{
			var extension = System.IO.Path.GetExtension(thisString).ToLower();
			return supprotedZipFiles.Contains(extension);
		}
		return false;
	}

	public static bool IsSupportedImageFile(this string thisString)
	{
		if (System.IO.Path.HasExtension(thisString))
		{
			var extension = System.IO.Path.GetExtension(thisString).ToLower();
			return supportedImageFiles.Contains(extension);
		}
		return false;
	}

	static string externalRootFolder;
	public static string ExternalRootFolder
	{
		get
		{
			// 내부 스토리지와 외부 스토리지는 참조가 달라지면 안된다.
			if (externalRootFolder == null)
				externalRootFolder = PCLFile.GetExternalFolder(false);
			return externalRootFolder;
		}
	}

	static string localRootFolder;
	public static string LocalRootFolder
	{
		get
		{
			if (localRootFolder == null)
				localRootFolder = PCLFile.GetDocumentFolder();
			return localRootFolder;
		}
	}

	static string downloadFolder;
	public static string DownloadFolder
	{
		get
		{
			if (downloadFolder == null)
				downloadFolder = PCLFile.GetDownloadFolder();
			return downloadFolder;
		}
	}

	static string bookmarkFolder;
	public static string BookmarkFolder
	{
		get
		{
			if (bookmarkFolder == null)
			{
				// PCLFile.GetDocumentFolder 안에 넣지 않는 이유는
				// Android에서 packagename OBB 경로의 파일을 삭제하면
				// Migration의 Test6이 2번 이상 실패하기 때문이다.
				bookmarkFolder = System.IO.Path.Combine(PCLFile.GetLibraryFolder(), "Bookmark");
			}
			return bookmarkFolder;
		}
	}

	static string thumbnailFolder;
	public static string ThumbnailFolder
	{
		get
		{
			if (thumbnailFolder == null)
				thumbnailFolder = System.IO.Path.Combine(PCLFile.GetLibraryFolder(), "Caches", "Thumbnail");
			return thumbnailFolder;
		}
	}

	static string imageFolder;
	public static string ImageFolder
	{
		get
		{
			if (imageFolder == null)
				imageFolder = System.IO.Path.Combine(PCLFile.GetLibraryFolder(), "Caches", "Image");
			return imageFolder;
		}
	}

    /// <summary>
    /// Builds a new name from the current tick count on each read, so two reads give different
    /// paths unless they fall in the same tick.
    /// </summary>
    public static string CapturePath
    {                 
        get
        {
            var filename = "aircomix" + DateTime.Now.Ticks + ".jpg";
            return System.IO.Path.Combine(PCLFile.GetCacheFolder(), filename);
        }
    }

	public static string ThumbnailPath (string key)
	{
		return System.IO.Path.Combine(ThumbnailFolder, key);
	}

	public static string BookmarkPath (string key)
    {
        return System.IO.Path.Combine(BookmarkFolder, key);
    }

    public static string LocalPath(string path)
    {
        return System.IO.Path.Combine(LocalRootFolder, path);
    }

	public static string ExternalPath (string path)
	{
		return System.IO.Path.Combine(ExternalRootFolder, path);
	}

    /// <summary>
    /// Tries the name as given, then name(1).ext, name(2).ext and so on in the same directory until
    /// no file exists there: if 'x.jpg' is taken, 'x(1).jpg' is tried next.
    /// </summary>
    public static string UniqueLocalPath(string input)
    {
        var filename = System.IO.Path.GetFileNameWithoutExtension(input);
        var extension = System.IO.Path.GetExtension(input);
        var path = LocalPath(input);
        for (var index = 0; ; ++index) {
            if (index > 0)
                path = LocalPath(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(input) ?? "", String.Format("{0}({1}){2}", filename, index, extension)));
            if (false == PCLFile.FileExists(path))
                break;
        }
        return path;
    }
}
}
