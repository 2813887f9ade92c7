/*
 * Carries out device-level requests from shared code on Android. These cover screen and status bar
 * control, orientation locking, toasts, a loading dialog, storage paths, image helpers, mail, and
 * the tab bar's badge and ad strip. Most methods act on the foreground activity from
 * CrossCurrentActivity, so one has to be running; SetBadge, ShowMeTheMoney and DarkModeChanged
 * check for a missing one. Density and status bar height are cached in fields on first use, with
 * zero meaning not yet read. The tab bar methods find the BottomNavigationView with id tabbar and
 * edit the native view tree around it.
 */
using Google.Android.Material.BottomNavigation;
using Plugin.CurrentActivity;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using Android.App;
using Android.Content;
using Android.Net;

namespace AirComixForms.Droid
{
	public class RealDevice : Melvibex.PCLController.IRealDevice
	{
		/// <summary>
		/// A status bar taller than 24 dp counts as a notch, on versions after Marshmallow. E.g. 84
		/// px at density 3 is 28 dp, giving true; 72 px is 24 dp, giving false.
		/// </summary>
		public bool HasNotch()
		{
			if (Android.OS.Build.VERSION.SdkInt <= Android.OS.BuildVersionCodes.M)
			{
				return false;
			}
			return (GetStatusbarHeight() > 24);
		}

        /// <summary>
        /// Ends the process at once with status 0, without the normal activity shutdown.
        /// </summary>
        public void ExitApp()
		{
			Java.Lang.JavaSystem.Exit(0);
		}
		/// <summary>
		/// Shows text as a red badge on the fourth tab (menu item index 3), or hides it for null or
		/// empty text.
		/// </summary>
		public void SetBadge(string text)
		{
			var activity = CrossCurrentActivity.Current.Activity;
			if (activity == null)
			{
				return;
			}
			Android.Widget.TextView textView = null;
			var bottomNavigationView = activity?.FindViewById<BottomNavigationView>(Resource.Id.tabbar);
			if (bottomNavigationView == null)
			{
				return;
			}

			// The menu view is searched among all descendants of the tab bar; SingleOrDefault
			// expects at most one match.
			var children = GetAllChildViews(bottomNavigationView);
			var bottomNavigationView2 = children.SingleOrDefault((x) => x is BottomNavigationMenuView) as BottomNavigationMenuView;
			if (bottomNavigationView2 != null)
			{
				var bottomNavigationItemView = bottomNavigationView2.GetChildAt(3) as BottomNavigationItemView;
				// The badge is appended as the item's last child, so a later call finds it here
				// and reuses it instead of adding another.
				var tv1 = bottomNavigationItemView.GetChildAt(bottomNavigationItemView.ChildCount - 1) as Android.Widget.TextView;
				if (tv1 != null)
				{
					textView = tv1;
				}
				else
				{
					textView = new Android.Widget.TextView(activity);
					// It starts invisible; the block below sets visibility from the text.
					textView.Visibility = Android.Views.ViewStates.Invisible;

					textView.Gravity = Android.Views.GravityFlags.Center;
					textView.SetTextColor(Android.Graphics.Color.White);
					textView.SetBackgroundResource(Resource.Drawable.round_red);
					textView.SetTypeface(textView.Typeface, Android.Graphics.TypefaceStyle.Bold);
					textView.SetTextSize(Android.Util.ComplexUnitType.Dip, 11);
					// Sizes are in dp converted by ToPixels, e.g. 6 dp of padding is 15 px at
					// density 2.625.
					textView.SetPadding(ToPixels(6), 0, ToPixels(6), 0);
					var layoutParams = new Android.Widget.FrameLayout.LayoutParams(Android.Views.ViewGroup.LayoutParams.WrapContent, Android.Views.ViewGroup.LayoutParams.WrapContent);

					layoutParams.TopMargin = ToPixels(2);
					layoutParams.LeftMargin = ToPixels(10);
					layoutParams.Gravity = Android.Views.GravityFlags.CenterHorizontal;
					bottomNavigationItemView.AddView(textView, layoutParams);
				}
			}

            if (textView != null)
            {
                if (string.IsNullOrEmpty(text))
                {
                    textView.Visibility = Android.Views.ViewStates.Invisible;
                }
                else
                {
                    textView.Text = text;
                    textView.Visibility = Android.Views.ViewStates.Visible;
                }
            }
		}

		/// <summary>
		/// Zero means not yet read; the display density is fetched once and then reused.
		/// </summary>
		private double density = 0;
		private double Density
		{
			get
			{
				if (density == 0)
				{
					density = DeviceDisplay.MainDisplayInfo.Density;
				}
				return density;
			}
		}
		/// <summary>
		/// Truncates toward zero: 10 dp at density 2.625 is 26.25, so 26 px.
		/// </summary>
		private int ToPixels(int dp)
		{
			return (int)(dp * Density);
		}

		/// <summary>
		/// For a ViewGroup, collects every descendant depth first, excluding the group itself; a
		/// non-group returns a list holding just itself. Each leaf child is added once directly and
		/// again by the recursive call, and Distinct removes that duplicate.
		/// </summary>
		private List<Android.Views.View> GetAllChildViews(Android.Views.View view)
		{
			if (!(view is Android.Views.ViewGroup viewGroup))
			{
				return new List<Android.Views.View> { view };
			}

			var result = new List<Android.Views.View>();
			for (int i = 0; i < viewGroup.ChildCount; i++)
			{
				var child = viewGroup.GetChildAt(i);
				var viewSetList = new List<Android.Views.View> { child };
				viewSetList.AddRange(GetAllChildViews(child));
				result.AddRange(viewSetList);
			}
			return result.Distinct().ToList();
		}
		/// <summary>
		/// shortOrLong true gives a short toast. centerOrBottom true centres it; otherwise it sits
		/// at the bottom, raised 50 dp.
		/// </summary>
		public void ShowToast(string text, bool shortOrLong, bool centerOrBottom)
		{
			var toast = Android.Widget.Toast.MakeText(Android.App.Application.Context, text, shortOrLong ? Android.Widget.ToastLength.Short : Android.Widget.ToastLength.Long);
			if (centerOrBottom)
			{
				toast.SetGravity(Android.Views.GravityFlags.Center, 0, 0);
			}
			else
			{
				toast.SetGravity(Android.Views.GravityFlags.Bottom, 0, ToPixels(50));
			}
			toast.Show();
		}
		/// <summary>
		/// The caller keeps the returned dialog and disposes it to close it, through
		/// WaitingDialog.Dispose.
		/// </summary>
		public IDisposable ShowLoading(string text, Action cancelAction)
		{
			var dialog = new WaitingDialog(CrossCurrentActivity.Current.Activity, text, cancelAction);
			dialog.Show();
			return dialog;
		}
		public string GetDocumentFolder()
		{
			return Android.App.Application.Context.GetExternalFilesDir(null).AbsolutePath;
		}
		/// <summary>
		/// Names an AirComix folder at the storage root that FindRootPath finds above the app's
		/// files directory.
		/// </summary>
		public string GetLegacyDownloadFolder()
		{
			var absPath = Android.App.Application.Context.GetExternalFilesDir(null).AbsolutePath;
			return Path.Combine(FindRootPath(absPath), "AirComix");
		}
		/// <summary>
		/// Walks the path one segment at a time and returns the first prefix, with a trailing
		/// separator, that has a child directory named Android. E.g.
		/// /storage/emulated/0/Android/data/x/files yields /storage/emulated/0/ when that Android
		/// folder exists. Empty segments are skipped, and if no prefix qualifies the input comes
		/// back unchanged.
		/// </summary>
		private string FindRootPath(string path)
		{
			var dirList = path.Split(Path.DirectorySeparatorChar);
			var newPath = path.StartsWith(Path.DirectorySeparatorChar.ToString()) ? Path.DirectorySeparatorChar.ToString() : "";
			foreach (var itr in dirList)
			{
				if (itr.Length == 0)
				{
					continue;
				}
				newPath += itr;
				newPath += (Path.DirectorySeparatorChar);
				if (Directory.Exists(newPath + "Android"))
				{
					return newPath;
				}
			}
			return path;
		}

		/// <summary>
		/// Skips the first non-null app directory, which is on primary storage, and returns the
		/// storage root of the next one, such as a removable card. Null entries, which stand for
		/// unavailable volumes, are passed over.
		/// </summary>
		public string GetExternalFolder()
		{
			try // PixelでExportすると、ここでObjectDisposedExceptionが出る
			{
				bool first = true;
				foreach (var itr in Android.App.Application.Context.GetExternalFilesDirs(null))
				{
					if (itr != null)
					{
						if (first)
						{
							first = false;
						}
						else
						{
							return FindRootPath(itr.AbsolutePath);
						}
					}
				}
			}
			catch (Exception e)
			{
			}
			// Returned when there is no secondary volume or the lookup throws, so callers get a
			// path that does not exist rather than null.
			return "/neverexists";
		}
        public Encoding GetEncoding(int codePage)
        {
            return Encoding.GetEncoding(codePage);
        }

		/// <summary>
		/// Free bytes on the volume that holds the app's external files directory.
		/// </summary>
		public long GetFreespace()
		{
			return Android.App.Application.Context.GetExternalFilesDir(null).FreeSpace;
		}

		public System.Drawing.Size GetImageSize(string path)
		{
			return ImageHelper.ImageSize(path);
		}

		public bool MakeThumbnail(string orgPath, string thumbnailPath, int maxWidth, int maxHeight)
		{
			return ImageHelper.MakeThumbnail(orgPath, maxWidth, maxHeight, thumbnailPath);
		}
		public System.Threading.Tasks.Task<bool> MakeThumbnailAsync(string orgPath, string thumbnailPath, int maxWidth, int maxHeight)
		{
			return ImageHelper.MakeThumbnailAsync(orgPath, maxWidth, maxHeight, thumbnailPath);
		}
		public bool MakeThumbnail(string orgPath, string thumbnailPath, int maxWidth, int maxHeight, bool leftOrRight)
		{
			return ImageHelper.MakeThumbnail(orgPath, maxWidth, maxHeight, thumbnailPath, leftOrRight);
		}
		/// <summary>
		/// The value goes straight to the window's brightness override. Android reads it on a 0 to
		/// 1 scale, and a negative value restores the system setting.
		/// </summary>
		public void SetScreenBrightness(double value)
		{
			var params1 = CrossCurrentActivity.Current.Activity.Window.Attributes;
			params1.ScreenBrightness = (float)value;
			// Assigning the attributes back is what makes the window apply the change.
			CrossCurrentActivity.Current.Activity.Window.Attributes = params1;
		}

		/// <summary>
		/// A positive value is read as a DisplayRotation and pins the matching orientation.
		/// Rotation270, and any other unmatched value, falls to ReverseLandscape. Zero or below
		/// unlocks. E.g. passing (int)DisplayRotation.Rotation90 locks landscape.
		/// </summary>
		public void LockOrientation(int saved)
		{
			var thisActivity = CrossCurrentActivity.Current.Activity;
			if (saved > 0)
			{
				var rotation = (DisplayRotation)saved;
				if (rotation == DisplayRotation.Rotation0)
				{
					thisActivity.RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
				}
				else if (rotation == DisplayRotation.Rotation90)
				{
					thisActivity.RequestedOrientation = Android.Content.PM.ScreenOrientation.Landscape;
				}
				else if (rotation == DisplayRotation.Rotation180)
				{
					thisActivity.RequestedOrientation = Android.Content.PM.ScreenOrientation.ReversePortrait;
				}
				else
				{
					thisActivity.RequestedOrientation = Android.Content.PM.ScreenOrientation.ReverseLandscape;
				}
			}
			else
			{
				thisActivity.RequestedOrientation = Android.Content.PM.ScreenOrientation.Unspecified;
			}
		}

		/// <summary>
		/// When on, it sets LayoutFullscreen as the whole visibility value, replacing any other
		/// flags. When off, it resets to Visible, clearing them all. Each branch writes only when
		/// the value differs.
		/// </summary>
		public void SetFullscreenMode(bool onOff)
		{
			var decorView = CrossCurrentActivity.Current.Activity.Window.DecorView;
			if (onOff)
			{
                if ((int)decorView.SystemUiVisibility != (int)Android.Views.SystemUiFlags.LayoutFullscreen)
                {
					decorView.SystemUiVisibility = (Android.Views.StatusBarVisibility)Android.Views.SystemUiFlags.LayoutFullscreen;
				}
			}
			else
			{
				if (decorView.SystemUiVisibility != Android.Views.StatusBarVisibility.Visible)
				{
					decorView.SystemUiVisibility = Android.Views.StatusBarVisibility.Visible;
				}
			}
		}

		/// <summary>
		/// Fullscreen and ForceNotFullscreen are always set opposite to each other, so the last
		/// call decides whether the status bar shows.
		/// </summary>
		public void SetStatusbarVisible(bool visible)
		{
			var window = CrossCurrentActivity.Current.Activity.Window;
			if (visible)
			{
				window.AddFlags(Android.Views.WindowManagerFlags.ForceNotFullscreen);
				window.ClearFlags(Android.Views.WindowManagerFlags.Fullscreen);
			}
			else
			{
				window.AddFlags(Android.Views.WindowManagerFlags.Fullscreen);
				window.ClearFlags(Android.Views.WindowManagerFlags.ForceNotFullscreen);
			}
		}

		/// <summary>
		/// Cached height in dp, where zero means unread. When the system dimension can't be found,
		/// 1 is stored so the lookup isn't repeated.
		/// </summary>
		int statusbarHeight = 0;
		public int GetStatusbarHeight()
		{
			if (statusbarHeight == 0)
			{
				Activity activity = CrossCurrentActivity.Current.Activity;
				var resources = activity.Resources;
				var id = resources.GetIdentifier("status_bar_height", "dimen", "android");
				if (id > 0)
				{
					statusbarHeight = (int)activity.BaseContext.FromPixels(resources.GetDimensionPixelSize(id));
				}
				else
				{
					statusbarHeight = 1;
				}
			}
			return statusbarHeight;
		}

		public void SetStatusbarBackgroundColor(Color color)
		{
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
            {
				CrossCurrentActivity.Current.Activity.Window.SetStatusBarColor(color.ToAndroid());
            }
		}

		/// <summary>
		/// Wires tab reselection to pop navigation to the root. For "Show", it also inserts a
		/// BottomBar into the tab bar's LinearLayout parent at the tab bar's index, which places
		/// the bar directly above the tab bar. Other args only rewire the handler.
		/// </summary>
		public void ShowMeTheMoney(string args)
		{
            var activity = CrossCurrentActivity.Current.Activity;
            var bottomNavigationView = activity?.FindViewById<BottomNavigationView>(Resource.Id.tabbar);
            if (bottomNavigationView == null)
            {
                return;
            }
            // Removing before adding keeps a single handler however often this runs.
            bottomNavigationView.ItemReselected -= BottomView_ItemReselected;
            bottomNavigationView.ItemReselected += BottomView_ItemReselected;

            var parent = bottomNavigationView.Parent as Android.Widget.LinearLayout;
            if (parent != null)
            {
                var pos = parent.IndexOfChild(bottomNavigationView);
                if (args == "Show")
                {
                    var bottomBar = new BottomBar(activity);
                    var newLayout = new Android.Widget.LinearLayout.LayoutParams(Android.Widget.LinearLayout.LayoutParams.MatchParent, Android.Widget.LinearLayout.LayoutParams.WrapContent);
                    parent.AddView(bottomBar, pos, newLayout);
                }
            }
        }
		private void BottomView_ItemReselected(object sender, Google.Android.Material.Navigation.NavigationBarView.ItemReselectedEventArgs e)
		{
			Xamarin.Forms.Shell.Current.Navigation.PopToRootAsync();
		}

		/// <summary>
		/// Repaints the status bar with MainColor. It then recolours a BottomBar found immediately
		/// before the tab bar, which is where ShowMeTheMoney inserts it.
		/// </summary>
		public void DarkModeChanged()
		{
			// ステータスバー
			var color = ThemeHelper.Color("MainColor");
			SetStatusbarBackgroundColor(color);

			// テーマ切り替え時の起動中広告の背景
			var activity = CrossCurrentActivity.Current.Activity;
			if (activity == null)
			{
				return;
			}
			var view = activity?.FindViewById<BottomNavigationView>(Resource.Id.tabbar);
			if (view == null)
			{
				return;
			}
			var parent = view.Parent as Android.Widget.LinearLayout;
			if (parent != null)
			{
				var pos = parent.IndexOfChild(view);
				// When the tab bar is the first child, pos-1 is -1 and GetChildAt returns null, so
				// the type test simply fails.
				if (parent.GetChildAt(pos-1) is BottomBar bottomBar)
				{
					color = ThemeHelper.Color("CellBackground");
					bottomBar.SetBackgroundColor(color.ToAndroid());
				}
			}
		}
		/// <summary>
		/// Targets apps that handle mailto: for the recipient, and adds the body as text only if it
		/// isn't blank.
		/// </summary>
		public void SendMail(string to, string body)
		{
			var intent = new Intent(Intent.ActionSendto);
			intent.SetData(Android.Net.Uri.Parse("mailto:" + to));
			if (!string.IsNullOrWhiteSpace(body))
			{
				intent.PutExtra(Intent.ExtraText, body);
			}
			// Any failure to start the chooser is swallowed, and nothing is reported to the
			// caller.
			try
			{
				Intent choser = Intent.CreateChooser(intent, "Send email using...");
				// NewTask is needed because the chooser is started from the application context,
				// not from an activity.
				choser.SetFlags(ActivityFlags.NewTask);
				Android.App.Application.Context.StartActivity(choser);
			}
			catch (Exception e)
			{
			}
		}
	}
}
