/*
 * Book is a bindable row used both for books and for server entries, carrying the values a cell
 * displays: title, cover image, download button image, text decoration and background colour.
 * Setters raise PropertyChanged for the bound names, and BackgroundColor is derived from the
 * selected flag. FromDownload and FromBookmark build rows from an AirComixBookmark, and
 * ServerTypes lazily builds one shared list of server choices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using AirComixPCL;

using Xamarin.Forms;

namespace AirComixForms
{
    public class Book : INotifyPropertyChanged
    {
        /// <summary>
        /// Default image, kept whenever a factory finds no existing file or matching type.
        /// </summary>
        private string cover = "cover.png";
        private bool selected = false;
        private string button;
        private TextDecorations decoration;
        
        public string Current { get; set; }
        public bool Selected 
        { 
            get { return selected; } 
            // Notifies "BackgroundColor" rather than "Selected" because the bound colour is
            // computed from this flag; assigning the same value raises nothing.
            set {
                if (selected != value) 
                {
                    selected = value; 
                    OnPropertyChanged("BackgroundColor");
                } 
            } 
        }

        public string Key { get; set; }
        public string Folder { get; set; }
        public string Title { get; set; }
        public string Cover {
            get{ return cover; }
            set{ 
                if (cover != value) 
                { 
                    cover = value;
                    OnPropertyChanged("Cover");
                }
            }
        }
        
        public bool Visible { get; set; } = true;
        public string Download { get; set; }
        public int RetryCount { get; set; }
        
        public string Button
        {
            get
            {
                // Resolved on first read and then cached: "download_stop.png" when
                // DownloadManager.Contains(Key) is true, otherwise "download.png". Later changes
                // in DownloadManager do not show until the setter assigns a new value; assigning
                // null makes the next read recompute.
                if (button == null)
                {
                    button = DownloadManager.Contains(Key)? "download_stop.png" : "download.png";
                }
                return button;
            }
            set
            {
                if (button != value) 
                { 
                    button = value; 
                    OnPropertyChanged("Button");
                } 
            }
        }
        /// <summary>
        /// Raises "Decoration" on every assignment, even when the value is unchanged.
        /// </summary>
        public TextDecorations Decoration { get { return decoration; } set { decoration = value; OnPropertyChanged("Decoration"); } }
        public Color BackgroundColor { get {
                // The key is "CellSelected", and ThemeHelper appends "Dark" to it in dark mode.
                if (selected) return ThemeHelper.Color("CellSelected");
                return Color.Default;
            } }

        public event PropertyChangedEventHandler PropertyChanged;
        
        void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        
        /// <summary>
        /// Copies the bookmark's identity into a new row; the thumbnail path becomes the cover only
        /// if that file exists, otherwise "cover.png" stays.
        /// </summary>
        public static Book FromDownload(AirComixBookmark item)
        {
            var book = new Book();
            book.Current = item.Current;
            book.Key = item.Key();
            book.Title = item.Title();
            book.Folder = item.FolderName();
            var cover = item.ThumbnailPath();
            if (File.Exists(cover)) {book.Cover = cover;}
            return book;
        }
        
        /// <summary>
        /// Only Title and Cover are set here, with no Key or Folder. Type names are matched by
        /// substring and the first match in this order wins; an unmatched type keeps "cover.png".
        /// </summary>
        public static Book FromBookmark(AirComixBookmark server)
        {
            var row = new Book {Title = server.ServerName};
            var type = server.TypeName;
            if (type.Contains("ServerDataSource")) row.Cover = "server_icon_aircomix.png";
            else if (type.Contains("DropboxDataSource")) row.Cover = "server_icon_dropbox.png";
            else if (type.Contains("FtpDataSource")) row.Cover = "server_icon_ftp.png";
            else if (type.Contains("BoxDataSource")) row.Cover = "server_icon_box.png";
            else if (type.Contains("WebDavDataSource")) row.Cover = "server_icon_dav.png";
            else if (type.Contains("GoogleDriveDataSource")) row.Cover = "server_icon_google.png";
            else if (type.Contains("OneDriveDataSource")) row.Cover = "server_icon_onedrive.png";
            else if (type.Contains("LocalDataSource")){
                // An empty Current gives "offline_local.png", otherwise "download_folder.png". The
                // else branch writes the field directly, so no PropertyChanged is raised, which is
                // harmless on a row nothing is bound to yet.
                if (string.IsNullOrEmpty(server.Current)) row.Cover = "offline_local.png";
                else row.cover = "download_folder.png";
            }
            else if (type.Contains("ExternalDataSource")) row.Cover = "offline_external.png";
            return row;
        }

        /// <summary>
        /// Cache for ServerTypes; null until its first read.
        /// </summary>
        private static List<Book> serverTypes;
        public static List<Book> ServerTypes
        {
            get
            {
                // Built once; every caller gets the same list and the same Book instances, so
                // state set on one of them, such as Selected, is seen by all.
                if (serverTypes == null)
                {
                    serverTypes = new List<Book>();
                    var book = new Book {Title = "Google Drive", Cover = "server_icon_google.png"};
                    serverTypes.Add(book);
                    book = new Book {Title = "Dropbox", Cover = "server_icon_dropbox.png"};
                    serverTypes.Add(book);
                    book = new Book {Title = "OneDrive", Cover = "server_icon_onedrive.png"};
                    serverTypes.Add(book);
                    book = new Book {Title = "Box", Cover = "server_icon_box.png"};
                    serverTypes.Add(book);
                    // Both AirComixServer entries share one icon and differ only by title.
                    book = new Book {Title = "AirComixServer PIN", Cover = "server_icon_aircomix.png"};
                    serverTypes.Add(book);
                    book = new Book {Title = "AirComixServer URL", Cover = "server_icon_aircomix.png"};
                    serverTypes.Add(book);
                    book = new Book {Title = "FTP", Cover = "server_icon_ftp.png"};
                    serverTypes.Add(book);
                    book = new Book {Title = "WebDAV", Cover = "server_icon_dav.png"};
                    serverTypes.Add(book);
                }
                return serverTypes;
            }
        }
    }
}
