/*
 * Provides string helpers for book paths and lazily cached storage folders. Book paths use '/' as
 * the separator and may point inside an archive, as in "a/b.zip/c.jpg". The archive helpers
 * recognise an archive by a supported extension followed by '/', and split a path into the archive
 * part and the entry part. Each folder property asks PCLFile, or a platform implementation through
 * DependencyService, only once and keeps the result in a static field. The path builders combine
 * these roots with a key or a relative path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Melvibex.PCLController;
using Xamarin.Forms;
namespace AirComixPCL
{
	/// <summary>
	/// 책 파일을 잘 관리하기 위해 추가된 파일
	/// </summary>
	public static class AirComixPath
	{
		/// <summary>
		/// Only FirstPathComponent accepts both separators; the other helpers split on '/' alone.
		/// </summary>
		static char[] PathSeparatorArray = new char[]
		{
			'/',
			'\\',
		};

		/// <summary>
		/// These are compared with lowercased Path.GetExtension results, so entries must stay
		/// lowercase and keep the leading dot.
		/// </summary>
		static string[] supportedImageFiles = new string[]
		{
			".jpg", ".bmp", ".gif", ".png", ".jpeg", ".tiff", ".tif",
		};
		static string[] supprotedZipFiles = new string[]
		{
			".zip", ".rar", ".cbz", ".cbr", ".tar",
			".7z", ".gzip", ".bzip2"
		};

		/// <summary>
		/// A path with fewer than three '/'-separated parts is returned unchanged; "a/b/c.jpg"
		/// gives "b/c.jpg".
		/// </summary>
		public static string LastTwoPathComponents(this string thisString)
		{
			var sep = thisString.Split('/');
			if(sep.Length < 3)
				return thisString;

			return String.Format("{0}/{1}", sep[sep.Length - 2], sep[sep.Length - 1]);
		}

		// a/c/b.zip/a.jpg를 인자로 주면 a/c/b.zip 까지만 반환
		// zip은 폴더에 들어 있는게 아니므로 알려줘야함.
		public static string GetZipFileName(this string thisString)
		{
			// A path ending in an archive extension is the archive itself. This check is
			// case-sensitive, while the search below ignores case.
			foreach (string zip in supprotedZipFiles)
			{
				if (thisString.EndsWith(zip))
				{
					return thisString;
				}
			}

			int last = -1;
			int length = 0;
			// The loop takes the first extension in array order that is followed by '/', at its
			// last occurrence. For "a/c/b.zip/a.jpg" it finds ".zip/" at index 5 with length 4,
			// and Remove(9) keeps "a/c/b.zip".
			foreach(string zip in supprotedZipFiles)
			{
				string target = String.Format("{0}/", zip);
				last = thisString.LastIndexOf(target, StringComparison.CurrentCultureIgnoreCase);
				if (last != -1)
				{
					length = zip.Length;
					break;
				}
			}
			if(last == -1)
				return thisString;
			return thisString.Remove(last + length);
		}

		/// <summary>
		/// Complement of GetZipFileName: returns the entry path inside the archive, or "" when the
		/// path is the archive itself or has no archive part.
		/// </summary>
		public static string GetZippedFileName(this string thisString)
		{
			foreach (string zip in supprotedZipFiles)
			{
				if (thisString.EndsWith(zip))
				{
					return "";
				}
			}

			int last = -1;
			int length = 0;
			foreach (string zip in supprotedZipFiles)
			{
				string target = String.Format("{0}/", zip);
				last = thisString.LastIndexOf(target, StringComparison.CurrentCultureIgnoreCase);
				if (last != -1)
				{
					// This uses the target's length, which includes the slash, so
					// "a/c/b.zip/a.jpg" gives Substring(10), which is "a.jpg".
					length = target.Length;
					break;
				}
			}
			if (last == -1)
				return "";
			return thisString.Substring(last + length);
		}

		/// <summary>
		/// Returns true when any supported archive extension is followed by '/', ignoring case,
		/// meaning the path points inside an archive.
		/// </summary>
		public static bool IsZippedFile(this string thisString)
		{
			foreach(string zip in supprotedZipFiles)
			{
				string extension = String.Format("{0}/", zip);
				if (thisString.LastIndexOf(extension, StringComparison.CurrentCultureIgnoreCase) != -1)
					return true;
			}
			return false;
		}

		public static bool IsZippedFolder(this string thisString)
		{
			// Returns true both for the archive file itself and for any path inside it.
			if (thisString.IsZipFile() || thisString.IsZippedFile())
				return true;
			return false;
		}

		// 뷰어 옵션 key에 *을 붙이는 식으로 하려 했으나 관리가 힘들어서 따로 뷰어옵션 값을 저장함.
		public static bool IsZipDir(this string thisString)
		{
			return thisString.EndsWith("*");
		}

		/// <summary>
		/// path를 /로 나눈 마지막
		/// </summary>
		/// <param name="thisString">This string.</param>
		public static string LastPathComponent(this string thisString)
		{
			var a = thisString.Split('/');
			if (a.Length > 1)
				return a[a.Length - 1];
			return thisString;
		}

		/// <summary>
		/// path를 /로 나눈 마지막의 바로 전(부모 폴더)
		/// </summary>
		/// <param name="thisString">This string.</param>
		public static string ParentFolder(this String thisString)
		{
			var a = thisString.Split('/');
			if (a.Length > 1)
				return a[a.Length - 2];

			return "";
		}

		/// <summary>
		/// Only the length of src is used: the first src.Length characters are dropped and to is
		/// prepended. "x/y/z" with src "x" and to "w" gives "w/y/z".
		/// </summary>
		public static string ChangeParentFolder(this String thisString, string src, string to)
		{
			return to + thisString.Remove(0, src.Length);
		}

		/// <summary>
		/// path를 /로 나눈 첫번째
		/// </summary>
		/// <param name="thisString">This string.</param>
		public static string FirstPathComponent(this string thisString)
		{
			// Splits on either separator into at most two parts with empty entries removed, so
			// leading separators are skipped: "/a/b" gives "a", and "" gives "".
			var a = thisString.Split(PathSeparatorArray, 2, StringSplitOptions.RemoveEmptyEntries);
			if (a.Length > 0)
				return a[0];
			return "";
		}

		/// <summary>
		/// path에서 component가 start면 그걸 제거..
		/// </summary>
		/// <param name="thisString">This string.</param>
		/// <param name="component">Component.</param>
		public static string RemoveFirstPathComponent(this string thisString, string component)
		{
			// The prefix match is a plain, case-sensitive string match. One '/' right after the
			// prefix is also dropped, so "a/b/c" with "a" gives "b/c".
			if (!thisString.StartsWith(component))
				return thisString;
			var str = thisString.Remove(0, component.Length);
			if (str.StartsWith("/"))
				str = str.Remove(0, 1);

			return str;
		}

		/// <summary>
		/// path에서 마지막 / 부터 끝까지 삭제
		/// </summary>
		/// <returns>The last path component.</returns>
		/// <param name="thisString">This string.</param>
		public static string RemoveLastPathComponent(this string thisString)
		{
			// A path with no '/' gives an empty string rather than the input; "a/b/c" gives "a/b".
			var index = thisString.LastIndexOf("/");
			if (index < 0)
				return string.Empty;

			return thisString.Substring(0, index);
		}

		public static string RemoveLastCharacter(this string thisString)
		{
			// Null and empty strings are returned unchanged.
			if (String.IsNullOrEmpty(thisString))
				return thisString;

			return thisString.Remove(thisString.Length - 1);;
		}

		public static bool IsZipFile(this string thisString)
		{
			// The extension is lowercased first, so "book.CBZ" matches, and a name without an
			// extension is never counted as an archive.
			if (Path.HasExtension(thisString))
			{
				var extension = Path.GetExtension(thisString).ToLower();
				return supprotedZipFiles.Contains(extension);
			}
			return false;
		}

		public static bool IsSupportedImageFile(this string thisString)
		{
			if (Path.HasExtension(thisString))
			{
				var extension = Path.GetExtension(thisString).ToLower();
				return supportedImageFiles.Contains(extension);
			}
			return false;
		}

		static string externalRootFolder;
		public static string ExternalRootFolder
		{
			get
			{
				// Resolved on first access and then reused for the rest of the process, like the
				// other folder properties below.
				if(externalRootFolder == null)
				{
					externalRootFolder = PCLFile.GetExternalFolder(false);
				}
				return externalRootFolder;
			}
		}
			
		static string localRootFolder;
		public static string LocalRootFolder
		{
			get
			{
				if(localRootFolder == null)
				{
					localRootFolder = PCLFile.GetDocumentFolder();
				}
				return localRootFolder;
			}
		}

		static string legacyFromFolder;
		public static string LegacyFromFolder
		{
			get
			{
				if(legacyFromFolder == null)
				{
					// Asks the platform's IRealDevice implementation through DependencyService.
					legacyFromFolder = DependencyService.Get<IRealDevice>().GetLegacyDownloadFolder();
				}
				return legacyFromFolder;
			}
		}

		static string legacyToFolder;
		public static string LegacyToFolder
		{
			get
			{
				if(legacyToFolder == null)
				{
					// Built on LocalRootFolder, so reading it resolves that root first.
					legacyToFolder = Path.Combine(LocalRootFolder, "AirComix");
				}
				return legacyToFolder;
			}
		}

		static string downloadFolder;
		public static string DownloadFolder
		{
			get
			{
				if(downloadFolder == null)
				{
					downloadFolder = PCLFile.GetDownloadFolder();
				}
				return downloadFolder;
			}
		}

		static string bookmarkFolder;
		public static string BookmarkFolder
		{
			get
			{
				if(bookmarkFolder == null)
				{
					bookmarkFolder = Path.Combine(PCLFile.GetLibraryFolder(), "Bookmark");
				}
				return bookmarkFolder;
			}
		}

		static string thumbnailFolder;
		public static string ThumbnailFolder
		{
			get
			{
				if(thumbnailFolder == null)
				{
					thumbnailFolder = Path.Combine(PCLFile.GetLibraryFolder(), "Caches", "Thumbnail");
				}
				return thumbnailFolder;
			}
		}

		static string imageFolder;
		public static string ImageFolder
		{
			get
			{
				if(imageFolder == null)
				{
					imageFolder = Path.Combine(PCLFile.GetLibraryFolder(), "Caches", "Image");
				}
				return imageFolder;
			}
		}
			
		public static string CapturePath
		{
			get
			{
				// Each call builds a new name in the cache folder from the current tick count, so
				// two calls give different paths unless they fall on the same tick.
				var date = DateTime.Now;
				var fileName = "aircomix" + date.Ticks.ToString() + ".jpg";
				return Path.Combine(PCLFile.GetCacheFolder(), fileName);
			}
		}

		public static string ThumbnailPath(string key)
		{
			return Path.Combine(ThumbnailFolder, key);
		}

		public static string BookmarkPath(string key)
		{
			return Path.Combine(BookmarkFolder, key);
		}

		public static string LocalPath(string path)
		{
			return Path.Combine(LocalRootFolder, path);
		}

		public static string ExternalPath(string path)
		{
			return Path.Combine(ExternalRootFolder, path);
		}

		/// <summary>
		/// Returns LocalPath(input) if no file exists there. Otherwise it tries "name(1).ext",
		/// "name(2).ext" and so on until PCLFile.FileExists is false, so "dir/b.zip", when already
		/// taken, gives "dir/b(1).zip".
		/// </summary>
		public static string UniqueLocalPath(string input)
		{
			var file = Path.GetFileNameWithoutExtension(input);
			var extension = Path.GetExtension(input);

			string newInput = LocalPath(input);
			int next = 0;
			while(true)
			{
				// The numbered names keep any folder part of the input.
				if(next > 0)
					newInput = LocalPath(Path.Combine(Path.GetDirectoryName(input) ?? "", String.Format("{0}({1}){2}", file, next, extension)));

				if(!PCLFile.FileExists(newInput))
					break;
				++next;
			}

			return newInput;
		}
	}
}
