/*
 * Shows one book in a three-slot pager (left, center, right) and keeps the pager in step with the
 * bookmark's position. The constructor holds buttonLocker until OpenBook has loaded the book and
 * bound the pages. Taps, buttons, the slider and pager swipes all end in MovePage, which advances
 * the bookmark through the controller. The view model then shifts or resets its slots, and
 * BindPages fills any slot left empty. When a move fails at the book's edge, the volume option can
 * open the previous or next book, which closes this page through CloseBook(true). pagerLocker
 * serializes page moves, and closeLocker, once taken, makes most handlers return at once.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Essentials;

using Melvibex.PCLController;
using static Melvibex.PCLController.LocalzedPageUI;
using AirComixPCL;

namespace AirComixForms
{
	public partial class BookPage : AirComixPage
	{
		/// <summary>
		/// Taken by CloseBook and never released in this page, so every handler that checks it
		/// ignores input for the rest of the page's life.
		/// </summary>
		BitLocker closeLocker = new BitLocker();
		IRealDevice device = DependencyService.Get<IRealDevice>();
		Color mainColor = ThemeHelper.Color("MainColor");
		int touchRegionWidth = AirComixOption.TouchRegionWidth;
		int touchRegionHeight = AirComixOption.TouchRegionHeight;
		double density = AirComixController.density;
		/// <summary>
		/// Held for the length of one page move; ScrollToLeft, ScrollToRight and both pager event
		/// handlers skip their work while it is held, and CloseBook polls it until it is free.
		/// </summary>
		BitLocker pagerLocker = new BitLocker();

		/// <summary>
		/// Stays false until OpenBook ends, so size and pager events raised during the first layout
		/// do not rebind or move pages.
		/// </summary>
		bool bookOpen = false;
		bool HasNotch = false;
		AirComixBookmark bookmark;
		BookViewModel vm;

		public BookPage(AirComixBookmark bookmark)
		{
			// Released only at the end of OpenBook, so buttons and taps do nothing before the book
			// is loaded.
			buttonLocker.TryEnter();
			if (AirComixOption.RotationLocked)
			{
				device.LockOrientation(AirComixOption.LockedOrientation);
			}
			InitializeComponent();
			SizeChanged += Handle_SizeChanged;
			brightSlider.Value = AirComixOption.ScreenBrightness;
			this.bookmark = bookmark;
			vm = new BookViewModel(bookmark);
			vm.TappedCommand = new Command<Point>(OnTapped);
			BindingContext = vm;
			// Page numbers start at 1, since PageSlider_TouchUpInside subtracts 1 to get the
			// bookmark position; with a maximum of 1 or less there is nothing to slide, so the
			// slider is disabled.
			if (pageSlider.Maximum > 1)
			{
				pageSlider.Minimum = 1;
			}
			else
			{
				pageSlider.IsEnabled = false;
			}
			// Jumps to the center item without animation so the pager opens on the current page
			// rather than its first item.
			pager.IsScrollAnimated = false;
			pager.CurrentItem = vm.CenterPage;
			if (AirComixOption.Keepscreen)
			{
				DeviceDisplay.KeepScreenOn = true;
			}
		}

		public void OnApplicationSleep()
		{
			// While closing, the bookmark is left alone; otherwise a copy is saved and zip
			// streaming stops.
			if (closeLocker.Locked)
			{
				return;
			}
			BookmarkList.Add(bookmark.Copy());
			AirComixController.StopZipStreaming();
		}

		void Handle_SizeChanged(object sender, EventArgs e)
		{
			if (bookOpen == false || closeLocker.Locked)
			{
				return;
			}
			// Rebinds only when Resize returns true; on notched devices the status bar follows the
			// toolbar in landscape and is always shown in portrait.
			if (AirComixController.Resize(pager.Width, pager.Height))
			{
				if (HasNotch)
				{
					if (pager.Width > pager.Height)
					{
						device.SetStatusbarVisible(vm.ShowToolbar);
					}
					else
					{
						device.SetStatusbarVisible(true);
					}
					device.SetStatusbarBackgroundColor(vm.ShowToolbar ? mainColor : Color.Black);
				}
				Rebind();
			}
		}

		/// <summary>
		/// Zip-dir books bind at once. Otherwise a saved position past the end is clamped: with 10
		/// files and position 12, position becomes 9, the page number 10, and pages are bound only
		/// if the image load succeeds. With 0 files nothing is bound.
		/// </summary>
		private async Task PositionCheckAndBindPage(CancellationToken token)
		{
			if (vm.IsZipDir == false)
			{
				BindPages();
				return;
			}
			int items = bookmark.FileCount();
			if (items == 0) // nothing
			{
				return;
			}
			if (bookmark.Position < items)
			{
				BindPages();
				return;
			}
			bookmark.Position = bookmark.FileCount() - 1;
			bookmark.IsLastHalf = false;
			vm.CurrentPage = bookmark.Position + 1;
			if (await AirComixController.LoadImage2(this, bookmark, 2, false, token))
			{
				BindPages();
			}
		}

		/// <summary>
		/// Fills only empty slots, so bindings kept by vm.ShiftPage survive. Without a center
		/// binding it returns before streaming, and callers check for that and Refresh.
		/// </summary>
		private void BindPages()
		{
			if (vm.CenterPageBinding == null)
			{
				vm.CenterPageBinding = AirComixPagerBinding.CurrentPage(bookmark);
			}
			if (vm.CenterPageBinding == null)
			{
				return;
			}
			var size = vm.CenterPageBinding.Size;
			// A WebToon center page gets no side bindings; streaming still starts.
			if (size == AirComixPageSize.WebToon)
			{
				AirComixController.Streaming(bookmark);
				return;
			}
			if (vm.RightPageBinding == null)
			{
				// In LTR the right slot holds the next page and the left slot the previous one;
				// RTL swaps them.
				vm.RightPageBinding = LTR ? AirComixPagerBinding.NextPage(bookmark, size) : AirComixPagerBinding.PrevPage(bookmark, size);
			}
			if (vm.LeftPageBinding == null)
			{
				vm.LeftPageBinding = LTR ? AirComixPagerBinding.PrevPage(bookmark, size) : AirComixPagerBinding.NextPage(bookmark, size);
			}
			AirComixController.Streaming(bookmark);
		}

		/// <summary>
		/// Empty slots report Unknown, so MovePage can always pass a size to the controller.
		/// </summary>
		AirComixPageSize CenterPageSize { get { return vm.CenterPageBinding?.Size ?? AirComixPageSize.Unknown; } }
		AirComixPageSize LeftPageSize { get { return vm.LeftPageBinding?.Size ?? AirComixPageSize.Unknown; } }
		AirComixPageSize RightPageSize { get { return vm.RightPageBinding?.Size ?? AirComixPageSize.Unknown; } }

		/// <summary>
		/// 페이지를 순서상에 맞춤
		/// 페이지를 넘긴다거나 새로고침 등으로 인덱스가 재조정되면 호출해야 함
		/// </summary>
		/// <param name="animated">페이지를 촤라락 넘기며 정리할지 아니면 바로 정리할지</param>
		private void ScrollToCenter(bool animated)
		{
			pager.ScrollTo(vm.CenterPage, position: ScrollToPosition.Center, animate: animated);
		}

		void ScrollUp(int pageIndex)
		{
			// pageIndex is ignored; ScrollUp and ScrollDown only pick a side.
			ScrollToLeft();
		}

		void ScrollDown(int pageIndex)
		{
			ScrollToRight();
		}

		/// <summary>
		/// Vertical mode always counts as left to right, whatever the bookmark's direction.
		/// </summary>
		public bool LTR { get => AirComixController.VerticalMode || bookmark.LeftToRight(); }

		public void LeftButtonClicked(object sender, EventArgs args)
		{
			if (buttonLocker.Locked || pagerLocker.Locked || closeLocker.Locked)
			{
				return;
			}
			// Maps the left side to a scroll direction by PageDir, landscape mode and LTR. For
			// example, PageDir 0 in portrait goes left, and PageDir 1 in portrait with LTR goes
			// right.
			if (AirComixOption.PageDir == 0) // LTR
			{
				if (AirComixController.LandscapeMode)
				{
					if (LTR)
					{
						ScrollUp(0);
					}
					else
					{
						ScrollDown(0);
					}
				}
				else
				{
					ScrollToLeft();
				}
			}
			else if (AirComixOption.PageDir == 1 || AirComixOption.PageDir == 3) // LTR 90, LTR 270
			{
				if (AirComixController.LandscapeMode)
				{
					if (LTR)
					{
						ScrollDown(2);
					}
					else
					{
						ScrollDown(0);
					}
				}
				else
				{
					if (LTR)
					{
						ScrollToRight();
					}
					else
					{
						ScrollToLeft();
					}
				}
			}
			else  // to UP / RTL / RTL 90 / RTL 270
			{
				if (AirComixController.LandscapeMode)
				{
					if (LTR)
					{
						ScrollUp(0);
					}
					else
					{
						ScrollUp(2);
					}
				}
				else
				{
					if (LTR)
					{
						ScrollToLeft();
					}
					else
					{
						ScrollToRight();
					}
				}
			}
		}

		public void RightButtonClicked(object sender, EventArgs args)
		{
			if (buttonLocker.Locked || pagerLocker.Locked || closeLocker.Locked)
			{
				return;
			}
			// Mirrors LeftButtonClicked: PageDir 0 in portrait goes right, and PageDir 2 in
			// portrait with RTL goes left.
			if (AirComixOption.PageDir == 0) // LTR
			{
				if (AirComixController.LandscapeMode)
				{
					if (LTR)
					{
						ScrollDown(2);
					}
					else
					{
						ScrollUp(2);
					}
				}
				else
				{
					ScrollToRight();
				}
			}
			else if (AirComixOption.PageDir == 2 || AirComixOption.PageDir == 3) // RTL, LTR 270  === 좌우가 뒤집힘
			{
				if (AirComixController.LandscapeMode)
				{
					if (LTR)
					{
						ScrollDown(2);
					}
					else
					{
						ScrollDown(0);
					}
				}
				else
				{
					if (LTR)
					{
						ScrollToRight();
					}
					else
					{
						ScrollToLeft();
					}
				}
			}
			else // UP, RTL 90, RTL 270
			{
				if (AirComixController.LandscapeMode)
				{
					if (LTR)
					{
						ScrollUp(0);
					}
					else
					{
						ScrollUp(2);
					}
				}
				else
				{
					if (LTR)
					{
						ScrollToLeft();
					}
					else
					{
						ScrollToRight();
					}
				}
			}
		}

		// 페이저 빠른 전진
		void PageSlider_TouchUpInside(object sender, EventArgs e)
		{
			if (closeLocker.Locked)
			{
				return;
			}
			// Slider value 5 gives position 4; IsLastHalf is cleared so the new page starts from
			// its first half. If the position is unchanged, only the shown page number is
			// resynced.
			int value = (int)pageSlider.Value; // 1<=
			if (bookmark.Position != value - 1)
			{
				bookmark.Position = value - 1;
				bookmark.IsLastHalf = false;
				vm.CurrentPage = value;
				Rebind();
			}
			else
			{
				if (vm.CurrentPage != value)
				{
					vm.CurrentPage = value;
				}
			}
		}

		async Task AutoTrimClicked(object sender, EventArgs args)
		{
			// The toast reads the option after the toggle and rebind, so it shows the new state.
			vm.ToggleAutoTrim();
			await Rebind();

			if (AirComixOption.UseAutoTrim)
			{
				LocalzedPageUI.ShowLocalizedToast(this, "tooltip_border_on", true, true);
			}
			else
			{
				LocalzedPageUI.ShowLocalizedToast(this, "tooltip_border_off", true, true);
			}
		}

		void SetToolbarVisible(bool visible)
		{
			vm.ShowToolbar = visible;
			// Background follows the toolbar (main color when shown, black when hidden);
			// visibility itself changes only without a notch or in landscape.
			device.SetStatusbarBackgroundColor(vm.ShowToolbar ? mainColor : Color.Black);
			if (HasNotch == false || DeviceDisplay.MainDisplayInfo.Orientation == DisplayOrientation.Landscape)
			{
				device.SetStatusbarVisible(vm.ShowToolbar);
			}
		}

		void OnTapped(Point point)
		{
			if (closeLocker.Locked)
			{
				return;
			}
			// Coordinates are divided by density before they are compared with the region sizes.
			// With density 2 and width 60, a tap at X 100 gives 50 and counts as left; the middle
			// band toggles the toolbar.
			double px = point.X / density;
			if (px < touchRegionWidth)
			{
				LeftButtonClicked(null, null);
			}
			else if (px > pager.Width - touchRegionWidth)
			{
				RightButtonClicked(null, null);
			}
			else if (touchRegionHeight > 0)
			{
				double py = point.Y / density;
				if (py < touchRegionHeight)
				{
					PrevButtonClicked();
				}
				else if (py > pager.Height - touchRegionHeight)
				{
					NextButtonClicked();
				}
				else
				{
					SetToolbarVisible(!vm.ShowToolbar);
				}
			}
			else
			{
				SetToolbarVisible(!vm.ShowToolbar);
			}
		}

		// Adaption for book controlling

		public void NextButtonClicked()
		{
			if (buttonLocker.Locked || pagerLocker.Locked || closeLocker.Locked)
			{
				return;
			}
			// Next is rightward in LTR and leftward in RTL; PrevButtonClicked is the reverse.
			if (LTR)
			{
				ScrollToRight();
			}
			else
			{
				ScrollToLeft();
			}
		}

		public void PrevButtonClicked()
		{
			if (buttonLocker.Locked || pagerLocker.Locked || closeLocker.Locked)
			{
				return;
			}
			if (LTR)
			{
				ScrollToLeft();
			}
			else
			{
				ScrollToRight();
			}
		}

		/// <summary>
		/// 새로운 책에 대한 세팅
		/// </summary>
		public async Task OpenBook()
		{
			// A hidden toolbar takes its visibility from the saved option.
			if (vm.ShowToolbar == false)
			{
				SetToolbarVisible(AirComixOption.ShowToolbar);
			}
			CancellationToken token;
			// The waiting view supplies the token passed to every load step and is dismissed when
			// the block ends.
			using (ShowWaiting(out token))
			{
				if (await AirComixController.OpenBook2(this, bookmark, pager.Width, pager.Height, token))
				{
					await PositionCheckAndBindPage(token);
					if (vm.IsZipDir == true)
					{
						// The page number is set only when GetLazyFileCount does not return -1.
						if (bookmark.GetLazyFileCount() != -1)
						{
							vm.CurrentPage = bookmark.Position + 1;
						}
					}
				}
			}
			// Runs even when opening fails, so the button lock is freed and CloseBook's wait can
			// end.
			bookOpen = true;
			buttonLocker.Exit();
		}

		/// <summary>
		/// 책 보기 끄기
		/// </summary>
		async Task CloseBook(bool forVolumeChange)
		{
			// Only the first call proceeds; later calls return at once.
			if (closeLocker.TryEnter() == false)
			{
				return;
			}
			// Polls every millisecond until neither the button lock nor the pager lock is held.
			var waitTask = Task.Run(async () =>
			{
				while (buttonLocker.Locked || pagerLocker.Locked)
				{
					await Task.Delay(1);
				}
				return true;
			});
			// A normal close waits for that before popping. For a volume change, the wait comes
			// before HideBook in LTR books and after the next volume opens in RTL books.
			if (forVolumeChange == false)
			{
				await waitTask;
			}
			bookOpen = false;
			if (forVolumeChange == false)
			{
				await Navigation.PopModalAsync();
				await AirComixController.CloseBook(bookmark, null);
				return;
			}
			if (bookmark.LeftToRight())
			{
				await waitTask;
			}
			await AirComixController.HideBook(bookmark);
			// Popped once the book is hidden: the list page under it follows the volume link as
			// soon as it reappears, and the next volume's streaming must not be stopped by HideBook.
			var navTask = Navigation.PopModalAsync();
			await navTask;
			var page = await AirComixController.OpenBookForVolumeChange();
			if (bookmark.LeftToRight() == false)
			{
				await waitTask;
			}
			// Passes the opened page's title to the controller, or an empty string when none was
			// opened.
			await AirComixController.CloseBook(bookmark, page == null ? "" : Helper.GetTitle(page));
		}

		/// <summary>
		/// 같은 책 다시 열기
		/// </summary>
		async Task Refresh(bool forceReload)
		{
			CancellationToken token;
			using (ShowWaiting(out token))
			{
				// A forced reload clears every page; otherwise only the current ones are cleared
				// before the images load again.
				if (forceReload)
				{
					vm.ClearAllPages();
				}
				else
				{
					vm.ClearCurrentPages();
				}

				if (await AirComixController.LoadImage2(this, bookmark, 2, forceReload, token))
				{
					await PositionCheckAndBindPage(token);
				}
			}
		}

		bool MovePage(int pageIndex)
		{
			// Index 0 is the left side, any other index the right; LTR decides whether a side
			// means previous or next.
			if (pageIndex == 0) // left
			{
				if (LTR)
				{
					var ret = AirComixController.ToPrevPage(bookmark, CenterPageSize, LeftPageSize);
					// A successful step back onto a WebToon page in two-page mode clears all pages
					// so they are rebound from scratch.
					if (ret && AirComixController.TwoPageMode && LeftPageSize == AirComixPageSize.WebToon)
					{
						vm.ClearAllPages();
					}
					return ret;
				}
				return AirComixController.ToNextPage(bookmark, CenterPageSize); // 우방향이므로 오른쪽 페이지 이동인 next를 호출
			}
			else // right
			{
				if (LTR)
				{
					return AirComixController.ToNextPage(bookmark, CenterPageSize);
				}
				var ret = AirComixController.ToPrevPage(bookmark, CenterPageSize, RightPageSize);
				if (ret && AirComixController.TwoPageMode && RightPageSize == AirComixPageSize.WebToon)
				{
					vm.ClearAllPages();
				}
				return ret;
			}
		}

		async Task ShiftPage(int pageIndex)
		{
			// On success the view model shifts its slots and BindPages fills the gaps; if no
			// center binding results, the pages are reloaded.
			if (MovePage(pageIndex))
			{
				vm.CurrentPage = bookmark.Position + 1;
				vm.ShiftPage(pageIndex);
				BindPages();
				if (vm.CenterPageBinding == null)
				{
					await Refresh(false);
				}
				return;
			}

			// A failed move means the book's edge was reached; unless the option is NOTMOVE, the
			// left side opens the previous book in LTR and the next book in RTL.
			if (AirComixOption.VolumeOption == AXVol.NOTMOVE)
			{
				return;
			}
			await SafeButtonHandler(async () =>
			{
				if (LTR)
				{ // LTR
					if (pageIndex == 0) // 첫번째
					{
						await PrevBookButtonClicked();
					}
					else // 두번째
					{
						await NextBookButtonClicked();
					}
				}
				else
				{ //RTL
					if (pageIndex == 0) // 첫번째
					{
						await NextBookButtonClicked();
					}
					else // 두번째
					{
						await PrevBookButtonClicked();
					}
				}
			});
		}

		void ScrollToLeft()
		{
			// Without animation the page moves at once under pagerLocker, released when ShiftPage
			// completes in any state. With animation the pager scrolls, and its event handlers do
			// the move.
			if (AirComixOption.NoPagingAnimation)
			{
				if (pagerLocker.TryEnter() == false)
				{
					return;
				}
				ShiftPage(0).ContinueWith((x) => pagerLocker.Exit());
				return;
			}
			pager.ScrollTo(vm.LeftPage, position: ScrollToPosition.MakeVisible);
		}

		void ScrollToRight()
		{
			if (AirComixOption.NoPagingAnimation)
			{
				if (pagerLocker.TryEnter() == false)
				{
					return;
				}
				ShiftPage(2).ContinueWith((x) => pagerLocker.Exit());
				return;
			}
			pager.ScrollTo(vm.RightPage, position: ScrollToPosition.MakeVisible);
		}

		async void pager_PositionChanged(object sender, PositionChangedEventArgs e)
		{
			if (bookOpen == false || closeLocker.Locked)
			{
				return;
			}
			if (pagerLocker.TryEnter() == false)
			{
				return;
			}
			try
			{
				if (e.CurrentPosition == e.PreviousPosition)
				{
					return;
				}
				// A higher position means a move to the right (index 2), a lower one to the left
				// (index 0).
				int pageIndex = e.CurrentPosition > e.PreviousPosition ? 2 : 0;
				if (MovePage(pageIndex))
				{
					vm.CurrentPage = bookmark.Position + 1;
					// Slots are rebuilt around the new position rather than shifted, since the
					// pager has already scrolled.
					vm.ResetCurrentPages(e.CurrentPosition);
					BindPages();
					if (vm.CenterPageBinding == null)
					{
						await Refresh(false);
					}
					return;
				}

				if (AirComixOption.VolumeOption != AXVol.NOTMOVE)
				{
					await SafeButtonHandler(async () =>
					{
						if (LTR)
						{ // LTR
							if (pageIndex == 0) // 왼쪽
							{
								await PrevBookButtonClicked();
							}
							else // 오른쪽
							{
								await NextBookButtonClicked();
							}
						}
						else //RTL
						{
							if (pageIndex == 0) // 왼쪽
							{
								await NextBookButtonClicked();
							}
							else // 오른쪽
							{
								await PrevBookButtonClicked();
							}
						}
					});
				}

				// When the move fails, the pager scrolls back to the center unless the page is
				// closing.
				if (closeLocker.Locked == false)
				{
					ScrollToCenter(true);
				}
			}
			finally
			{
				pagerLocker.Exit();
			}
		}

		async void PageMoved(object sender, CurrentItemChangedEventArgs e)
		{
			if (bookOpen == false || closeLocker.Locked)
			{
				return;
			}
			if (pagerLocker.TryEnter() == false)
			{
				return;
			}
			try
			{
				// Only the left or right item counts; the center or any other item is ignored.
				int pageIndex = 1;
				var views = e.CurrentItem as Page;
				if (ReferenceEquals(views, vm.RightPage))
				{
					pageIndex = 2;
				}
				else if (ReferenceEquals(views, vm.LeftPage))
				{
					pageIndex = 0;
				}
				else
				{
					return;
				}
				if (MovePage(pageIndex))
				{
					vm.CurrentPage = bookmark.Position + 1;
					vm.ResetCurrentPages(views);
					BindPages();
					if (vm.CenterPageBinding == null)
					{
						await Refresh(false);
					}
					return;
				}

				if (AirComixOption.VolumeOption != AXVol.NOTMOVE)
				{
					await SafeButtonHandler(async () =>
					{
						if (LTR)
						{ // LTR
							if (pageIndex == 0) // 왼쪽
							{
								await PrevBookButtonClicked();
							}
							else // 오른쪽
							{
								await NextBookButtonClicked();
							}
						}
						else //RTL
						{
							if (pageIndex == 0) // 왼쪽
							{
								await NextBookButtonClicked();
							}
							else // 오른쪽
							{
								await PrevBookButtonClicked();
							}
						}
					});
				}

				if (closeLocker.Locked == false)
				{
					ScrollToCenter(true);
				}
			}
			finally
			{
				pagerLocker.Exit();
			}

		}

		async Task Rebind()
		{
			// All slots are reset, bound again and shown without animation; a missing center
			// binding triggers a reload.
			vm.ResetAllPages();
			BindPages();
			ScrollToCenter(false);
			if (vm.CenterPageBinding == null)
			{
				await Refresh(false);
			}
		}

		async Task RefreshButtonClicked(object sender, EventArgs e)
		{
			await Refresh(true);
		}

		async Task PrevBookButtonClicked(object sender = null, EventArgs e = null)
		{
			// sender is null when a page move calls this rather than a button; CloseBook is not
			// awaited.
			if (await AirComixController.PrevBookClicked(this, bookmark, sender == null))
			{
				CloseBook(true).SupressWarning();
			}
		}

		async Task NextBookButtonClicked(object sender = null, EventArgs e = null)
		{
			if (await AirComixController.NextBookClicked(this, bookmark))
			{
				CloseBook(true).SupressWarning();
			}
		}

		async Task DirButtonClicked(object sender, EventArgs e)
		{
			vm.ToggleDir();
			await Rebind();
			Melvibex.PCLController.LocalzedPageUI.ShowLocalizedToast(this, bookmark.LeftToRight() ? "tooltip_ltr" : "tooltip_rtl", true, true);
		}

		void Handle_ValueChanged(object sender, ValueChangedEventArgs e)
		{
			if (closeLocker.Locked)
			{
				return;
			}
			double setValue = e.NewValue;
			// A slider value of 0 is sent and saved as -1.
			if (setValue == 0)
			{
				setValue = -1; // 시스템 밝기를 따름
			}
			device.SetScreenBrightness(setValue);
			AirComixOption.ScreenBrightness = (float)setValue;
		}
		void RotationButtonClicked(object sender, EventArgs e)
		{
			// Unlocked (-1) becomes locked to the current rotation; any locked value becomes -1.
			int oldValue = AirComixOption.LockedOrientation;
			int newValue = -1;
			if (oldValue == -1)
			{
				newValue = (int)DeviceDisplay.MainDisplayInfo.Rotation;
			}
			AirComixOption.LockedOrientation = newValue;
			device.LockOrientation(newValue);
			vm.RefreshRotationIcon();
			LocalzedPageUI.ShowLocalizedToast(this, AirComixOption.RotationLocked ? "tooltip_rotation_locked" : "tooltip_rotation_unlocked", true, true);
		}

		async Task ShareButtonClicked(object sender, EventArgs e)
		{
			// Copies the center page's first path to the capture path, overwriting it, and shares
			// the copy; without a center binding nothing happens.
			var fromFilePath = vm.CenterPageBinding?.Path1;
			if (File.Exists(fromFilePath))
			{
				String toFilePath = AirComixPath.CapturePath;
				File.Copy(fromFilePath, toFilePath, true);
				if (File.Exists(toFilePath) == true)
				{
					await Xamarin.Essentials.Share.RequestAsync(new Xamarin.Essentials.ShareFileRequest
					{
						File = new ShareFile(toFilePath)
					});
				}
			}
		}

		protected override bool OnBackButtonPressed()
		{
			// Returning true keeps the system from popping the page; CloseBook pops it.
			CloseBook(false).SupressWarning();
			return true;
		}

		async Task CloseButtonClicked(object sender, EventArgs e)
		{
			// Not awaited, as from the back button: CloseBook waits until the button lock this
			// handler holds is free.
			CloseBook(false).SupressWarning();
		}
	}
}
