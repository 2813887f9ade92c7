/*
 * Backs a book reader screen by exposing a strip of page slots whose bindings slide as the reader
 * turns pages. It also exposes the toolbar state, button labels, icons and a page counter, all
 * derived from the bookmark it was built with. The constructor sizes the strip from the bookmark's
 * file count and aims the left, center and right slots at its middle. ShiftPage moves bindings
 * along the strip, the Reset methods re-aim the three slots, and CloseBook tears the strip down
 * before it persists the bookmark, the done state and thumbnails.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using AirComixPCL;
using Melvibex.PCLController;
using FFImageLoading;
using FFImageLoading.Transformations;
using Xamarin.Essentials;
using Xamarin.Forms;
using static Melvibex.PCLController.PCLImage;
using static Melvibex.PCLController.PCLLocal;
using static AirComixPCL.AirComixController;
using static AirComixPCL.AirComixOption;
using static AirComixPCL.AirComixPath;
using static AirComixPCL.BookmarkList;

namespace AirComixForms
{
	public class BookViewModel : INotifyPropertyChanged
	{
		/// <summary>
		/// The book being read; its position, reading direction and paths feed the derived
		/// properties and are saved on close.
		/// </summary>
		AirComixBookmark bookmark;
		public ObservableCollection<Page> Pages { get; set; } = new ObservableCollection<Page>();
		bool showToolbar;
		int totalPage;
		int currentPage;
		ICommand tappedCommand;

		public bool IsZipDir { get; }

		/// <summary>
		/// Screen density read at construction; thumbnails are 50 by 70 scaled by it, so a density
		/// of 2 gives 100 by 140.
		/// </summary>
		double density = AirComixController.density;

		public BookViewModel(AirComixBookmark bookmark)
		{
			this.bookmark = bookmark;

			IsZipDir = AirComixPath.IsZipDir(bookmark.Current);

			CurrentPage = bookmark.Position + 1;
			TotalPage = bookmark.FileCount();
			ShowToolbar = AirComixOption.ShowToolbar;

			// The strip holds TotalPage * 4 slots plus one spare at each end, so the center at
			// TotalPage * 2 has neighbours on both sides; for 10 files that is 42 slots, with
			// center 20, left 19 and right 21.
			Pages.Add(new Page());
			for (int i = 0; i < TotalPage * 4; i++)
			{
				Pages.Add(new Page());
			}
			Pages.Add(new Page());
			int centerIndex = TotalPage * 2;
			CenterPage = Pages[centerIndex];
			LeftPage = Pages[centerIndex - 1];
			RightPage = Pages[centerIndex + 1];
		}

		/// <summary>
		/// Empties every slot's binding and re-aims the three current slots at the same middle
		/// index the constructor uses.
		/// </summary>
		public void ResetAllPages()
		{
			ClearAllPages();
			int centerIndex = TotalPage * 2;
			CenterPage = Pages[centerIndex];
			LeftPage = Pages[centerIndex - 1];
			RightPage = Pages[centerIndex + 1];
		}

		/// <summary>
		/// index must be at least 1 and below Pages.Count - 1, or the neighbour lookup throws.
		/// </summary>
		public void ResetCurrentPages(int index)
		{
			CenterPage = Pages[index];
			RightPage = Pages[index + 1];
			LeftPage = Pages[index - 1];
		}

		public void ResetCurrentPages(Page center)
		{
			// center must be a slot of this strip other than the first or last; IndexOf gives -1
			// for a page not in the strip, and the lookups then throw.
			int index = Pages.IndexOf(center);
			CenterPage = Pages[index];
			RightPage = Pages[index + 1];
			LeftPage = Pages[index - 1];
		}

		/// <summary>
		/// Slides every binding one slot along the strip without moving the slot objects. A value
		/// of 2 pulls each binding down from its successor and empties the last slot, 0 pushes each
		/// binding up and empties the first, and any other value changes nothing.
		/// </summary>
		public void ShiftPage(int pageIndex)
		{
			if (pageIndex == 2)
			{
				// Ascending order is required here: slot i + 1 is read before it is itself
				// overwritten.
				for (int i = 0; i < Pages.Count - 1; i++)
				{
					Pages[i].PageBinding = Pages[i + 1].PageBinding;
				}
				Pages[Pages.Count - 1].PageBinding = null;
			}
			else if (pageIndex == 0)
			{
				// Descending order for the same reason: each binding is copied before its own slot
				// is overwritten.
				for (int i = Pages.Count - 1; i > 0; i--)
				{
					Pages[i].PageBinding = Pages[i - 1].PageBinding;
				}

				Pages[0].PageBinding = null;
			}
		}

		/// <summary>
		/// Clears only the three bindings the current slots point at and leaves the rest of the
		/// strip intact.
		/// </summary>
		public void ClearCurrentPages()
		{
			CenterPageBinding = null;
			LeftPageBinding = null;
			RightPageBinding = null;
		}

		public void ClearAllPages()
		{
			foreach (var p in Pages)
			{
				p.PageBinding = null;
			}
		}

		/// <summary>
		/// The three current slots; the matching Binding properties read and write through them, so
		/// those throw once CloseBook has set the slots to null.
		/// </summary>
		public Page LeftPage { get; set; }

		public AirComixPagerBinding LeftPageBinding
		{
			get { return LeftPage.PageBinding; }
			set { LeftPage.PageBinding = value; }
		}

		public Page CenterPage { get; set; }

		public AirComixPagerBinding CenterPageBinding
		{
			get { return CenterPage.PageBinding; }
			set { CenterPage.PageBinding = value; }
		}

		public Page RightPage { get; set; }

		public AirComixPagerBinding RightPageBinding
		{
			get { return RightPage.PageBinding; }
			set { RightPage.PageBinding = value; }
		}

		/// <summary>
		/// Used for zip directories: it renders from the current page image or, if that is missing,
		/// the first image. It returns early if neither image exists or the thumbnail file is
		/// already there.
		/// </summary>
		void SaveLazyThumbnail()
		{
			string path = bookmark.ImagePathAtIndex(bookmark.Position);
			if (!PCLFile.FileExists(path))
			{
				path = bookmark.ImagePathAtIndex(0);
				if (!PCLFile.FileExists(path))
					return;
			}

			string file = bookmark.ThumbnailPath();
			if (PCLFile.FileExists(file))
				return;

			double width = 50.0 * density;
			double height = 70.0 * density;

			MakeThumbnail(path, file, (int)width, (int)height);
			DoneList.Changed = true;
		}

		/// <summary>
		/// Page bindings are released and streaming is stopped before the bookmark is saved or
		/// dropped; the last zip stream is closed at the very end, after the thumbnail step.
		/// </summary>
		public void CloseBook(bool forVolumeChange)
		{
			TappedCommand = null;
			CenterPage = null;
			LeftPage = null;
			RightPage = null;
			ClearAllPages();
			Pages.Clear();

			AirComixController.StopStreaming(bookmark);

			if (CompactBookmark)
			{
				// With CompactBookmark on, a volume change drops a bookmark sitting on its first
				// or almost-last page instead of saving it; every other path saves it.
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

			// Reaching almost the last page records the book's key in the done list, whichever way
			// the bookmark was handled.
			if (bookmark.IsAlmostLastPage())
			{
				DoneList.Add(bookmark.Key());
			}

			if (IsZipDir)
				SaveLazyThumbnail();

			LocalDataSource.CloseLastZipStream();
		}

		/// <summary>
		/// True on the first half of a left-to-right book or the last half of a right-to-left one;
		/// SaveBookmark passes it on to MakeThumbnail.
		/// </summary>
		bool LeftOrRight()
		{
			if (bookmark.LeftToRight())
				return !bookmark.IsLastHalf;
			else
				return bookmark.IsLastHalf;
		}

		/// <summary>
		/// Adds bookmark.Copy() to the list; with withImage, the bookmark image is made only when
		/// its file is missing and the current page image exists.
		/// </summary>
		void SaveBookmark(bool withImage = true)
		{
			BookmarkList.Add(bookmark.Copy());
			if (!withImage)
				return;
			
			string file = bookmark.BookmarkPath();
			if (!File.Exists(file))
			{
				string src = bookmark.ImagePathAtIndex(bookmark.Position);
				if (File.Exists(src))
				{
					double width = 50.0 * density;
					double height = 70.0 * density;

					MakeThumbnail(src, file, (int)width, (int)height, LeftOrRight());
				}
			}
		}

		string LocalString(string key)
		{
			return GetString(key);
		}

		#region INotifyPropertyChanged Properties

		public bool ShowToolbar
		{
			get { return showToolbar; }
			set { SetProperty(ref showToolbar, value); }
		}

		/// <summary>
		/// With PageDir 0 the label follows the reading direction, so a left-to-right book gets
		/// previous on the left; otherwise PageDir 2 puts previous here and any other value puts
		/// next.
		/// </summary>
		public string LeftButtonText
		{
			get
			{
				if (PageDir == 0)
				{
					if (bookmark.LeftToRight())
						return LocalString("prev_page");
					else
						return LocalString("next_page");
				}
				else
				{
					if (PageDir == 2)
						return LocalString("prev_page");
					else
						return LocalString("next_page");
				}
			}
		}

		/// <summary>
		/// Mirror of LeftButtonText, except that outside PageDir 0 it is PageDir 1 that puts
		/// previous on the right.
		/// </summary>
		public string RightButtonText
		{
			get
			{
				if (PageDir == 0)
				{
					if (bookmark.LeftToRight())
						return LocalString("next_page");
					else
						return LocalString("prev_page");
				}
				else
				{
					if (PageDir == 1)
						return LocalString("prev_page");
					else
						return LocalString("next_page");
				}
			}
		}

		/// <summary>
		/// A TouchRegionWidth of 0 falls back to 80 here and in both button bounds.
		/// </summary>
		public double ButtonWidth
		{
			get
			{
				int width = TouchRegionWidth;
				if (width == 0)
					width = 80;
				return width;
			}
		}

		public Rectangle LeftButtonBounds
		{
			get
			{
				int width = TouchRegionWidth;
				if (width == 0)
					width = 80;
				return Rectangle.FromLTRB(0, 0, width, 1);
			}
		}

		public Rectangle RightButtonBounds
		{
			get
			{
				int width = TouchRegionWidth;
				if (width == 0)
					width = 80;
				return Rectangle.FromLTRB(1, 0, width, 1);
			}
		}

		/// <summary>
		/// The toolbar starts below the status bar and is 88 tall; a status bar of 24 gives a span
		/// from 24 to 112.
		/// </summary>
		public Rectangle TopToolbarBounds
		{
			get
			{
				int y = DependencyService.Get<IRealDevice>().GetStatusbarHeight();
				return Rectangle.FromLTRB(0, y, 1, y + 88);
			}
		}

		public string BookTitle { get { return bookmark.Title(); } }

		public int TotalPage
		{
			get { return totalPage; }
			set { SetProperty(ref totalPage, value); }
		}

		public int CurrentPage
		{
			get { return currentPage; }
			set
			{
				// CurrentPosition is raised whenever the page changes or the 10000 placeholder
				// total is replaced, since either changes the counter text.
				bool changed = false;
				if (currentPage != value)
				{
					currentPage = value;
					OnPropertyChanged(nameof(CurrentPage));
					changed = true;
				}

				// 10000은 기본값
				if (IsZipDir && totalPage == 10000)
				{
					// While a zip directory still shows the placeholder, each assignment re-reads
					// the file count so that the total gets filled in once it is known.
					int count = bookmark.FileCount();
					if (totalPage != count)
					{
						TotalPage = count;
						changed = true;
					}
				}

				if (changed)
					OnPropertyChanged(nameof(CurrentPosition));
			}
		}

		public string CurrentPosition
		{
			get
			{
				// The total's digit count pads the current page, so page 7 of 120 reads 007 / 120;
				// a zip directory still at 10000 shows ? instead.
				if (IsZipDir && TotalPage == 10000)
				{
					return $"{CurrentPage} / ?";
				}
				else
				{
					string total = TotalPage.ToString();
					string current = CurrentPage.ToString("D" + total.Length);
					return $"{current} / {total}";
				}
			}
		}

		public string RotationIcon => ThemeHelper.Prefix(RotationLocked ? "rotationlock.png" : "rotation.png");
		public string DirIcon => ThemeHelper.Prefix(bookmark.LeftToRight() ? "ltr.png" : "rtl.png");
		public string BorderIcon => ThemeHelper.Prefix(UseAutoTrim ? "border.png" : "border_off.png");
		public string ShareIcon => ThemeHelper.Prefix("share.png");

		public void ToggleDir()
		{
			bookmark.ToggleReadingDirection();
			// The button labels depend on the reading direction, so they are raised along with the
			// icon.
			OnPropertyChanged(nameof(DirIcon));
			OnPropertyChanged(nameof(LeftButtonText));
			OnPropertyChanged(nameof(RightButtonText));
		}

		public void ToggleAutoTrim()
		{
			UseAutoTrim = !UseAutoTrim;
			OnPropertyChanged(nameof(BorderIcon));
		}

		public void RefreshRotationIcon()
		{
			OnPropertyChanged(nameof(RotationIcon));
		}

		public ICommand TappedCommand
		{
			get { return tappedCommand; }
			set { SetProperty(ref tappedCommand, value); }
		}

		/// <summary>
		/// Returns false without notifying when the value is equal; otherwise it stores the value,
		/// runs onChanged and only then raises PropertyChanged with the caller's property name.
		/// </summary>
		protected bool SetProperty<T>(ref T backingStore, T value,
			[CallerMemberName]string propertyName = "",
			Action onChanged = null)
		{
			if (EqualityComparer<T>.Default.Equals(backingStore, value))
				return false;

			backingStore = value;
			onChanged?.Invoke();
			OnPropertyChanged(propertyName);
			return true;
		}

		#endregion

		#region INotifyPropertyChanged implementation
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion
	}
}
