/*
 * Holds one saved location on a comic data source: the connection fields for a server or local
 * storage, the folder path in Current, and the reading position within that folder. Navigation
 * methods return new instances built by the copy constructor, which carries over the connection
 * fields and Current but resets reading state and every cached value. Keys, hashed key paths, and
 * thumbnail, bookmark and image paths are built from the connection fields plus Current and cached
 * on first use; CombineBigChange calls Reset to drop most of them when connection details change.
 * File and directory counts come from a folder cache looked up lazily through AirComixFolderCache,
 * with fixed fallbacks when nothing is cached. ToServerNote and ToServerNote2 lay the same fields
 * out for an editor, and Validate checks edited values and fills in a missing ServerName.
 */
using System;
using System.Linq;
using System.Text;
using Melvibex;
using Melvibex.PCLController;

namespace AirComixPCL
{
    public class AirComixBookmark
    {
        /// <summary>
        /// Type name of the data source. DataSource() passes it to Type.GetType, so it must resolve
        /// there, and IsOffline, IsExternal and IsCloud match substrings in it.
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
        /// Folder path below the data source root, with '/' between components. Empty means the
        /// root (see IsRoot), and Child, RemoteFileAtFile and RemoteDirAtDir add no leading slash
        /// in that case.
        /// </summary>
        public string Current = "";
        /// <summary>
        /// Index of the current page among the folder's files; Continue only accepts a saved value
        /// from 0 to FileCount()-1.
        /// </summary>
        public int Position;
        public bool IsLastHalf;
        /// <summary>
        /// 0 follows the global AirComixOption.LeftToRight, 1 forces left to right, and any other
        /// value means right to left (see LeftToRight).
        /// </summary>
        public int ReadingDirection;

        /// <summary>
        /// These values are derived lazily on first use. Reset clears key, keyPath, thumbnailPath
        /// and imageFolder, while title, folderName, ds and _folder outlive it.
        /// </summary>
        private string key;
        private string keyPath;
        private string thumbnailPath;
        private string title;
        private string folderName;
        private AirComixDataSource ds;
        private AirComixFolder _folder;
        private string imageFolder;
        /// <summary>
        /// -1 means no count is known. FileCount reads this only for a ZIP folder that has no
        /// cached folder.
        /// </summary>
        private int lazyFileCount = -1;

        public void Log()
        {
            PCLController.PCLLogger.WriteLog("TypeName: " + this.TypeName);
            PCLController.PCLLogger.WriteLog("ServerName: " + this.ServerName);
            PCLController.PCLLogger.WriteLog("Address: " + this.Address);
            PCLController.PCLLogger.WriteLog("PortNumber: " + this.PortNumber);
            PCLController.PCLLogger.WriteLog("PinNumber: " + this.PinNumber);
            PCLController.PCLLogger.WriteLog("UserName: " + this.UserName);
            // The password is logged as asterisks when set and as an empty string when null or
            // empty, so the log shows only whether one exists.
            PCLController.PCLLogger.WriteLog("Password: " + (string.IsNullOrEmpty(this.Password) ? "" : "********"));
            PCLController.PCLLogger.WriteLog("Encoding: " + this.Encoding);
            PCLController.PCLLogger.WriteLog("Option: " + this.Option);
            PCLController.PCLLogger.WriteLog("Current: " + this.Current);
            PCLController.PCLLogger.WriteLog("Position: " + this.Position);
            PCLController.PCLLogger.WriteLog("IsLastHalf: " + this.IsLastHalf);
            PCLController.PCLLogger.WriteLog("ReadingDirection: " + this.ReadingDirection);
        }

        #region init

        public AirComixBookmark() { }

        /// <summary>
        /// Copies the connection fields and Current only. Position, IsLastHalf and ReadingDirection
        /// keep their defaults (0, false, 0) and every cache field starts unset, so navigation
        /// results open at the first page with the global reading direction.
        /// </summary>
        public AirComixBookmark (AirComixBookmark copy) : this()
        {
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

        public AirComixBookmark Copy()
        {
            // A full copy of the public fields: the copy constructor runs first, then the object
            // initializer adds the three reading-state fields it leaves out. Cached keys, paths,
            // the data source and the folder are not carried over.
            return new AirComixBookmark(this)
            {
                Position = this.Position,
                IsLastHalf = this.IsLastHalf,
                ReadingDirection = this.ReadingDirection
            };
        }

        /// <summary>
        /// 現在のサーバ情報を、別のインスタンスの情報で上書きし、変更があったかどうかを返す
        /// 変更があった場合は、キャッシュしたキーやパスを破棄する
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public bool CombineBigChange(AirComixBookmark target)
        {
            // Only connection-related fields are compared, and TypeName, ServerName and Option are
            // never taken from target. Example: a changed Password alone sets reset, so Key() and
            // every path hashed from it are rebuilt on their next call.
            var reset = false;
            if (this.Address != target.Address) { this.Address = target.Address; reset = true; }
            if (this.PortNumber != target.PortNumber) { this.PortNumber = target.PortNumber; reset = true; }
            if (this.PinNumber != target.PinNumber) { this.PinNumber = target.PinNumber; reset = true; }
            if (this.UserName != target.UserName) { this.UserName = target.UserName; reset = true; }
            if (this.Password != target.Password) { this.Password = target.Password; reset = true; }
            if (this.Encoding != target.Encoding) { this.Encoding = target.Encoding; reset = true; }
            if (reset) { this.Reset(); }
            return reset;
        }

        public void Reset()
        {
            // Clearing these makes Key, KeyPath, ThumbnailPath and ImageFolder rebuild from the
            // current field values on their next call; title, folderName and ds stay cached.
            key = null;
            keyPath = null;
            thumbnailPath = null;
            imageFolder = null;
            //ここでは _folder に触れない。キャッシュの存在と、リモート接続の可否は無関係なので
        }

        #endregion

        #region navigation

        /// <summary>
        /// 親フォルダへ移動できるブックマークを返す
        /// </summary>
        /// <returns></returns>
        public AirComixBookmark Parent()
        {
            // Current loses its last component through AirComixPath, and the copy constructor
            // resets Position and the reading state.
            return new AirComixBookmark(this) { Current = AirComixPath.RemoveLastPathComponent(this.Current) };
        }

        /// <summary>
        /// このフォルダの下位フォルダへ移動できるブックマークを返す
        /// </summary>
        /// <param name="nextDir"></param>
        /// <returns></returns>
        public AirComixBookmark Child(string nextDir)
        {
            var child = new AirComixBookmark(this);
            // At the root no separator is added: Current "" with nextDir "vol1" gives "vol1",
            // while Current "comics" gives "comics/vol1".
            if (string.IsNullOrEmpty(child.Current))
            {
                child.Current = nextDir;
            }
            else
            {
                child.Current = child.Current + "/" + nextDir;
            }
            return child;
        }

        /// <summary>
        /// 最終的にブックマークするフォルダはこれで指定する
        /// </summary>
        /// <param name="folder"></param>
        /// <returns></returns>
        public AirComixBookmark ChangeCurrent(string folder)
        {
            // Unlike Child, folder replaces Current whole, so it must already be the full path
            // from the root.
            return new AirComixBookmark(this) { Current = folder };
        }

        #endregion

        #region check

        /// <summary>
        /// サーバ情報が同一かどうか
        /// 後は、サーバ情報の場合はこれにCurrentの比較を加える
        /// </summary>
        /// <param name="copy"></param>
        /// <returns></returns>
        public bool SameServer(AirComixBookmark copy)
        {
            // Password, Encoding, ServerName and Option are left out, so two bookmarks that differ
            // only in these count as the same server.
            if (this.TypeName != copy.TypeName) { return false; }
            if (this.PinNumber != copy.PinNumber) { return false; }
            if (this.Address != copy.Address) { return false; }
            if (this.PortNumber != copy.PortNumber) { return false; }
            if (this.UserName != copy.UserName) { return false; }
            return true;
        }

        public bool SameFolder(AirComixBookmark copy)
        {
            var same = this.SameServer(copy);
            if (!same) { return false; }
            if (this.Current != copy.Current) { return false; }
            return true;
        }

        /// <summary>
        /// Covers server identity, Password, the folder and the reading state; Encoding, ServerName
        /// and Option are not compared.
        /// </summary>
        public bool CheckEqual(AirComixBookmark copy)
        {
            if (this.TypeName != copy.TypeName) { return false; }
            if (this.PinNumber != copy.PinNumber) { return false; }
            if (this.Address != copy.Address) { return false; }
            if (this.PortNumber != copy.PortNumber) { return false; }
            if (this.UserName != copy.UserName) { return false; }
            if (this.Password != copy.Password) { return false; }
            if (this.Current != copy.Current) { return false; }
            if (this.Position != copy.Position) { return false; }
            if (this.IsLastHalf != copy.IsLastHalf) { return false; }
            if (this.ReadingDirection != copy.ReadingDirection) { return false; }
            return true;
        }

        #endregion

        public static string GetTypeName(Type type)
        {
            // AssemblyQualifiedName has the form "FullName, Assembly, Version=..., Culture=...,
            // PublicKeyToken=...". Keeping the first two comma pieces drops the version details,
            // e.g. "Ns.MyType, MyAssembly". The second piece keeps its leading space.
            var sp = type.AssemblyQualifiedName.Split(',');
            var short_type = sp[0] + "," + sp[1];
            return short_type;
        }

        #region Key

        public string Key()
        {
            if (this.key == null)
            {
                this.key = string.Format("{0}{1}{2}{3}{4}{5}", this.Address, this.PortNumber, this.PinNumber, this.UserName, this.Password, this.Current).Replace('/', '-');
            }
            return this.key;
        }

        public string KeyPath()
        {
            if (this.keyPath == null)
            {
                // The folder-specific key is reduced to a hash that stays the same across processes
                // and runtimes, so that it can serve as a single file or folder name. Different keys
                // can still collide.
                this.keyPath = StableHash(this.Key());
            }
            return this.keyPath;
        }

        private static string StableHash(string text)
        {
            // For each UTF-16 char the hash XORs the char in and multiplies by a fixed multiplier,
            // starting from a fixed value. unchecked lets the 64-bit product wrap instead of
            // throwing. The unsigned result is returned in decimal, so it contains only digits.
            ulong hash = 14695981039346656037UL;
            foreach (char c in text)
            {
                unchecked
                {
                    hash ^= c;
                    hash *= 1099511628211UL;
                }
            }
            return hash.ToString();
        }

        public string KeyAtDir(string dir)
        {
            // Produces the same string Child(dir).Key() would give for a dir without '/': Child
            // joins with "/", which Key turns into "-", and at the root Child adds no separator.
            // Example: Address "host", UserName "u", Current "a" and dir "b" give "hostua-b" both
            // ways.
            if (string.IsNullOrEmpty(this.Current))
            {
                return this.Key() + dir;
            }
            else
            {
                return this.Key() + "-" + dir;
            }
        }

        #endregion

        #region Path operation

        public string ThumbnailPath()
        {
            if (this.thumbnailPath == null)
            {
                // Built from KeyPath, and Reset clears both caches together.
                this.thumbnailPath = AirComixPath.ThumbnailPath(this.KeyPath());
            }
            return this.thumbnailPath;
        }

        public string ThumbnailPathAtDir(string dir)
        {
            // Hashes KeyAtDir the same way KeyPath hashes Key, so for a subfolder dir this equals
            // Child(dir).ThumbnailPath() without building the child.
            return AirComixPath.ThumbnailPath(StableHash(KeyAtDir(dir)));
        }

        public string BookmarkPath()
        {
            // Position and IsLastHalf are appended to the hashed key as text: KeyPath "123",
            // Position 7 and IsLastHalf true give "1237True". This value is rebuilt on every call,
            // since both fields change while reading.
            return AirComixPath.BookmarkPath(this.KeyPath() + this.Position + this.IsLastHalf);
        }

        public string Title()
        {
            if (this.title == null)
            {
                // Only the root gets a label: the localized storage names for local or external
                // sources, otherwise ServerName. Below the root the title is the last component of
                // Current. The result is kept for the instance's life, because Reset leaves title
                // alone.
                if (this.IsRoot())
                {
                    if (this.IsOffline())
                    {
                        if (this.IsExternal())
                        {
                            this.title = PCLController.PCLLocal.GetString("external_storage");
                        }
                        else
                        {
                            this.title = PCLController.PCLLocal.GetString("internal_storage");
                        }
                    }
                    else
                    {
                        this.title = this.ServerName;
                    }
                }
                else
                {
                    this.title = AirComixPath.LastPathComponent(this.Current);
                }
            }
            return this.title;
        }

        public string FolderName()
        {
            if (this.folderName == null)
            {
                // Names the folder that contains Current. When that comes back empty, it falls
                // back to the localized local-tab label for offline sources or to ServerName, and
                // the result stays cached.
                this.folderName = AirComixPath.LastPathComponent(AirComixPath.ParentFolder(this.Current));
                if (string.IsNullOrEmpty(this.folderName))
                {
                    if (this.IsOffline())
                    {
                        this.folderName = PCLController.PCLLocal.GetString("tab_local");
                    }
                    else
                    {
                        this.folderName = this.ServerName;
                    }
                }
            }
            return this.folderName;
        }

        public bool IsRoot()
        {
            return string.IsNullOrEmpty(this.Current);
        }

        public bool IsOffline()
        {
            // These are substring tests on TypeName, which must be set. External storage counts as
            // offline, so IsExternal implies IsOffline.
            return this.TypeName.Contains("LocalDataSource") || this.TypeName.Contains("ExternalDataSource");
        }

        public bool IsExternal()
        {
            return this.TypeName.Contains("ExternalDataSource");
        }

        public bool IsCloud()
        {
            // True when TypeName contains one of three cloud source names; such sources are not
            // offline by IsOffline.
            return this.TypeName.Contains("DropboxDataSource")
                || this.TypeName.Contains("GoogleDriveDataSource")
                || this.TypeName.Contains("OneDriveDataSource")
                ;
        }

        public AirComixDataSource DataSource()
        {
            if (this.ds == null)
            {
                // The type must resolve from TypeName and have a public parameterless constructor.
                // A type that is not an AirComixDataSource yields null through 'as'; null is not
                // cached, so creation is tried again on the next call.
                var type = Type.GetType(this.TypeName);
                this.ds = Activator.CreateInstance(type) as AirComixDataSource;
            }
            return this.ds;
        }

        #endregion

        #region folder info

        public bool LeftToRight()
        {
            // Example: ReadingDirection 0 returns the global option, 1 returns true, and 2 or any
            // other value returns false.
            if (this.ReadingDirection == 0)
            {
                return AirComixOption.LeftToRight;
            }
            else
            {
                return ReadingDirection == 1;
            }
        }

        public void ToggleReadingDirection()
        {
            // Writes an explicit 1 or 2, so after the first toggle the bookmark no longer follows
            // the global option; from 0 with the option on, it becomes 2.
            this.ReadingDirection = this.LeftToRight() ? 2 : 1;
        }

        /// <summary>
        /// 各データソースの両対応のキャッシュを返す
        /// </summary>
        /// <returns></returns>
        private AirComixFolder folder
        {
            get
            {
                // A null result from TryGet is not remembered, so each access retries the lookup
                // until one succeeds or RefreshFolder sets a value.
                if (this._folder == null)
                {
                    this._folder = AirComixFolderCache.TryGet(this);
                }
                return this._folder;
            }
        }

        /// <summary>
        /// 更新データを整合させる
        /// </summary>
        /// <param name="reloaded"></param>
        public void RefreshFolder(AirComixFolder reloaded)
        {
            // Replaces the cached folder directly, so FileCount, DirectoryCount, IsBook and the
            // index lookups use reloaded from now on. Passing null makes the next access consult
            // AirComixFolderCache again.
            this._folder = reloaded;
        }

        public void SetLazyFileCount(int count)
        {
            // FileCount uses this count while a ZIP folder has no cached folder; any negative
            // value brings back the 10000 fallback.
            this.lazyFileCount = count;
        }

        public int GetLazyFileCount()
        {
            return this.lazyFileCount;
        }

        /// <summary>
        /// キャッシュがない場合でもファイル数が不明とは限らない
        /// みなしでカウントを強制的に考える
        /// </summary>
        /// <returns></returns>
        public int FileCount()
        {
            // Example: with no cached folder and a ZIP Current, a lazy count of 37 returns 37 and
            // -1 returns 10000; a non-ZIP folder without a cache returns 0.
            if (this.folder != null)
            {
                return this.folder.FileCount();
            }
            else
            {
                if (AirComixPath.IsZipDir(this.Current)) //これだけはキャッシュなしでも決まる
                {
                    //ZIP内部のファイル数は取得にコストがかかるので、キャッシュがない場合はlazy実行とみなして大き目の固定値を返す
                    if (this.lazyFileCount >= 0)
                    {
                        return this.lazyFileCount;
                    }
                    else
                    {
                        return 10000;
                    }
                }
                else
                {
                    return 0;
                }
            }
        }

        public int DirectoryCount()
        {
            // Without a cached folder the count is 0; unlike FileCount, there is no ZIP fallback.
            if (this.folder == null)
            {
                return 0;
            }
            else
            {
                return this.folder.DirectoryCount();
            }
        }

        /// <summary>
        /// データソースに格納されているファイル名を指定する。
        /// すでにパスが含まれている場合もある。
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string RemoteFileAtIndex(int index)
        {
            // Needs a cached folder and an index within Files.
            var file = this.folder.Files[index];
            return RemoteFileAtFile(file);
        }

        public string RemoteFileAtFile(string file)
        {
            // Example: Current "a/b" and file "c.jpg" give "a/b/c.jpg"; at the root the file name
            // is returned unchanged.
            if (string.IsNullOrEmpty(this.Current))
            {
                return file;
            }
            else
            {
                return string.Format("{0}/{1}", this.Current, file);
            }
        }

        public string RemoteDirAtDir(string dir)
        {
            // Uses the same joining rule as RemoteFileAtFile, applied to a directory name.
            if (string.IsNullOrEmpty(this.Current))
            {
                return dir;
            }
            else
            {
                return this.Current + "/" + dir;
            }
        }

        public string RemoteDirAtIndex(int index)
        {
            // Needs a cached folder and an index within Directories, and joins the name to Current
            // the way RemoteDirAtDir does.
            if (string.IsNullOrEmpty(this.Current))
            {
                return this.folder.Directories[index];
            }
            else
            {
                return string.Format("{0}/{1}", this.Current, this.folder.Directories[index]);
            }
        }

        public string ImageFolder()
        {
            if (imageFolder == null)
            {
                // The per-folder image directory is named by KeyPath, so after Reset it follows
                // any change to the connection fields or Current.
                imageFolder = System.IO.Path.Combine(AirComixPath.ImageFolder, this.KeyPath());
            }
            return imageFolder;
        }

        public string ImagePathAtIndex(int index)
        {
            // Page images are stored under the decimal index with no extension; index 5 gives
            // ImageFolder()/5.
            return System.IO.Path.Combine(this.ImageFolder(), index.ToString());
        }

        /// <summary>
        /// キャッシュ情報がない場合は、現在表示物がブックであるかどうかで判定する
        /// </summary>
        /// <returns></returns>
        public bool IsBook()
        {
            // Without a cached folder, only a ZIP path counts as a book.
            if (this.folder == null)
            {
                if (AirComixPath.IsZipDir(this.Current))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return folder.IsBook();
            }
        }

        public bool IsFirstOrAlmostLastPage()
        {
            // Position 0 counts on its own; otherwise the last four pages count. Example:
            // FileCount 20 gives true for positions 16 to 19. A plain folder with no cache has
            // FileCount 0, so any position passes.
            if (this.Position == 0)
            {
                return true;
            }
            return this.Position >= this.FileCount() - 4; //いきなり表示させると先頭が表示され、フリックで進む時にちょっと待つので、それを避ける
        }

        public bool IsLastPage(int index)
        {
            // Example: with 20 files, index 19 and above count as the last page.
            return index >= this.FileCount() - 1;
        }

        public bool IsAlmostLastPage()
        {
            // Covers the last two pages: with 20 files, positions 18 and 19.
            return this.Position >= this.FileCount() - 2;
        }

        #endregion

        #region folder change

        public void Continue(AirComixBookmark saved)
        {
            // The saved position is accepted only when it fits this bookmark's current
            // FileCount(), which depends on the cache state; otherwise Position and IsLastHalf
            // stay as they are. For a ZIP with no cache and no lazy count, the bound is 10000.
            if (saved.Position >= 0 && saved.Position < this.FileCount())
            {
                this.Position = saved.Position;
                this.IsLastHalf = saved.IsLastHalf;
            }
            // An explicit direction on this bookmark wins; saved's value is taken only while this
            // one follows the global option (0).
            if (this.ReadingDirection == 0)
            {
                this.ReadingDirection = saved.ReadingDirection;
            }
        }

        #endregion

        #region Sever Editor

        public ServerNote2 ToServerNote2()
        {
            // Builds one flat list of rows, with a Header row opening each section, and stores
            // TypeName as data. A non-blank PIN replaces the address, port and encoding rows. The
            // user name row appears only when UserName is non-blank, while both login branches add
            // a password row.
            var server = new ServerNote2();
            server.AddData("TypeName", this.TypeName);
            // section 1
            var note1 = new ServerNoteRow(
                "section_server_name",
                PCLController.PCLLocal.GetString("section_server_name"),
                ServerNoteKeyboardType.Header,
                false,
                0,
                null,
                null,
                null
            );
            var note2 = new ServerNoteRow(
                "ServerName",
                PCLController.PCLLocal.GetString("cell_server_name"),
                ServerNoteKeyboardType.Default,
                true,
                0,
                this.ServerName,
                null,
                null
            );
            server.AddRows(note1, note2);
            // section 2
            if (String.IsNullOrWhiteSpace(this.PinNumber))
            {
                note1 = new ServerNoteRow(
                    "section_server_address",
                    PCLController.PCLLocal.GetString("section_server_address"),
                    ServerNoteKeyboardType.Header,
                    false,
                    0,
                    null,
                    null,
                    null
                );
                note2 = new ServerNoteRow(
                    "Address",
                    PCLController.PCLLocal.GetString("cell_server_address"),
                    ServerNoteKeyboardType.URL,
                    false,
                    0,
                    this.Address,
                    null,
                    null
                );
                var note3 = new ServerNoteRow(
                    "PortNumber",
                    PCLController.PCLLocal.GetString("cell_server_port"),
                    ServerNoteKeyboardType.Number,
                    false,
                    5,
                    this.PortNumber,
                    null,
                    null
                );
                // The encoding row appears only for a non-blank Encoding. Its value is "true" for
                // "utf8" and "false" for anything else, and "utf8" and "auto" are passed as the
                // two further arguments.
                if (!String.IsNullOrWhiteSpace(this.Encoding))
                {
                    var value = this.Encoding == "utf8" ? "true" : "false";
                    var note4 = new ServerNoteRow(
                        "Encoding",
                        PCLController.PCLLocal.GetString("cell_server_utf"),
                        ServerNoteKeyboardType.Boolean,
                        false,
                        0,
                        value,
                        "utf8",
                        "auto"
                    );
                    server.AddRows(note1, note2, note3, note4);
                }
                else
                {
                    server.AddRows(note1, note2, note3);
                }
            }
            else
            {
                note1 = new ServerNoteRow(
                    "section_server_pin",
                    PCLController.PCLLocal.GetString("section_server_pin"),
                    ServerNoteKeyboardType.Header,
                    false,
                    0,
                    null,
                    null,
                    null
                );
                var note3 = new ServerNoteRow(
                    "PinNumber",
                    PCLController.PCLLocal.GetString("cell_server_pin"),
                    ServerNoteKeyboardType.Number,
                    false,
                    10,
                    this.PinNumber,
                    null,
                    null
                );
                server.AddRows(note1, note3);
            }
            // section 3
            if (String.IsNullOrWhiteSpace(this.UserName))
            {
                note1 = new ServerNoteRow(
                    "section_server_login",
                    PCLController.PCLLocal.GetString("section_server_login"),
                    ServerNoteKeyboardType.Header,
                    false,
                    0,
                    null,
                    null,
                    null
                );
                var note4 = new ServerNoteRow(
                    "Password",
                    PCLController.PCLLocal.GetString("cell_server_password"),
                    ServerNoteKeyboardType.Password,
                    true,
                    0,
                    this.Password,
                    null,
                    null
                );
                server.AddRows(note1, note4);
            }
            else
            {
                note1 = new ServerNoteRow(
                    "section_server_login",
                    PCLController.PCLLocal.GetString("section_server_login"),
                    ServerNoteKeyboardType.Header,
                    false,
                    0,
                    null,
                    null,
                    null
                );
                note2 = new ServerNoteRow(
                    "UserName",
                    PCLController.PCLLocal.GetString("cell_server_user"),
                    ServerNoteKeyboardType.Default,
                    false,
                    0,
                    this.UserName,
                    null,
                    null
                );
                var note3 = new ServerNoteRow(
                    "Password",
                    PCLController.PCLLocal.GetString("cell_server_password"),
                    ServerNoteKeyboardType.Password,
                    true,
                    0,
                    this.Password,
                    null,
                    null
                );
                server.AddRows(note1, note2, note3);
            }
            return server;
        }

        public ServerNote ToServerNote()
        {
            // Uses the same rows and conditions as ToServerNote2, but groups them with AddSection
            // under localized titles instead of Header rows, and sets TypeName as a property.
            var server = new ServerNote();
            server.TypeName = this.TypeName;
            // section 1
            var note2 = new ServerNoteRow(
                "ServerName",
                PCLController.PCLLocal.GetString("cell_server_name"),
                ServerNoteKeyboardType.Default,
                true,
                0,
                this.ServerName,
                null,
                null
            );
            server.AddSection(PCLController.PCLLocal.GetString("section_server_name"), note2);
            // section 2
            if (String.IsNullOrWhiteSpace(this.PinNumber))
            {
                var note3 = new ServerNoteRow(
                    "Address",
                    PCLController.PCLLocal.GetString("cell_server_address"),
                    ServerNoteKeyboardType.URL,
                    false,
                    0,
                    this.Address,
                    null,
                    null
                );
                var note4 = new ServerNoteRow(
                    "PortNumber",
                    PCLController.PCLLocal.GetString("cell_server_port"),
                    ServerNoteKeyboardType.Number,
                    false,
                    5,
                    this.PortNumber,
                    null,
                    null
                );
                // The encoding row follows the same rule as in ToServerNote2.
                if (!String.IsNullOrWhiteSpace(this.Encoding))
                {
                    var value = this.Encoding == "utf8" ? "true" : "false";
                    var note5 = new ServerNoteRow(
                        "Encoding",
                        PCLController.PCLLocal.GetString("cell_server_utf"),
                        ServerNoteKeyboardType.Boolean,
                        false,
                        0,
                        value,
                        "utf8",
                        "auto"
                    );
                    server.AddSection(PCLController.PCLLocal.GetString("section_server_address"), note3, note4, note5);
                }
                else
                {
                    server.AddSection(PCLController.PCLLocal.GetString("section_server_address"), note3, note4);
                }
            }
            else
            {
                var note4 = new ServerNoteRow(
                    "PinNumber",
                    PCLController.PCLLocal.GetString("cell_server_pin"),
                    ServerNoteKeyboardType.Number,
                    false,
                    10,
                    this.PinNumber,
                    null,
                    null
                );
                server.AddSection(PCLController.PCLLocal.GetString("section_server_pin"), note4);
            }
            // section 3
            if (String.IsNullOrWhiteSpace(this.UserName))
            {
                var note5 = new ServerNoteRow(
                    "Password",
                    PCLController.PCLLocal.GetString("cell_server_password"),
                    ServerNoteKeyboardType.Password,
                    true,
                    0,
                    this.Password,
                    null,
                    null
                );
                server.AddSection(PCLController.PCLLocal.GetString("section_server_login"), note5);
            }
            else
            {
                var note4 = new ServerNoteRow(
                    "UserName",
                    PCLController.PCLLocal.GetString("cell_server_user"),
                    ServerNoteKeyboardType.Default,
                    false,
                    0,
                    this.UserName,
                    null,
                    null
                );
                var note5 = new ServerNoteRow(
                    "Password",
                    PCLController.PCLLocal.GetString("cell_server_password"),
                    ServerNoteKeyboardType.Password,
                    true,
                    0,
                    this.Password,
                    null,
                    null
                );
                server.AddSection(PCLController.PCLLocal.GetString("section_server_login"), note4, note5);
            }
            return server;
        }

        public bool Validate()
        {
            // Rejects a non-blank PIN whose length is not exactly 10, a blank PIN together with a
            // blank address, and a non-blank port that does not parse as a ushort (0 to 65535).
            // These checks run before any field is changed, so a failed validation leaves
            // ServerName untouched.
            if (!String.IsNullOrWhiteSpace(this.PinNumber) && this.PinNumber.Length != 10) { return false; }
            if (String.IsNullOrWhiteSpace(this.PinNumber) && String.IsNullOrWhiteSpace(this.Address)) { return false; }
            ushort port;
            if (!String.IsNullOrWhiteSpace(this.PortNumber) && !ushort.TryParse(this.PortNumber, out port)) { return false; }
            // A blank ServerName is filled from PinNumber if set, else from Address. The
            // "#UserName" placeholder becomes UserName when one is set, and stays as written
            // otherwise.
            if (String.IsNullOrWhiteSpace(this.ServerName))
            {
                if (!String.IsNullOrWhiteSpace(this.PinNumber))
                {
                    this.ServerName = this.PinNumber;
                }
                else
                {
                    this.ServerName = this.Address;
                }
            }
            else if (this.ServerName == "#UserName" && !String.IsNullOrEmpty(this.UserName))
            {
                this.ServerName = this.UserName;
            }
            return true;
        }

        #endregion
    }
}
