/*
 * Holds the rows of a folder listing. FromBookmark builds one row per subdirectory in the
 * bookmark's cached folder, with a thumbnail, a done color and a download or stop icon when
 * online. The refresh methods later update rows in place, and because Image, ActionImage and
 * DoneColor raise PropertyChanged, bound cells redraw. GetTarget picks the next visible row whose
 * thumbnail is not yet in use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using AirComixPCL;
using Xamarin.Forms;

namespace AirComixForms
{
    public class ListDataSource : List<ListRow>
    {
		public void RefreshDoneList()
		{
            foreach (var item in this)
            {
				// Only black rows are checked, and nothing here turns a row back to black.
				if (item.DoneColor == Color.Black && DoneList.Contains(item.Key))
				{
					item.DoneColor = Color.Silver;
				}
            }
		}

        public void RefreshDownloadList()
        {
            foreach (var item in this)
            {
                // Only stop icons revert to download; no row is switched to stop here.
                if (item.ActionImage == "download_stop.png" && !DownloadManager.Contains(item.Key))
                {
                    item.ActionImage = "download.png";
                }
            }
        }

        public ListRow GetTarget()
        {
			// A row qualifies when it is visible, has fewer than 3 retries and its Image is not
			// yet the thumbnail path. Rows with the fewest retries come first, and the result is
			// null when none qualify.
			var candidate = this.Where(item => item.Visible && item.RetryCount < 3 &&
												item.ThumbnailTarget != item.Image);
			return candidate.OrderBy(item => item.RetryCount).FirstOrDefault();
        }

		public static ListDataSource FromBookmark(AirComixBookmark bookmark)
        {
            var ds = new ListDataSource();

			var offline = bookmark.IsOffline();
			// With no cached folder, the list comes back empty.
			var folder = AirComixFolderCache.TryGet(bookmark);
			if (folder != null)
            {
                foreach (var item in folder.Directories)
                {
                    var row = new ListRow();
                    row.Title = item;
                    var target = bookmark.ThumbnailPathAtDir(item);
                    row.ThumbnailTarget = target;
                    if (System.IO.File.Exists(target))
                    {
                        row.Image = target;
                    }
					var key = bookmark.KeyAtDir(item);
					row.Key = key;
					if (DoneList.Contains(key))
                    {
						row.DoneColor = Color.Silver;
                    }
                    // Offline bookmarks keep the default list_del1.png action image.
                    if (!offline)
                    {
						row.ActionImage = DownloadManager.Contains(key) ? "download_stop.png" : "download.png";
                    }
                    ds.Add(row);
                }
            }

            return ds;
        }

		/// <summary>
		/// Returns the first row whose title matches exactly, or -1.
		/// </summary>
		public int IndexOfDir(string dir)
		{
			for (var i = 0; i < this.Count; i++)
			{
				if (this[i].Title == dir)
				{
					return i;
				}
			}
			return -1;
		}

		public string DirAtIndex(int index)
		{
			// An index out of range throws from the list indexer.
			return this[index].Title;
		}
	}

    public class ListRow : INotifyPropertyChanged
    {
		/// <summary>
		/// Defaults: cover image, list_del1 action icon, and black meaning not done.
		/// </summary>
		private string image = "cover.png";
		private string actionImage = "list_del1.png";
		private Color doneColor = Color.Black;

		public event PropertyChangedEventHandler PropertyChanged;
		public string Key { get; set; }

		public string Image
		{
			get => image;
			set
			{
				image = value;
				OnPropertyChanged();
			}
		}
		public string ActionImage
		{
			get => actionImage;
			set
			{
				actionImage = value;
				OnPropertyChanged();
			}
		}
		public Color DoneColor
		{
			get => doneColor;
			set
			{
				doneColor = value;
				OnPropertyChanged();
			}
		}
		public string ThumbnailTarget { get; set; }
		public string Title { get; set; }
		public int RetryCount { get; set; }
		public bool Visible { get; set; }

		private void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
