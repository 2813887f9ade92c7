/*
 * Base page that links page lifecycle events to OnResume and OnPause hooks, shows localized
 * dialogs, and sends tap, click and selection events to page methods found by reflection.
 * OnAppearing passes true to OnResume only on the first appearance and false afterwards, while
 * LoadPage and OnResumeSpare call the same hook directly. The Auto*Event handlers look up a
 * non-public instance method named by the sender's StyleId and run it inside SafeButtonHandler.
 * SafeButtonHandler skips the action while pageLocker is locked or when buttonLocker cannot be
 * entered.
 */
using System;
using System.Text;
using Xamarin.Forms;
using AirComixPCL;
using Melvibex.PCLController;
using System.Threading.Tasks;
using Xamarin.Essentials;
using AppCenterCrashes = Microsoft.AppCenter.Crashes.Crashes;
using System.Threading;
using System.Reflection;

namespace AirComixForms {
	public class AirComixPage : ContentPage, IPageUI {
		bool first = true;
		protected BitLocker buttonLocker = new BitLocker();
		protected BitLocker pageLocker = new BitLocker();

		protected App app => Xamarin.Forms.Application.Current as App;

		public bool IsRootPage => Navigation.NavigationStack[0] == this;

		/// <summary>
		/// Uses OfflineListPage when bookmark.IsOffline() returns true, and OnlineListPage
		/// otherwise.
		/// </summary>
		protected Task PushListPage(AirComixBookmark bookmark, bool animated) {
			if (bookmark.IsOffline()) {
				var page = new OfflineListPage(bookmark);
				return Navigation.PushAsync(page, animated);
			} else {
				var page = new OnlineListPage(bookmark);
				return Navigation.PushAsync(page, animated);
			}
		}

		public virtual void OAuthCallback(Uri uri) {
		}

		protected virtual void OnResume(bool first) {
		}

		protected virtual void OnPause() {
		}

		public bool LoadPageCalled { get; set; }
		public void LoadPage() => OnResume(true);
		public void OnResumeSpare() => OnResume(false);

		/// <summary>
		/// The field is read before it is cleared, so the first appearance passes true and every
		/// later one passes false.
		/// </summary>
		protected override void OnAppearing() {
			base.OnAppearing();

			if (first) {
				OnResume(first);
				first = false;
			} else {
				OnResume(first);
			}
		}

		protected override void OnDisappearing() {
			base.OnDisappearing();

			OnPause();
		}

		public Task Browse(string url) {
			return Browser.OpenAsync(url, BrowserLaunchMode.SystemPreferred);
		}

		public Task Browse(Uri url) {
			return Browser.OpenAsync(url, BrowserLaunchMode.SystemPreferred);
		}

		public IDisposable ShowWaiting() {
			return DependencyService.Get<IRealDevice>().ShowLoading(PCLLocal.GetString("waiting"), null);
		}

		public IDisposable ShowWaiting(out CancellationToken token) {
			var source = new CancellationTokenSource();
			token = source.Token;

			// The loading UI gets source.Cancel as its cancel action, so cancelling there signals
			// the token handed back to the caller.
			return DependencyService.Get<IRealDevice>().ShowLoading(PCLLocal.GetString("cancel"), source.Cancel);
		}

		public virtual Task<string> LoadHtmlAsync(string url, CancellationToken token) {
			return Task.FromResult("");
		}

		public Task<string> LoadPushId() {
			return Task.FromResult("");
		}

		/// <summary>
		/// Each DialogButtons value maps the platform answer to a DialogResult, and any value not
		/// handled below returns Cancel.
		/// </summary>
		public async Task<DialogResult> ShowMessageBox(string text, DialogButtons buttons = DialogButtons.OK) {
			if (buttons == DialogButtons.OK) {
				await DisplayAlert("", text, PCLLocal.GetString("ok"));
				return DialogResult.OK;
			} else if (buttons == DialogButtons.OKCancel) {
				if (await DisplayAlert("", text, PCLLocal.GetString("ok"), PCLLocal.GetString("cancel")))
					return DialogResult.OK;
				else
					return DialogResult.Cancel;
			} else if (buttons == DialogButtons.YesNo) {
				if (await DisplayAlert("", text, PCLLocal.GetString("yes"), PCLLocal.GetString("no")))
					return DialogResult.Yes;
				else
					return DialogResult.No;
			} else if (buttons == DialogButtons.OKNoAsk) {
				// The "noask" caption is the accept button here, so accepting gives NoAsk and the
				// "ok" button gives OK.
				if (await DisplayAlert("", text, PCLLocal.GetString("noask"), PCLLocal.GetString("ok")))
					return DialogResult.NoAsk;
				return DialogResult.OK;
			} else if (buttons == DialogButtons.YesNoNoAsk) {
				// The action sheet returns the index of the picked item: 0 is Yes and 2 is NoAsk.
				// Index 1, or -1 from the cancel button, falls through to No.
				int i = await ShowActionSheetAsync(text, PCLLocal.GetString("yes"), PCLLocal.GetString("no"), PCLLocal.GetString("noask"));
				if (i == 0) return DialogResult.Yes;
				if (i == 2) return DialogResult.NoAsk;
				return DialogResult.No;
			}

			return DialogResult.Cancel;
		}

		public async Task<int> ShowActionSheetAsync(string title, params string[] items) {
			var cancel = PCLLocal.GetString("cancel");
			var str = await DisplayActionSheet(title, cancel, null, items);
			// Array.IndexOf gives -1 when the result is the cancel caption or any string not in
			// items.
			int n = Array.IndexOf(items, str);

			return n;
		}

		public Task<string> ShowActionSheetAsync2(string title, params string[] items) {
			var cancel = PCLLocal.GetString("cancel");
			return DisplayActionSheet(title, cancel, null, items);
		}

		public void ShowToast(string text, bool shortOrLong, bool centerOrBottom) {
			DependencyService.Get<IRealDevice>().ShowToast(text, shortOrLong, centerOrBottom);
		}

		/// <summary>
		/// A maxLength of -1 is passed unchanged to DisplayPromptAsync.
		/// </summary>
		public Task<string> ShowInputBox(string title, string placeHolder = null, string text = "", int maxLength = -1) {
			return DisplayPromptAsync("", title, PCLLocal.GetString("ok"), PCLLocal.GetString("cancel"), placeHolder
				, maxLength, null, text);
		}

		protected async Task SafeButtonHandler(Func<Task> asyncAction) {
			if (pageLocker.Locked) return;

			if (!this.buttonLocker.TryEnter()) return;
			try {
				// The 100 ms wait runs while the lock is still held, so taps that arrive just
				// after the action finishes are dropped.
				await asyncAction();

				await Task.Delay(100);
			} catch (Exception ex) {
				// Exceptions are reported to App Center and not rethrown, and the finally block
				// always releases the lock.
				AppCenterCrashes.TrackError(ex);
			} finally {
				this.buttonLocker.Exit();
			}
		}

		protected void AutoItemTapEvent(object sender, ItemTappedEventArgs args) {
			PCLUtil.SupressWarning(SafeButtonHandler(async () => {
				MethodInfo m = null;
				if (sender is Element element) {
					var name = element.StyleId;
					// The target must be a non-public instance method that takes (sender, args). A
					// sender that is not an Element, or a StyleId that matches no method, does
					// nothing.
					m = this.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic);
				}
				if (m == null) return;

				// The result is awaited only when the method returns a Task, so a void handler
				// finishes when Invoke returns.
				if (m.Invoke(this, new object[] { sender, args }) is Task task)
					await task;
			}));
		}

		protected void AutoClickEvent(object sender, EventArgs args) {
			PCLUtil.SupressWarning(SafeButtonHandler(async () => {
				MethodInfo m = null;
				if (sender is Element element) {
					var name = element.StyleId;
					m = this.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic);
				}
				if (m == null) return;

				if (m.Invoke(this, new object[] { sender, args }) is Task task)
					await task;
			}));
		}

		protected void AutoSelectEvent(object sender, SelectionChangedEventArgs args) {
			if (sender is CollectionView collectionView)
				collectionView.SelectedItem = null;
			// The deselect above raises this event again with nothing selected; that event is
			// dropped, so it cannot take the button lock before the real selection is dispatched.
			if (args.CurrentSelection.Count == 0) return;
			PCLUtil.SupressWarning(SafeButtonHandler(async () => {
				MethodInfo m = null;
				if (sender is Element element) {
					var name = element.StyleId;
					// This lookup adds FlattenHierarchy but otherwise works like the tap and click
					// handlers.
					m = this.GetType().GetMethod(name, BindingFlags.FlattenHierarchy| BindingFlags.Instance | BindingFlags.NonPublic);
				}
				if (m == null) return;

				if (m.Invoke(this, new object[] { sender, args }) is Task task)
					await task;
			}));
		}
	}
}
