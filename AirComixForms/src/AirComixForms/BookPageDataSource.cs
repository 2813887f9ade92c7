/*
 * View model for a reader page opened from one AirComixBookmark. It exposes the page counter,
 * toolbar visibility, icons, button labels and layout bounds for binding, and raises
 * PropertyChanged when they change. The constructor reads the bookmark's position and file count.
 * While a zip directory's TotalPage is 10000, the counter shows "?" and every CurrentPage set
 * re-reads the real count. Icons and labels read global options, so the matching Refresh method
 * must be called after those options change. CloseBook stops streaming, saves or removes the
 * bookmark, records finished books, writes a lazy thumbnail for zip directories and closes the
 * last zip stream.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using AirComixPCL;
using Melvibex.PCLController;
using Xamarin.Forms;

namespace AirComixForms
{
    public class BookPageDataSource : INotifyPropertyChanged
    {
        private AirComixBookmark bookmark;

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private string LocalString(string key)
        {
            return PCLLocal.GetString(key);
        }

        /// <summary>
        /// Set once from the bookmark's current path. It gates the 10000 count check and the lazy
        /// thumbnail written on close.
        /// </summary>
        private bool isZipDir = false;
        public bool IsZipDir
        {
            get => isZipDir;
        }
        /// <summary>
        /// Null until HasNotch is first read; after that it holds the cached answer.
        /// </summary>
        private bool? hasNotch = null;

        /// <summary>
        /// Read once per instance. It scales the 50x70 thumbnail sizes.
        /// </summary>
        public float density = PCLDevice.GetDisplayDensity();

        public BookPageDataSource(AirComixBookmark bookmark)
        {
            this.bookmark = bookmark;
            this.isZipDir = AirComixPath.IsZipDir(bookmark.Current);

			// Position is zero-based and the displayed page is one-based, so position 0 shows page
			// 1. TotalPage is still 0 at this point, so the 10000 check in the setter does not
			// fire here.
			CurrentPage = bookmark.Position + 1;
            TotalPage = bookmark.FileCount();

			// Goes through the setter, so the status bar visibility is applied immediately as
			// well.
			ShowToolbar = AirComixOption.ShowToolbar;

            // TappedCommand and PageMovedCommand are left for the owner to assign; only the drag
            // command is built here.
            DragStartedCommand = new Command(DragStarted);
        }

        private void DragStarted()
        {
            // The check avoids raising a change notification and touching the status bar when the
            // toolbar is already hidden.
            if (ShowToolbar)
            {
                ShowToolbar = false;
            }
        }

		public ICommand TappedCommand { get; set; }
        public ICommand PageMovedCommand { get; set; }
		public ICommand DragStartedCommand { get; private set; }

		private bool showToolbar;
        private int currentPage;
        private int totalPage;

		public string BookTitle
        {
            get => bookmark.Title();
        }

        public bool HasNotch
        {
            get
            {
                if (hasNotch == null)
                {
                    // A status bar taller than 27 counts as a notch. The value is computed once
                    // and never refreshed afterward.
                    hasNotch = DownloadDataSource.Instance.StatusbarHeight > 27;
                }
                return (bool)hasNotch;
            }
        }

        public bool ShowToolbar
        {
            get => showToolbar;
            set
            {
                showToolbar = value;
                OnPropertyChanged();
				// The status bar follows the toolbar only when the Statusbar option is off.
				if (!AirComixOption.Statusbar)
				{
                    // On a notched device in portrait, hiding the toolbar returns early and leaves
                    // the status bar as it is. In landscape the status bar is hidden with the
                    // toolbar.
                    if (!showToolbar && HasNotch)
                    {
                        var rotation = PCLDevice.GetRotation();
                        if (rotation == DeviceRotation.Portrait || rotation == DeviceRotation.PortraitRev)
                        {
                            return;
                        }
                    }
					DownloadDataSource.Instance.StatusbarVisible = showToolbar;
				}
            }
        }

        public int CurrentPage
        {
            get => currentPage;
            set
            {
                var notify = false;
                // The change event fires only on a real change, but the count check below still
                // runs on every set.
                if (currentPage != value)
                {
                    currentPage = value;
                    OnPropertyChanged();
                    notify = true;
                }
                // Example: on a zip directory with TotalPage 10000, if FileCount now returns 250,
                // TotalPage becomes 250 and CurrentPosition is re-notified even when the page
                // number did not change.
                if (isZipDir && totalPage == 10000)
                {
                    var realCount = bookmark.FileCount();
                    if (totalPage != realCount)
                    {
						TotalPage = realCount;
                        notify = true;
                    }
                }
				if (notify)
				{
					OnPropertyChanged(nameof(CurrentPosition));
				}
            }
        }

        public int TotalPage
        {
            get => totalPage;
            set
            {
                totalPage = value;
                OnPropertyChanged();
            }
        }

        public string CurrentPosition
        {
            get
            {
                // With an unknown total, page 7 shows as "7 / ?".
                if (isZipDir && TotalPage == 10000)
                {
                    return string.Format("{0} / ?", CurrentPage);
                }
                else
                {
                    // The page number is zero-padded to the width of the total, so page 7 of 120
                    // gives "007 / 120".
                    var totalStr = TotalPage.ToString();
					return CurrentPage.ToString("D" + totalStr.Length) + " / " + totalStr;
                }
            }
        }

		public string RotationIcon
		{
			get => !AirComixOption.RotationLocked ? "rotation.png" : "rotationlock.png";
		}

        public void RefreshRotationIcon()
        {
            OnPropertyChanged(nameof(RotationIcon));
        }

		public string DirIcon
		{
			get => bookmark.LeftToRight() ? "ltr.png" : "rtl.png";
		}

		public string BorderIcon
        {
            get => !AirComixOption.UseAutoTrim ? "border_off.png" : "border.png";
        }

        public string LeftButtonText
        {
            get
            {
                // PageDir 0 follows the book's direction, 2 makes the left button go back, and any
                // other value makes it go forward. RightButtonText mirrors this, with 1 meaning
                // back.
                if (AirComixOption.PageDir == 0)
                {
                    return bookmark.LeftToRight() ? LocalString("prev_page") : LocalString("next_page");
                }
                else if (AirComixOption.PageDir == 2)
                {
                    return LocalString("prev_page");
                }
                else
                {
                    return LocalString("next_page");
                }
            }
        }

        public string RightButtonText
        {
            get
            {
                if (AirComixOption.PageDir == 0)
                {
                    return bookmark.LeftToRight() ?  LocalString("next_page") : LocalString("prev_page");
                }
                else if (AirComixOption.PageDir == 1)
                {
                    return LocalString("prev_page");
                }
                else
                {
                    return LocalString("next_page");
                }
            }
        }

		/// <summary>
		/// All three properties depend on the reading direction, so they are re-notified together.
		/// </summary>
		public void RefreshDir()
		{
			OnPropertyChanged(nameof(DirIcon));
			OnPropertyChanged(nameof(LeftButtonText));
			OnPropertyChanged(nameof(RightButtonText));
		}

		public void RefreshBorder()
        {
            OnPropertyChanged(nameof(BorderIcon));
        }

		public Rectangle LeftButtonBounds
		{
			get 
			{
				// A width of 0 falls back to 80. Only the width comes from the option; x stays 0
				// and the height 1.
				var width = AirComixOption.TouchRegionWidth;
				if (width == 0)
				{
					width = 80;
				}
				return Rectangle.FromLTRB(0, 0, width, 1);
			}
		}

		public Rectangle RightButtonBounds
		{
			get
			{
				// Same width rule as the left button, but x is 1 where the left button uses 0.
				var width = AirComixOption.TouchRegionWidth;
				if (width == 0)
				{
					width = 80;
				}
				return Rectangle.FromLTRB(1, 0, width, 1);
			}
		}

		public Rectangle TopToolbarBounds
        {
            get
            {
				// With the Statusbar option on, the toolbar starts at 0. Otherwise it is pushed
				// down by the status bar height: a height of 20 gives top 20 and bottom 108.
				if (AirComixOption.Statusbar)
				{
					return Rectangle.FromLTRB(0, 0, 1, 88);
				}
				return Rectangle.FromLTRB(0, DownloadDataSource.Instance.StatusbarHeight, 1, 88 + DownloadDataSource.Instance.StatusbarHeight);
            }
        }

        /// <summary>
        /// The flag passed to MakeThumbnail. It is true on the first half of a left-to-right
        /// bookmark and on the last half of a right-to-left one.
        /// </summary>
        private bool LeftOrRight(AirComixBookmark bookmark)
        {
            if (bookmark.LeftToRight())
            {
                return !bookmark.IsLastHalf;
            }
            else
            {
                return bookmark.IsLastHalf;
            }
        }

		public void SaveBookmark(bool withImage = true)
		{
			// The list entry is added before any image work, so it exists even when no thumbnail
			// is made.
			BookmarkList.Add(bookmark.Copy());

			if (!withImage)
			{
				return;
			}

			var path = bookmark.BookmarkPath();
			// An existing image at the bookmark path is kept, never overwritten.
			if (PCLFile.FileExists(path))
			{
				return;
			}

			var src = bookmark.ImagePathAtIndex(bookmark.Position);
			if (PCLFile.FileExists(src))
			{
				// The thumbnail is 50x70 scaled by density; at a density of 2.0 it is 100x140.
				var w = 50 * density;
				var h = 70 * density;
				PCLImage.MakeThumbnail(src, path, (int)w, (int)h, LeftOrRight(bookmark));
			}
		}

		/// <summary>
		/// Builds the thumbnail from the first image, only once. DoneList.Changed is set only when
		/// a new file is written.
		/// </summary>
		public void SaveLazyThumbnail()
		{
			var src = bookmark.ImagePathAtIndex(0);
			if (!PCLFile.FileExists(src))
			{
				return;
			}

			var path = bookmark.ThumbnailPath();
			if (PCLFile.FileExists(path))
			{
				return;
			}

			var w = 50 * density;
			var h = 70 * density;
			PCLImage.MakeThumbnail(src, path, (int)w, (int)h);
			DoneList.Changed = true;
		}

		public void CloseBook(bool forVolumeChange)
		{
			AirComixController.StopStreaming(bookmark);
           
            if (AirComixOption.CompactBookmark)
            {
				// With CompactBookmark on, closing for a volume change at the first or almost-last
				// page removes the bookmark instead of saving it.
				if (forVolumeChange && bookmark.IsFirstOrAlmostLastPage())
				{
                    BookmarkList.Remove(bookmark, true);
                }
                else
                {
					SaveBookmark();
                }
            }
            else
            {
                SaveBookmark();
            }


            if (bookmark.IsAlmostLastPage())
            {
				DoneList.Add(bookmark.Key());
            }
            if (isZipDir)
            {
				SaveLazyThumbnail();
            }

			// Runs on every close, whatever the branches above did.
			LocalDataSource.CloseLastZipStream();
        }
    }
}
