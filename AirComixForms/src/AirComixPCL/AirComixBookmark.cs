/*
 * Describes one browsing location on a data source: the connection fields, a "/"-separated path in
 * Current, and reading state (Position, IsLastHalf, ReadingDirection). Navigation methods (Parent,
 * Child, ChangeCurrent) return new instances rather than editing Current, so the lazily cached
 * key, hash, thumbnail, image-folder and title values of each instance stay tied to one path. Key
 * text is hashed by StableHash into KeyPath, from which thumbnail, bookmark and image paths are
 * derived. Folder listings come lazily from AirComixFolderCache and drive file counts, page checks
 * and remote path lookups, while ToServerNote/ToServerNote2 and Validate serve the server edit
 * form.
 */
using System;
using System.Text;
using Melvibex.PCLController;
using System.IO;

namespace AirComixPCL {
	public class AirComixBookmark {

		/// <summary>
		/// Assembly-qualified type name as produced by GetTypeName; IsOffline, IsExternal and
		/// IsCloud test substrings of it, and DataSource resolves it through TypeFromName, so a
		/// null value throws in those calls.
		/// </summary>
		public string TypeName;
		public string ServerName;
		public string Address;
		public string PortNumber;
		public string PinNumber;
		public string UserName;
		public string Password;
		public string Encoding;
		public string Option;
		/// <summary>
		/// Zero-based page index within the folder; Continue only accepts a saved value in the
		/// range 0 to FileCount()-1.
		/// </summary>
		public int Position;
		public bool IsLastHalf;
		/// <summary>
		/// 0 follows the global AirComixOption.LeftToRight, 1 forces left-to-right, and any other
		/// value (ToggleReadingDirection writes 2) reads right-to-left.
		/// </summary>
		public int ReadingDirection;

		/// <summary>
		/// Path below the server root with "/" separators; empty means the root, which IsRoot,
		/// Child, KeyAtDir and the RemoteXxx helpers all treat specially.
		/// </summary>
		public string Current = "";

		private string key;
		private string keyPath;
		private string thumbnailPath;
		private string title;
		private string folderName;
		private AirComixDataSource ds;


		public void Log() {
			PCLLogger.WriteLog("TypeName: " + this.TypeName);
			PCLLogger.WriteLog("ServerName: " + this.ServerName);
			PCLLogger.WriteLog("Address: " + this.Address);
			PCLLogger.WriteLog("PortNumber: " + this.PortNumber);
			PCLLogger.WriteLog("PinNumber: " + this.PinNumber);
			PCLLogger.WriteLog("UserName: " + this.UserName);
			// The password value itself is not written; the log shows "****" when one is set and
			// an empty string otherwise.
			PCLLogger.WriteLog("Password: " + (string.IsNullOrEmpty(this.Password) ? "" : "****"));
			PCLLogger.WriteLog("Encoding: " + this.Encoding);
			PCLLogger.WriteLog("Option: " + this.Option);
			PCLLogger.WriteLog("Current: " + this.Current);
			PCLLogger.WriteLog("Position: " + this.Position);
			PCLLogger.WriteLog("IsLastHalf: " + this.IsLastHalf);
			PCLLogger.WriteLog("ReadingDirection: " + this.ReadingDirection);
		}

		public AirComixBookmark() {
		}

		/// <summary>
		/// Copies connection fields and Current only; Position, IsLastHalf, ReadingDirection and
		/// every cached value start fresh, which is why navigation copies open at page 0 and Copy
		/// sets the reading fields itself.
		/// </summary>
		public AirComixBookmark(AirComixBookmark copy) {
			this.TypeName = copy.TypeName;
			this.ServerName = copy.ServerName;
			this.Address = copy.Address;
			this.PortNumber = copy.PortNumber;
			this.PinNumber = copy.PinNumber;
			this.UserName = copy.UserName;
			this.Password = copy.Password;
			this.Encoding = copy.Encoding;
			this.Option = copy.Option;
			this.Current = copy.Current;
		}

		public AirComixBookmark Copy() {
			return new AirComixBookmark(this) {
				Position = this.Position,
				IsLastHalf = this.IsLastHalf,
				ReadingDirection = this.ReadingDirection,
			};
		}

		/// <summary>
		/// Copies any differing Address, PortNumber, PinNumber, UserName, Password or Encoding from
		/// target and returns whether one changed; TypeName, ServerName, Option and Current are
		/// left as they are.
		/// </summary>
		public bool CombineBigChange(AirComixBookmark target) {
			bool hadChange = false;
			if (this.Address != target.Address) {
				this.Address = target.Address;
				hadChange = true;
			}
			if (this.PortNumber != target.PortNumber) {
				this.PortNumber = target.PortNumber;
				hadChange = true;
			}
			if (this.PinNumber != target.PinNumber) {
				this.PinNumber = target.PinNumber;
				hadChange = true;
			}
			if (this.UserName != target.UserName) {
				this.UserName = target.UserName;
				hadChange = true;
			}
			if (this.Password != target.Password) {
				this.Password = target.Password;
				hadChange = true;
			}
			if (this.Encoding != target.Encoding) {
				this.Encoding = target.Encoding;
				hadChange = true;
			}
			if (hadChange) {
				// The key includes these fields, so the derived caches must be dropped or Key,
				// KeyPath, ThumbnailPath and ImageFolder would keep pointing at the old
				// connection.
				this.Reset();
			}
			return hadChange;
		}

		/// <summary>
		/// Title and folderName are not cleared here; they depend on Current and ServerName rather
		/// than the connection fields.
		/// </summary>
		public void Reset() {
			this.key = null;
			this.keyPath = null;
			this.thumbnailPath = null;
			this.imageFolder = null;
		}

		public AirComixBookmark Parent() {
			return new AirComixBookmark(this) {
				Current = AirComixPath.RemoveLastPathComponent(this.Current),
			};
		}

		public AirComixBookmark Child(string nextDir) {
			AirComixBookmark ret = new AirComixBookmark(this);
			if (string.IsNullOrEmpty(ret.Current)) {
				ret.Current = nextDir;
			} else {
				ret.Current = ret.Current + "/" + nextDir;
			}
			return ret;
		}

		public AirComixBookmark ChangeCurrent(string folder) {
			return new AirComixBookmark(this) {
				Current = folder,
			};
		}

		/// <summary>
		/// Password and Encoding are not compared, so the same account with a changed password
		/// still counts as the same server.
		/// </summary>
		public bool SameServer(AirComixBookmark copy) {
			if (this.TypeName != copy.TypeName) {
				return false;
			}
			if (this.PinNumber != copy.PinNumber) {
				return false;
			}
			if (this.Address != copy.Address) {
				return false;
			}
			if (this.PortNumber != copy.PortNumber) {
				return false;
			}
			if (this.UserName != copy.UserName) {
				return false;
			}
			return true;
		}

		public bool SameFolder(AirComixBookmark copy) {
			return this.SameServer(copy) && this.Current == copy.Current;
		}

		/// <summary>
		/// Adds Password, Current and reading state to the SameServer fields; Encoding, Option and
		/// ServerName are not compared.
		/// </summary>
		public bool CheckEqual(AirComixBookmark copy) {
			if (this.TypeName != copy.TypeName) {
				return false;
			}
			if (this.PinNumber != copy.PinNumber) {
				return false;
			}
			if (this.Address != copy.Address) {
				return false;
			}
			if (this.PortNumber != copy.PortNumber) {
				return false;
			}
			if (this.UserName != copy.UserName) {
				return false;
			}
			if (this.Password != copy.Password) {
				return false;
			}
			if (this.Current != copy.Current) {
				return false;
			}
			if (this.Position != copy.Position) {
				return false;
			}
			if (this.IsLastHalf != copy.IsLastHalf) {
				return false;
			}
			if (this.ReadingDirection != copy.ReadingDirection) {
				return false;
			}
			return true;
		}

		public static string GetTypeName(Type type) {
			// An assembly-qualified name like "Ns.Type, Asm, Version=..., Culture=...,
			// PublicKeyToken=..." becomes "Ns.Type, Asm", dropping version details so stored names
			// survive assembly updates.
			string[] list = type.AssemblyQualifiedName.Split(',');
			return list[0] + "," + list[1];
		}

		/// <summary>
		/// Names stored with the PCL assembly are redirected to the Forms assembly:
		/// "Ns.FooDataSource, AirComixPCL" becomes "Ns.FooDataSource,AirComixForms". Any other
		/// suffix throws, and a null name throws on EndsWith.
		/// </summary>
		public static Type TypeFromName(string typeName) {
			if (typeName.EndsWith("AirComixForms")) {
				return Type.GetType(typeName);
			} else if (typeName.EndsWith("AirComixPCL")) {
				int index = typeName.IndexOf(',');
				if (index == -1) {
					throw new Exception("Unknown Format");
				}
				return Type.GetType(typeName.Substring(0, index) + ",AirComixForms");
			}
			throw new Exception("Unknown Assembly");
		}

		public string Key() {
			if (this.key == null) {
				// Fields are concatenated without separators (null formats as empty), and "/"
				// becomes "-" so the key can serve in file names; e.g. Address "host", PortNumber
				// "80", Current "a/b" with the rest empty gives "host80a-b".
				this.key = string.Format("{0}{1}{2}{3}{4}{5}", this.Address, this.PortNumber, this.PinNumber, this.UserName, this.Password, this.Current).Replace('/', '-');
			}
			return this.key;
		}

		public string KeyPath() {
			if (this.keyPath == null) {
				this.keyPath = StableHash(this.Key());
			}
			return this.keyPath;
		}

		private static string StableHash(string text) {
			// 64-bit FNV-1a: each character is XORed in and then multiplied by the FNV prime,
			// wrapping in unchecked arithmetic, so the result is the same on every run and
			// platform, unlike string.GetHashCode.
			ulong hash = 14695981039346656037UL;
			foreach (char c in text) {
				unchecked {
					hash ^= c;
					hash *= 1099511628211UL;
				}
			}
			return hash.ToString();
		}

		/// <summary>
		/// Yields the same text as Child(dir).Key(): with Current "a" and dir "b" the child path
		/// "a/b" maps to "...a-b", and here Key() + "-b" gives "...a-b" as well; at the root no
		/// dash is added, matching Child's plain dir.
		/// </summary>
		public string KeyAtDir(string dir) {
			if (string.IsNullOrEmpty(this.Current)) {
				return this.Key() + dir;
			} else {
				return this.Key() + "-" + dir;
			}
		}

		public string ThumbnailPath() {
			if (this.thumbnailPath == null) {
				this.thumbnailPath = AirComixPath.ThumbnailPath(this.KeyPath());
			}
			return this.thumbnailPath;
		}

		public string ThumbnailPathAtDir(string dir) {
			// Hashes the same text Child(dir).KeyPath() would, so a thumbnail for a subfolder can
			// be located without building the child bookmark.
			return AirComixPath.ThumbnailPath(StableHash(this.KeyAtDir(dir)));
		}

		public string BookmarkPath() {
			// The name appends page and half to the hash, e.g. KeyPath "123", Position 7,
			// IsLastHalf true gives "1237True", so each reading spot gets its own bookmark path.
			return AirComixPath.BookmarkPath(this.KeyPath() + this.Position.ToString() + this.IsLastHalf.ToString());
		}

		public string Title() {
			if (this.title == null) {
				// Root titles depend on the data source: local storage gets a localized internal
				// or external label, remote servers show ServerName; deeper levels show the last
				// path component.
				if (this.IsRoot()) {
					if (this.IsOffline()) {
						if (this.IsExternal()) {
							this.title = PCLLocal.GetString("external_storage");
						} else {
							this.title = PCLLocal.GetString("internal_storage");
						}
					} else {
						this.title = this.ServerName;
					}
				} else {
					this.title = AirComixPath.LastPathComponent(this.Current);
				}
			}
			return this.title;
		}

		public string FolderName() {
			if (this.folderName == null) {
				// Name of the folder containing Current; when that is empty (Current at the root
				// or one level below) it falls back to a localized local label or the server name.
				this.folderName = AirComixPath.LastPathComponent(AirComixPath.ParentFolder(this.Current));
				if (string.IsNullOrEmpty(this.folderName)) {
					if (this.IsOffline()) {
						this.folderName = PCLLocal.GetString("tab_local");
					} else {
						this.folderName = this.ServerName;
					}
				}
			}
			return this.folderName;
		}

		public bool IsRoot() {
			return string.IsNullOrEmpty(this.Current);
		}

		public bool IsOffline() {
			return this.TypeName.Contains("LocalDataSource") || this.TypeName.Contains("ExternalDataSource");
		}

		public bool IsExternal() {
			return this.TypeName.Contains("ExternalDataSource");
		}

		public bool IsCloud() {
			return this.TypeName.Contains("DropboxDataSource") || this.TypeName.Contains("GoogleDriveDataSource") || this.TypeName.Contains("OneDriveDataSource") || this.TypeName.Contains("BoxDataSource2");
		}

		public AirComixDataSource DataSource() {
			if (this.ds == null) {
				// Type.GetType yields null for an unresolved name, making CreateInstance throw; a
				// type that is not an AirComixDataSource leaves ds null, so creation is retried on
				// every call.
				this.ds = Activator.CreateInstance(TypeFromName(TypeName)) as AirComixDataSource;
			}
			return this.ds;
		}

		public bool LeftToRight() {
			switch (this.ReadingDirection) {
				case 0:
					return AirComixOption.LeftToRight;
				case 1:
					return true;
			}
			return false;
		}

		public void ToggleReadingDirection() {
			// Always stores an explicit direction opposite to the current effective one, so after
			// a toggle the global default no longer applies.
			this.ReadingDirection = (this.LeftToRight() ? 2 : 1);
		}

		private AirComixFolder folder {
			get {
				if (this._folder == null) {
					// A null from the cache is not remembered, so each access retries the lookup
					// until a listing exists or RefreshFolder supplies one.
					this._folder = AirComixFolderCache.TryGet(this);
				}
				return this._folder;
			}
		}

		private AirComixFolder _folder;

		public void RefreshFolder(AirComixFolder reloaded) {
			this._folder = reloaded;
		}

		public void SetLazyFileCount(int count) {
			this.lazyFileCount = count;
		}

		/// <summary>
		/// -1 means no count has been set; FileCount only uses values of zero or more.
		/// </summary>
		private int lazyFileCount = -1;

		public int GetLazyFileCount() {
			return this.lazyFileCount;
		}

		/// <summary>
		/// Prefers the loaded listing; an archive path without one reports the lazy count if set,
		/// else 10000; any other unlisted path reports 0.
		/// </summary>
		public int FileCount() {
			if (this.folder != null) {
				return this.folder.FileCount();
			} else if (AirComixPath.IsZipDir(this.Current)) {
				if (this.lazyFileCount >= 0) {
					return this.lazyFileCount;
				}
				return 10000;
			} else {
				return 0;
			}
		}

		public int DirectoryCount() {
			if (this.folder != null) {
				return this.folder.DirectoryCount();
			} else {
				return 0;
			}
		}

		public string RemoteFileAtIndex(int index) {
			// Needs a loaded folder listing; with none, the folder property returns null and this
			// throws, and index must lie inside Files.
			return this.RemoteFileAtFile(this.folder.Files[index]);
		}

		public string RemoteFileAtFile(string file) {
			if (string.IsNullOrEmpty(this.Current)) {
				return file;
			}
			return String.Format("{0}/{1}", this.Current, file);
		}

		public string RemoteDirAtDir(string dir) {
			if (string.IsNullOrEmpty(this.Current)) {
				return dir;
			}
			return this.Current + "/" + dir;
		}

		public string RemoteDirAtIndex(int index) {
			if (string.IsNullOrEmpty(this.Current)) {
				return this.folder.Directories[index];
			}
			return String.Format("{0}/{1}", this.Current, this.folder.Directories[index]);
		}

		public string ImageFolder() {
			if (this.imageFolder == null) {
				// One image directory per key hash, with pages stored by index as file names (see
				// ImagePathAtIndex).
				this.imageFolder = Path.Combine(AirComixPath.ImageFolder, this.KeyPath());
			}
			return this.imageFolder;
		}

		private string imageFolder;

		public string ImagePathAtIndex(int index) {
			return Path.Combine(this.ImageFolder(), index.ToString());
		}

		public bool IsBook() {
			if (this.folder != null) return this.folder.IsBook();
			return AirComixPath.IsZipDir(this.Current);
		}

		public bool IsFirstOrAlmostLastPage() {
			if (this.Position == 0) {
				return true;
			}
			// True on the first page or within the last four positions; with 20 files that is
			// positions 16 to 19 (and beyond).
			return this.Position >= FileCount() - 4;
		}

		public bool IsLastPage(int index) {
			// With 20 files, index 19 or higher counts as the last page.
			return index >= FileCount() - 1;
		}

		public bool IsAlmostLastPage() {
			return this.Position >= FileCount() - 2;
		}

		public void Continue(AirComixBookmark saved) {
			// A saved page outside the current file count (e.g. after the folder shrank) is
			// ignored, keeping Position and IsLastHalf unchanged.
			if (saved.Position >= 0 && saved.Position < this.FileCount()) {
				this.Position = saved.Position;
				this.IsLastHalf = saved.IsLastHalf;
			}
			// A direction already chosen for this bookmark wins over the saved one; only the
			// default takes the saved value.
			if (this.ReadingDirection == ReadingDirectionMode.Default) {
				this.ReadingDirection = saved.ReadingDirection;
			}
		}

		/// <summary>
		/// Builds the server form as a flat list of header and value rows: a PIN replaces the
		/// address and port rows, the encoding switch appears only if Encoding is set, and a
		/// user-name row is added only when UserName is set.
		/// </summary>
		public ServerNote2 ToServerNote2() {
			ServerNote2 note = new ServerNote2();
			note.AddData("TypeName", this.TypeName);
			ServerNoteRow header1 = new ServerNoteRow("section_server_name", PCLLocal.GetString("section_server_name"), ServerNoteKeyboardType.Header, false, 0);
			ServerNoteRow row1 = new ServerNoteRow("ServerName", PCLLocal.GetString("cell_server_name"), ServerNoteKeyboardType.Default, true, 0, this.ServerName);
			note.AddRows(header1, row1);
			if (string.IsNullOrWhiteSpace(this.PinNumber)) {
				ServerNoteRow header2 = new ServerNoteRow("section_server_address", PCLLocal.GetString("section_server_address"), ServerNoteKeyboardType.Header, false, 0);
				ServerNoteRow row2 = new ServerNoteRow("Address", PCLLocal.GetString("cell_server_address"), ServerNoteKeyboardType.URL, false, 0, this.Address);
				ServerNoteRow row3 = new ServerNoteRow("PortNumber", PCLLocal.GetString("cell_server_port"), ServerNoteKeyboardType.Number, false, 5, this.PortNumber);
				if (!string.IsNullOrWhiteSpace(this.Encoding)) {
					// The switch row shows on when Encoding is exactly "utf8"; any other non-blank
					// value shows off.
					string strUTF8 = this.Encoding == "utf8" ? "true" : "false";
					ServerNoteRow row4 = new ServerNoteRow("Encoding", PCLLocal.GetString("cell_server_utf"), ServerNoteKeyboardType.Boolean, false, 0, strUTF8, "utf8", "auto");
					note.AddRows(header2, row2, row3, row4);
				} else {
					note.AddRows(header2, row2, row3);
				}
			} else {
				ServerNoteRow header2 = new ServerNoteRow("section_server_pin", PCLLocal.GetString("section_server_pin"), ServerNoteKeyboardType.Header, false, 0);
				ServerNoteRow row2 = new ServerNoteRow("PinNumber", PCLLocal.GetString("cell_server_pin"), ServerNoteKeyboardType.Number, false, 10, this.PinNumber);
				note.AddRows(header2, row2);
			}
			if (string.IsNullOrWhiteSpace(this.UserName)) {
				ServerNoteRow header3 = new ServerNoteRow("section_server_login", PCLLocal.GetString("section_server_login"), ServerNoteKeyboardType.Header, false, 0);
				ServerNoteRow row3 = new ServerNoteRow("Password", PCLLocal.GetString("cell_server_password"), ServerNoteKeyboardType.Password, true, 0, this.Password);
				note.AddRows(header3, row3);
			} else {
				ServerNoteRow header3 = new ServerNoteRow("section_server_login", PCLLocal.GetString("section_server_login"), ServerNoteKeyboardType.Header, false, 0);
				ServerNoteRow row3 = new ServerNoteRow("UserName", PCLLocal.GetString("cell_server_user"), ServerNoteKeyboardType.Default, false, 0, this.UserName);
				ServerNoteRow row4 = new ServerNoteRow("Password", PCLLocal.GetString("cell_server_password"), ServerNoteKeyboardType.Password, true, 0, this.Password);
				note.AddRows(header3, row3, row4);
			}
			return note;

		}

		/// <summary>
		/// Same form as ToServerNote2 but grouped into titled sections, and when Encoding is set it
		/// also adds a TLS/SSL switch that is on only when Option is "ssl".
		/// </summary>
		public ServerNote ToServerNote() {
			ServerNote ret = new ServerNote();
			ret.TypeName = this.TypeName;
			ServerNoteRow node = new ServerNoteRow("ServerName", PCLLocal.GetString("cell_server_name"), ServerNoteKeyboardType.Default, true, 0, this.ServerName);
			ret.AddSection(PCLLocal.GetString("section_server_name"), new ServerNoteRow[] { node });
			if (string.IsNullOrWhiteSpace(this.PinNumber)) {
				ServerNoteRow node1 = new ServerNoteRow("Address", PCLLocal.GetString("cell_server_address"), ServerNoteKeyboardType.URL, false, 0, this.Address);
				ServerNoteRow node2 = new ServerNoteRow("PortNumber", PCLLocal.GetString("cell_server_port"), ServerNoteKeyboardType.Number, false, 5, this.PortNumber);
				if (!string.IsNullOrWhiteSpace(this.Encoding)) {
					string str = this.Encoding == "utf8" ? "true" : "false";
					ServerNoteRow node5 = new ServerNoteRow("Encoding", PCLLocal.GetString("cell_server_utf"), ServerNoteKeyboardType.Boolean, false, 0, str, "utf8", "auto");
					str = this.Option == "ssl" ? "true" : "false";
					ServerNoteRow node6 = new ServerNoteRow("Option", "TLS/SSL", ServerNoteKeyboardType.Boolean, false, 0, str, "ssl", "");
					ret.AddSection(PCLLocal.GetString("section_server_address"), new ServerNoteRow[] { node1, node2, node5, node6 });
				} else {
					ret.AddSection(PCLLocal.GetString("section_server_address"), new ServerNoteRow[] { node1, node2 });
				}
			} else {
				ServerNoteRow node7 = new ServerNoteRow("PinNumber", PCLLocal.GetString("cell_server_pin"), ServerNoteKeyboardType.Number, false, 10, this.PinNumber);
				ret.AddSection(PCLLocal.GetString("section_server_pin"), new ServerNoteRow[] { node7 });
			}
			if (string.IsNullOrWhiteSpace(this.UserName)) {
				ServerNoteRow node8 = new ServerNoteRow("Password", PCLLocal.GetString("cell_server_password"), ServerNoteKeyboardType.Password, true, 0, this.Password);
				ret.AddSection(PCLLocal.GetString("section_server_login"), new ServerNoteRow[] { node8 });
			} else {
				ServerNoteRow node9 = new ServerNoteRow("UserName", PCLLocal.GetString("cell_server_user"), ServerNoteKeyboardType.Default, false, 0, this.UserName);
				ServerNoteRow node10 = new ServerNoteRow("Password", PCLLocal.GetString("cell_server_password"), ServerNoteKeyboardType.Password, true, 0, this.Password);
				ret.AddSection(PCLLocal.GetString("section_server_login"), new ServerNoteRow[] { node9, node10 });
			}
			return ret;
		}

		/// <summary>
		/// Rejects a PIN that is not 10 characters, a missing address when there is no PIN, and a
		/// port that does not parse as 0 to 65535; on success it may rewrite ServerName, so it has
		/// a side effect even though it returns a bool.
		/// </summary>
		public bool Validate() {
			if (!string.IsNullOrWhiteSpace(this.PinNumber) && this.PinNumber.Length != 10) {
				return false;
			}
			if (string.IsNullOrWhiteSpace(this.PinNumber) && string.IsNullOrWhiteSpace(this.Address)) {
				return false;
			}
			if (!string.IsNullOrWhiteSpace(this.PortNumber) && !ushort.TryParse(this.PortNumber, out ushort port)) {
				return false;
			}
			if (string.IsNullOrWhiteSpace(this.ServerName)) {
				if (!string.IsNullOrWhiteSpace(this.PinNumber)) {
					this.ServerName = this.PinNumber;
				} else {
					this.ServerName = this.Address;  // Address must be filled this time
				}
			} else if (this.ServerName == "#UserName" && !string.IsNullOrEmpty(this.UserName)) {
				this.ServerName = this.UserName;
			}
			return true;
		}
	}
}
