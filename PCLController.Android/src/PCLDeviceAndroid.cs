/*
 * Reports device facts to shared code on Android, such as screen size class, locale parts, app
 * version, orientation and free storage. Each value is read fresh on every call from the
 * application context's resources, the package manager or the window manager, so nothing is
 * cached. Keeping the screen awake is not done here; it is forwarded as a named signal.
 */
namespace Melvibex.PCLController
{
	using System;

	using Android.Content;
	using Android.Content.PM;
	using Android.OS;
	using Android.Runtime;
	using Android.Util;
	using Android.Views;
	using Android.Provider;

	using Application = Android.App.Application;

	public class PCLDeviceAndroid : IPCLDevice
	{
		public bool IsPad()
		{
			try {
				DisplayMetrics dm = Android.App.Application.Context.Resources.DisplayMetrics;
				float widthInches = dm.WidthPixels / dm.Xdpi;
				float heightInches = dm.HeightPixels / dm.Ydpi;

				// The diagonal in inches comes from pixel counts divided by dpi. For example,
				// 1080x1920 at 420 dpi gives about 2.57 by 4.57 inches, a 5.2-inch diagonal, so
				// this is not a pad. Any failure reading the metrics yields false.
				double size = 
				Math.Sqrt (Math.Pow (widthInches, 2) + Math.Pow (heightInches, 2));
				return size >= 6;
			} catch (Exception) {
				return false;
			}
		}

		public string GetLanguage()
		{
			return Application.Context.Resources.Configuration.Locale.Language;
		}

		public string GetDeviceLanguage()
		{
			return GetLanguage();
		}

		public string GetLocale()
		{
			return Application.Context.Resources.Configuration.Locale.ToString();
		}

		public string GetCountry()
		{
			return Application.Context.Resources.Configuration.Locale.Country;
		}

		public string GetClientVersionName()
		{
			PackageInfo appInfo = Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0);
			return appInfo.VersionName;
		}

		public int GetClientVersionNumber()
		{
			PackageInfo appInfo = Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0);
			return appInfo.VersionCode;
		}

		public string GetModelName()
		{
			return Build.Model;
		}

		public int GetOSType()
		{
			return (int)OSType.Android;
		}

		public string GetAndroidId()
		{
			return Settings.Secure.GetString(Application.Context.ContentResolver, Settings.Secure.AndroidId);
		}

		public string GetOSVersion()
		{
			return Build.VERSION.Release;
		}

		public string GetPackageName()
		{
			return Application.Context.PackageName;
		}

		public DeviceOrientations GetOrientation()
		{
			var windowService = Application.Context.GetSystemService(Context.WindowService).JavaCast<IWindowManager>();
			SurfaceOrientation rotation = windowService.DefaultDisplay.Rotation;
			// Rotation is relative to the display's natural orientation: 0 and 180 count as
			// portrait, and 90 and 270 count as landscape.
			bool isPortrait = rotation == SurfaceOrientation.Rotation0 || rotation == SurfaceOrientation.Rotation180;
			if (!isPortrait)
				return DeviceOrientations.Landscape;
			return DeviceOrientations.Portrait;
		}

		public UInt64 GetFreeSpace()
		{
			// Returns free bytes on the volume holding the app's private files directory, not on
			// external storage.
			return (UInt64)Application.Context.FilesDir.FreeSpace;
		}

		public void PreventSleepMode(Boolean turnOn)
		{
			// Only sends the signal name KeepScreenOn or ClearKeepScreenOn through
			// PCLUtil.SendSignal. Whatever listens for these names has to change the window
			// itself.
			if (turnOn) {
				PCLUtil.SendSignal("KeepScreenOn");
			} else {
				PCLUtil.SendSignal("ClearKeepScreenOn");
			}
		}

		public float GetDisplayDensity()
		{
			return Application.Context.Resources.DisplayMetrics.Density;
		}

		public DeviceRotation GetRotation()
		{
			var windowService = Application.Context.GetSystemService(Context.WindowService).JavaCast<IWindowManager>();
			// Maps the display rotation to the side that is up. An unrecognised value falls back
			// to Top, the same as Rotation0.
			switch (windowService.DefaultDisplay.Rotation)
			{
			case SurfaceOrientation.Rotation270:
				return DeviceRotation.Left;
			case SurfaceOrientation.Rotation180:
				return DeviceRotation.Bottom;
			case SurfaceOrientation.Rotation90:
				return DeviceRotation.Right;
			case SurfaceOrientation.Rotation0:
				return DeviceRotation.Top;
			default:
				return DeviceRotation.Top;
			}
		}


	}
}
