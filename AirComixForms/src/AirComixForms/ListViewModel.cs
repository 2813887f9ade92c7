/*
 * View model for one folder's book list. Reload takes the folder's directory names from
 * AirComixFolderCache, keeps those that match SearchText, and turns each into a Book row with a
 * title, thumbnail path, key and a strikethrough if its key is in DoneList. Search sets SearchText
 * and then reloads, and SearchIcon follows it. DownloadTarget picks the next row that still has no
 * cover. RefreshDownloadList resets stop buttons once DownloadManager no longer holds a row's key.
 * Find looks a row up by title.
 */
using AirComixPCL;
using Melvibex.PCLController;
using System;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace AirComixForms
{
    public class ListViewModel : AirComixViewModel
    {
        bool isRefreshing = false;
        public bool IsRefreshing
        {
            get => isRefreshing;
            set => SetProperty(ref isRefreshing, value);
        }

        bool refreshEnabled = true;

        public bool RefreshEnabled
        {
            get { return refreshEnabled; }
            set { SetProperty(ref refreshEnabled, value); }
        }


        ICommand refreshCommand;
        public ICommand RefreshCommand { get => refreshCommand; set => SetProperty(ref refreshCommand, value); }
        ICommand downloadCommand;
        public ICommand DownloadCommand { get => downloadCommand; set => SetProperty(ref downloadCommand, value); }

        ICommand deleteCommand;
        public ICommand DeleteCommand { get => deleteCommand; set => SetProperty(ref deleteCommand, value); }

        public bool Contains(string text, string value, StringComparison stringComparison)
        {
            return text.IndexOf(value, stringComparison) >= 0;
        }

        /// <summary>
        /// If the cache has nothing for this bookmark, Rows is left exactly as it was rather than
        /// emptied. A null SearchText lets every directory through. Otherwise the match is a
        /// case-insensitive substring test on the normalized title.
        /// </summary>
        public void Reload(AirComixBookmark bookmark)
        {
            var folder = AirComixFolderCache.TryGet(bookmark);
            if (folder != null)
            {
                Rows.Clear();
                foreach (var title in folder.Directories)
                {
                    if (SearchText == null || title.Normalize().IndexOf(SearchText, StringComparison.OrdinalIgnoreCase) != -1)
                    {
                        var book = new Book();
                        book.Title = title;
                        var thumbnail = bookmark.ThumbnailPathAtDir(title);
                        // Download always holds the thumbnail path, while Cover gets it only once
                        // the file exists on disk. DownloadTarget relies on this: Download !=
                        // Cover means the thumbnail is still missing.
                        book.Download = thumbnail;
                        if (System.IO.File.Exists(thumbnail))
                        {
                            book.Cover = thumbnail;
                        }

                        var key = bookmark.KeyAtDir(title);
                        book.Key = key;
                        if (DoneList.Contains(key))
                        {
                            book.Decoration = TextDecorations.Strikethrough;
                        }
                        Rows.Add(book);
                    }
                }
            }
        }

        /// <summary>
        /// Takes visible rows with fewer than 3 retries and no cover yet, and returns the one with
        /// the lowest RetryCount. For example, among retries 2, 0 and 1, the row with 0 is
        /// returned. Returns null when no row qualifies.
        /// </summary>
        public Book DownloadTarget()
        {
            return Rows.Where(item => item.Visible == true && item.RetryCount < 3 && item.Download != item.Cover).OrderBy(item => item.RetryCount).FirstOrDefault();
        }

        public void RefreshDownloadList()
        {
            foreach (var row in Rows)
            {
                // Only rows that still show the stop icon are checked. A row whose key is gone
                // from DownloadManager goes back to the plain download icon.
                if (row.Button == "download_stop.png" && DownloadManager.Contains(row.Key) == false)
                {
                    row.Button = "download.png";
                }
            }
        }

        /// <summary>
        /// Returns the first row whose title exactly equals the bookmark's Title(), or null if none
        /// matches.
        /// </summary>
        public Book Find(AirComixBookmark target)
        {
            var title = target.Title();
            foreach (var row in Rows)
            {
                if (row.Title == title)
                {
                    return row;
                }
            }
            return null;
        }

        string searchText;

        public string SearchText
        {
            get
            {
                return searchText;
            }

            // The setter is private, so SearchText changes only through Search. Only SearchIcon is
            // notified, and only when the value actually changes.
            private set
            {
                if (searchText != value)
                {
                    searchText = value;
                    OnPropertyChanged(nameof(SearchIcon));
                }
            }
        }

        public void Search(AirComixBookmark bookmark, string text)
        {
            SearchText = text;
            Reload(bookmark);
        }

        public string SearchIcon => SearchText == null ? "search.png" : "search_stop.png";
    }

}
