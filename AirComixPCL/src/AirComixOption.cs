/*
 * Global reader settings kept as static fields. Each loads from PCLSaver, with a default, when the
 * type initializes and is written back by its setter. The four display modes are mutually
 * exclusive: changing one clears the other three and saves all four. A few values skip the cache,
 * as LockedOrientation reads storage on each get, or are not persisted at all, as with the confirm
 * flags.
 */
using System;
using Melvibex.PCLController;

namespace AirComixPCL
{
	public static class AirComixOption
	{
		/// <summary>
		/// Starts null to mean not loaded yet; LockedPasswod fills it on the first read.
		/// </summary>
		static string lockedPasswod;

		/// <summary>
		/// True if any character is not a digit; an empty string counts as a number, so an empty
		/// stored password survives the check.
		/// </summary>
		static bool IsNotNumber(string s)
		{
			foreach (char c in s)
				if (!Char.IsDigit(c))
					return true;
			return false;
		}

		public static string LockedPasswod
		{
			get
			{
				// The inner local shadows the static field; only its checked value is copied into
				// the field, and the return below reads the field.
				if (lockedPasswod == null)
				{
					string lockedPasswod = PCLSaver.LoadObject(AirComixKeyNames.OptionLockedPassword, "");
					// A stored value with any non-digit, such as one containing a letter, is reset
					// to empty and saved, which turns the lock off.
					if (IsNotNumber(lockedPasswod))
					{
						lockedPasswod = "";
						PCLSaver.SaveObject(AirComixKeyNames.OptionLockedPassword, lockedPasswod);
					}
					AirComixOption.lockedPasswod = lockedPasswod;
				}
				return lockedPasswod;
			}
			// Stores the value as given, without the digit check done on load; a non-digit value
			// is only reset when the field is next loaded from storage in a new process.
			set
			{
				AirComixOption.lockedPasswod = value;
				PCLSaver.SaveObject(AirComixKeyNames.OptionLockedPassword, value);
			}
		}

		/// <summary>
		/// The lock counts as on whenever the password is non-empty.
		/// </summary>
		public static bool PasswordLocked
		{
			get { return !string.IsNullOrEmpty(LockedPasswod); }
		}

		/// <summary>
		/// Field initializers run in text order when the type is first used, so each setting is
		/// read from storage once and then served from memory.
		/// </summary>
		static bool touchId = PCLSaver.LoadObject(AirComixKeyNames.OptionTouchId, false);
		public static bool TouchId
		{
			get { return touchId; }
			set {
				touchId = value;
				PCLSaver.SaveObject(AirComixKeyNames.OptionTouchId, value);
			}
		}

		/// <summary>
		/// Two-page mode defaults to on when nothing is saved; the other three display modes
		/// default to off.
		/// </summary>
		static bool twoPageMode = PCLSaver.LoadObject(AirComixKeyNames.OptionTwoPageMode, true);
		public static bool TwoPageMode
		{
			get { return twoPageMode; }
			set
			{
				// Only a real change resets the other modes, and turning TwoPageMode off leaves
				// all four modes false. All four are saved so storage matches memory.
				if (twoPageMode != value)
				{
					verticalMode = false;
					twoPageMode = value;
					originalMode = false;
					landscapeMode = false;
					PCLSaver.SaveObject(AirComixKeyNames.OptionTwoPageMode, twoPageMode);
					PCLSaver.SaveObject(AirComixKeyNames.OptionVerticalMode, verticalMode);
					PCLSaver.SaveObject(AirComixKeyNames.OptionOriginalMode, originalMode);
					PCLSaver.SaveObject(AirComixKeyNames.OptionLandscapeMode, landscapeMode);
				}
			}
		}

		static bool backButtonMode = PCLSaver.LoadObject(AirComixKeyNames.OptionBackButtonMode, false);
		/// <summary>
		/// Unlike the display modes, this setter saves on every assignment, even when the value is
		/// unchanged.
		/// </summary>
		public static bool BackButtonMode
		{
			get { return backButtonMode; }
			set
			{
				backButtonMode = value;
				PCLSaver.SaveObject(AirComixKeyNames.OptionBackButtonMode, value);
			}
		}

		static bool landscapeMode = PCLSaver.LoadObject(AirComixKeyNames.OptionLandscapeMode, false);
		public static bool LandscapeMode
		{
			get { return landscapeMode; }
			set
			{
				// Same rule as TwoPageMode: a different value clears the other three modes and
				// saves all four keys.
				if (landscapeMode != value)
				{
					verticalMode = false;
					twoPageMode = false;
					originalMode = false;
					landscapeMode = value;
					PCLSaver.SaveObject(AirComixKeyNames.OptionTwoPageMode, twoPageMode);
					PCLSaver.SaveObject(AirComixKeyNames.OptionVerticalMode, verticalMode);
					PCLSaver.SaveObject(AirComixKeyNames.OptionOriginalMode, originalMode);
					PCLSaver.SaveObject(AirComixKeyNames.OptionLandscapeMode, landscapeMode);
				}
			}
		}

		static bool verticalMode = PCLSaver.LoadObject(AirComixKeyNames.OptionVerticalMode, false);
		public static bool VerticalMode
		{
			get { return verticalMode; }
			set
			{
				if (verticalMode != value)
				{
					verticalMode = value;
					twoPageMode = false;
					originalMode = false;
					landscapeMode = false;
					PCLSaver.SaveObject(AirComixKeyNames.OptionTwoPageMode, twoPageMode);
					PCLSaver.SaveObject(AirComixKeyNames.OptionVerticalMode, verticalMode);
					PCLSaver.SaveObject(AirComixKeyNames.OptionOriginalMode, originalMode);
					PCLSaver.SaveObject(AirComixKeyNames.OptionLandscapeMode, landscapeMode);
				}
			}
		}

		static bool originalMode = PCLSaver.LoadObject(AirComixKeyNames.OptionOriginalMode, false);
		public static bool OriginalMode
		{
			get { return originalMode; }
			set
			{
				if (originalMode != value)
				{
					verticalMode = false;
					twoPageMode = false;
					originalMode = value;
					landscapeMode = false;
					PCLSaver.SaveObject(AirComixKeyNames.OptionTwoPageMode, twoPageMode);
					PCLSaver.SaveObject(AirComixKeyNames.OptionVerticalMode, verticalMode);
					PCLSaver.SaveObject(AirComixKeyNames.OptionOriginalMode, originalMode);
					PCLSaver.SaveObject(AirComixKeyNames.OptionLandscapeMode, landscapeMode);
				}
			}
		}

		// Download
		static bool allow3g = PCLSaver.LoadObject(AirComixKeyNames.OptionAllow3GDownload, false);
		/// <summary>
		/// Saved on each assignment; defaults to false, while Allow3gThumbnail defaults to true.
		/// </summary>
		public static bool Allow3g
		{
			get { return allow3g; }
			set {
				allow3g = value;
				PCLSaver.SaveObject(AirComixKeyNames.OptionAllow3GDownload, value);
			}
		}

		/// <summary>
		/// These confirmation flags live only in memory, start true each time the type initializes,
		/// and are never saved.
		/// </summary>
		public static bool LikeConfirm = true;
		public static bool DeleteLocalConfirm = true;
		public static bool DeleteBookmarkConfirm = true;
		public static bool DownloadConfirm = true;
		public static bool ZipStreamingConfirm = true;
		public static bool ZipStreamingConfirm2 = true;

		public static bool Allow3gThumbnail
		{
			get { return allow3gThumbnail; }
			set
			{
				allow3gThumbnail = value;
				PCLSaver.SaveObject(AirComixKeyNames.OptionAllow3GThumbnail, value);
			}
		}
		/// <summary>
		/// Declared after its property, it still loads before first use because all static
		/// initializers run when the type initializes.
		/// </summary>
		static bool allow3gThumbnail = PCLSaver.LoadObject(AirComixKeyNames.OptionAllow3GThumbnail, true);

		// BookViewController
		static bool showPageNumber = PCLSaver.LoadObject(AirComixKeyNames.OptionTitleMode, false);
		public static bool ShowPageNumber
		{
			get { return showPageNumber; }
			set { showPageNumber = value; PCLSaver.SaveObject(AirComixKeyNames.OptionTitleMode, value); }
		}

		static bool noPagingAnimation = PCLSaver.LoadObject(AirComixKeyNames.OptionNoPagingAnimation, false);
		public static bool NoPagingAnimation
		{
			get { return noPagingAnimation; }
			set
			{
				noPagingAnimation = value;
				PCLSaver.SaveObject(AirComixKeyNames.OptionNoPagingAnimation, value);
			}
		}


		static bool useVolume = PCLSaver.LoadObject(AirComixKeyNames.OptionUseVolume, false);
		public static bool UseVolume
		{
			get { return useVolume; }
			set
			{
				useVolume = value;
				PCLSaver.SaveObject(AirComixKeyNames.OptionUseVolume, value);
			}
		}

		/// <summary>
		/// Read from storage on every access with -1 as the default; -1 means no locked
		/// orientation, as RotationLocked checks.
		/// </summary>
		public static int LockedOrientation
		{
			get { return PCLSaver.LoadObject(AirComixKeyNames.OptionLockedOrientation, -1); }
			set { PCLSaver.SaveObject(AirComixKeyNames.OptionLockedOrientation, value); }
		}

		public static bool RotationLocked
		{
			get { return LockedOrientation != -1; }
		}

		static bool leftToRight = PCLSaver.LoadObject(AirComixKeyNames.OptionLeftToRight, false);
		public static bool LeftToRight
		{
			get { return leftToRight; }
			set { leftToRight = value; PCLSaver.SaveObject(AirComixKeyNames.OptionLeftToRight, value); }
		}

		static bool useFilter = PCLSaver.LoadObject(AirComixKeyNames.OptionUseFilter, false);
		public static bool UseFilter
		{
			get { return useFilter; }
			set
			{
				useFilter = value;
				PCLSaver.SaveObject(AirComixKeyNames.OptionUseFilter, value);
			}
		}

		static bool useAutoTrim = PCLSaver.LoadObject(AirComixKeyNames.OptionUseAutoTrim, false);
		public static bool UseAutoTrim
		{
			get { return useAutoTrim; }
			set
			{
				useAutoTrim = value;
				PCLSaver.SaveObject(AirComixKeyNames.OptionUseAutoTrim, value);
			}
		}

		static float screenBrightness = PCLSaver.LoadObject(AirComixKeyNames.OptionScreenBrightness, -1f);
		public static float ScreenBrightness
		{
			get { return screenBrightness; }
			set
			{
				screenBrightness = value;
				PCLSaver.SaveObject(AirComixKeyNames.OptionScreenBrightness, value);
			}
		}

		static bool whiteBackground = PCLSaver.LoadObject(AirComixKeyNames.OptionWhiteBackground, false);
		public static bool WhiteBackground
		{
			get { return whiteBackground; }
			set
			{
				whiteBackground = value;
				PCLSaver.SaveObject(AirComixKeyNames.OptionWhiteBackground, value);
			}
		}

		/// <summary>
		/// Defaults to 7 when nothing is saved; the setter stores any value without a range check.
		/// </summary>
		static int playSpeed = PCLSaver.LoadObject(AirComixKeyNames.OptionPlaySpeed, 7);
		public static int PlaySpeed
		{
			get { return playSpeed; }
			set { playSpeed = value; PCLSaver.SaveObject(AirComixKeyNames.OptionPlaySpeed, value); }
		}

		static int pageDir = PCLSaver.LoadObject(AirComixKeyNames.OptionPageDir, 0);
		public static int PageDir
		{
			get { return pageDir; }
			set { pageDir = value; PCLSaver.SaveObject(AirComixKeyNames.OptionPageDir, value); }
		}

		/// <summary>
		/// Backed by compactBokmark, declared below, which defaults to true.
		/// </summary>
		public static bool CompactBookmark
		{
			get { return compactBokmark; }
			set { compactBokmark = value; PCLSaver.SaveObject(AirComixKeyNames.OptionCompactBookmark, value); }
		}
		static bool compactBokmark = PCLSaver.LoadObject(AirComixKeyNames.OptionCompactBookmark, true);

		/// <summary>
		/// Defaults to 1, the IsBook mode in which a folder with both files and subdirectories is
		/// not a book.
		/// </summary>
		static int bookDetection = PCLSaver.LoadObject(AirComixKeyNames.OptionBookDetection, 1);
		public static int BookDetection
		{
			get { return bookDetection; }
			set { bookDetection = value; PCLSaver.SaveObject(AirComixKeyNames.OptionBookDetection, value); }
		}

		/// <summary>
		/// Selects the row used by TouchRegionWidth; the default of 0 gives a width of 80.
		/// </summary>
		static int touchRegion = PCLSaver.LoadObject(AirComixKeyNames.OptionTouchRegion, 0);
		public static int TouchRegion
		{
			get { return touchRegion; }
			set { touchRegion = value; PCLSaver.SaveObject(AirComixKeyNames.OptionTouchRegion, value); }
		}

		/// <summary>
		/// Maps TouchRegion 0, 1 and 2 to widths 80, 140 and 60; any other value yields 0.
		/// </summary>
		public static int TouchRegionWidth
		{
			get
			{
				if (touchRegion == 0) return 80;
				if (touchRegion == 1) return 140;
				if (touchRegion == 2) return 60;
				return 0;
			}
		}

		static bool volumeConfirm = PCLSaver.LoadObject(AirComixKeyNames.OptionVolumeConfirm, false);
		public static bool VolumeConfirm
		{
			get { return volumeConfirm; }
			set { volumeConfirm = value; PCLSaver.SaveObject(AirComixKeyNames.OptionVolumeConfirm, value); }
		}

		static bool useCloud = PCLSaver.LoadObject(AirComixKeyNames.OptionUseCloud, false);
		public static bool UseCloud
		{
			get { return useCloud; }
			set { useCloud = value; PCLSaver.SaveObject(AirComixKeyNames.OptionUseCloud, value); }
		}

		static bool statusbar = PCLSaver.LoadObject(AirComixKeyNames.OptionStatusbar, false);
		public static bool Statusbar
		{
			get { return statusbar; }
			set { statusbar = value; PCLSaver.SaveObject(AirComixKeyNames.OptionStatusbar, value); }
		}

		static bool webToonMode = PCLSaver.LoadObject(AirComixKeyNames.OptionWebToonMode, false);
		public static bool WebToonMode
		{
			get { return webToonMode; }
			set {
				webToonMode = value; 
				PCLSaver.SaveObject(AirComixKeyNames.OptionWebToonMode, value);
			}
		}

		static bool showToolbar = PCLSaver.LoadObject(AirComixKeyNames.OptionShowToolbar, true);
		public static bool ShowToolbar
		{
			get { return showToolbar; }
			set { showToolbar = value; PCLSaver.SaveObject(AirComixKeyNames.OptionShowToolbar, value); }
		}

		static bool touchAreaDoubleTap = PCLSaver.LoadObject(AirComixKeyNames.OptionTouchAreaDoubleTap, false);
		public static bool TouchAreaDoubleTap
		{
			get { return touchAreaDoubleTap; }
			set { touchAreaDoubleTap = value; PCLSaver.SaveObject(AirComixKeyNames.OptionTouchAreaDoubleTap, value); }
		}
	}
}
