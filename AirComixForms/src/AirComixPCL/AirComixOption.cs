/*
 * Holds the viewer's settings as static properties backed by PCLSaver, a key-value store. Most
 * settings are read once from their stored key into a static field when the class is first used.
 * Each setter then updates the field and writes the new value back under the same key, so later
 * reads come from the field. The lock password is loaded lazily on first read, while the locked
 * orientation is read from storage on every access. The setters keep the four page layout modes
 * mutually exclusive, and a few confirm flags are plain fields that start over in each run.
 */
using System;
using Melvibex.PCLController;
namespace AirComixPCL
{
	/// <summary>
	/// 뷰어 옵션을 일정양식으로 저장 및 다른 Platform (Andoird, iOS)간에 호환되도록 설계
	/// </summary>
	public static class AirComixOption
	{
		/// <summary>
		/// Cache for the lock password. Null means it has not been loaded yet, so the getter reads
		/// storage only once.
		/// </summary>
		private static string lockedPasswod;
		/// <summary>
		/// Reports whether any character fails Char.IsDigit. An empty string has no such character
		/// and so counts as a number: "12a" gives true, while "" and "0420" give false.
		/// </summary>
		private static bool IsNotNumber(string s)
		{
			foreach(char c in s)
			{
				if(!Char.IsDigit(c))
					return true;
			}
			return false;
		}
		public static string LockedPasswod
		{
			get
			{
				if(lockedPasswod == null)
				{
					// A missing key falls back to "", which passes the digit check below and
					// leaves the password empty.
					string val = PCLSaver.LoadObject<string>("NewAirComixOptionLockPassword2", "");
					// On first load, a stored value containing any non-digit is replaced with
					// empty, and the empty value is saved too. Only all-digit strings or empty
					// ever reach the cache from storage.
					if(IsNotNumber(val))
					{
						val = "";
						PCLSaver.SaveObject("NewAirComixOptionLockPassword2", val);
					}
					lockedPasswod = val;
				}

				return lockedPasswod;
			}
			set
			{
				// The setter stores the value as given without the digit check, which the getter
				// applies only when it loads from storage.
				lockedPasswod = value;
				PCLSaver.SaveObject("NewAirComixOptionLockPassword2", value);
			}
		}
		public static bool PasswordLocked
		{
			get
			{
				// Any non-empty password, after the getter's load and digit filter, turns the lock
				// on.
				return !String.IsNullOrEmpty(LockedPasswod);
			}
		}

		/// <summary>
		/// Static initializers like this one run in textual order when the class is first used.
		/// Each one loads one key, using the given default when nothing is stored.
		/// </summary>
		static bool touchId = PCLSaver.LoadObject<bool>("NewAirComixOptionTouchId", false);
		public static bool TouchId
		{
			get
			{
				return touchId;
			}
			set
			{
				touchId = value;
				PCLSaver.SaveObject("NewAirComixOptionTouchId", value);
			}
		}

		/// <summary>
		/// This is the only layout mode that defaults to true. The other three default to false, so
		/// with nothing stored the viewer starts in two-page layout.
		/// </summary>
		static bool twoPageMode = PCLSaver.LoadObject<bool>("NewAirComixOptionTwoPageMode3", true);
		public static bool TwoPageMode
		{
			get
			{
				return twoPageMode;
			}
			set
			{
				// Assigning the current value does nothing and saves nothing. A change forces the
				// other three layout modes off, even when this one is being turned off, which
				// leaves all four false.
				if(twoPageMode != value)
				{
					verticalMode = false;
					twoPageMode = value;
					originalMode = false;
					landscapeMode = false;
					// All four layout keys are rewritten together, so storage matches the fields
					// after the exclusive switch.
					PCLSaver.SaveObject("NewAirComixOptionTwoPageMode3", twoPageMode);
					PCLSaver.SaveObject("NewAirComixOptionVerticalMode3", verticalMode);
					PCLSaver.SaveObject("NewAirComixOptionOriginalMode3", originalMode);
					PCLSaver.SaveObject("NewAirComixOptionLandscapeMode3", landscapeMode);
				}
			}
		}

		static bool backButtonMode = PCLSaver.LoadObject<bool>("NewAirComixOptionBackButtonMode", false);
		public static bool BackButtonMode
		{
			get
			{
				return backButtonMode;
			}
			set
			{
				backButtonMode = value;
				PCLSaver.SaveObject("NewAirComixOptionBackButtonMode", value);
			}
		}

		static bool landscapeMode = PCLSaver.LoadObject<bool>("NewAirComixOptionLandscapeMode3", false);
		public static bool LandscapeMode
		{
			get
			{
				return landscapeMode;
			}
			set
			{
				// This uses the same exclusive switch as TwoPageMode. A change sets landscape to
				// the new value, forces vertical, two-page and original off, then saves all four.
				if(landscapeMode != value)
				{
					verticalMode = false;
					twoPageMode = false;
					originalMode = false;
					landscapeMode = value;
					PCLSaver.SaveObject("NewAirComixOptionTwoPageMode3", twoPageMode);
					PCLSaver.SaveObject("NewAirComixOptionVerticalMode3", verticalMode);
					PCLSaver.SaveObject("NewAirComixOptionOriginalMode3", originalMode);
					PCLSaver.SaveObject("NewAirComixOptionLandscapeMode3", landscapeMode);
				}
			}
		}

		static bool verticalMode = PCLSaver.LoadObject<bool>("NewAirComixOptionVerticalMode3", false);
		public static bool VerticalMode
		{
			get
			{
				return verticalMode;
			}
			set
			{
				// A change sets vertical to the new value, clears the other three layout modes and
				// saves all four keys. Setting the value it already has saves nothing.
				if(verticalMode != value)
				{
					verticalMode = value;
					twoPageMode = false;
					originalMode = false;
					landscapeMode = false;
                    PCLSaver.SaveObject("NewAirComixOptionTwoPageMode3", twoPageMode);
					PCLSaver.SaveObject("NewAirComixOptionVerticalMode3", verticalMode);
					PCLSaver.SaveObject("NewAirComixOptionOriginalMode3", originalMode);
					PCLSaver.SaveObject("NewAirComixOptionLandscapeMode3", landscapeMode);
				}
			}
		}

		static bool originalMode = PCLSaver.LoadObject<bool>("NewAirComixOptionOriginalMode3", false);
		public static bool OriginalMode
		{
			get
			{
				return originalMode;
			}
			set
			{
				// A change sets original to the new value, clears the other three layout modes and
				// saves all four keys. Setting the value it already has saves nothing.
				if(originalMode != value)
				{
					verticalMode = false;
					twoPageMode = false;
					originalMode = value;
					landscapeMode = false;
					PCLSaver.SaveObject("NewAirComixOptionTwoPageMode3", twoPageMode);
					PCLSaver.SaveObject("NewAirComixOptionVerticalMode3", verticalMode);
					PCLSaver.SaveObject("NewAirComixOptionOriginalMode3", originalMode);
					PCLSaver.SaveObject("NewAirComixOptionLandscapeMode3", landscapeMode);
				}
			}
		}

		static bool allow3g = PCLSaver.LoadObject<bool>("NewAirComixOptionAllow3GDownload", false);
		public static bool Allow3g
		{
			get
			{
				return allow3g;
			}
			set
			{
				allow3g = value;
				PCLSaver.SaveObject("NewAirComixOptionAllow3GDownload", value);
			}
		}

		static bool allow3gThumbnail = PCLSaver.LoadObject<bool>("NewAirComixOptionAllow3GThumbnail", true);
		public static bool Allow3gThumbnail
		{
			get
			{
				return allow3gThumbnail;
			}
			set
			{
				allow3gThumbnail = value;
				PCLSaver.SaveObject("NewAirComixOptionAllow3GThumbnail", value);
			}
		}
		// 페이지 넘버
		static bool showPageNumber = PCLSaver.LoadObject<bool>("NewAirComixOptionTitleMode", false);
		public static bool ShowPageNumber
		{
			get
			{
				return showPageNumber;
			}
			set
			{
				showPageNumber = value;
				PCLSaver.SaveObject("NewAirComixOptionTitleMode", value);
			}
		}

		static bool noPagingAnimation = PCLSaver.LoadObject<bool>("NewAirComixOptionNoPagingAnimation", false);
		public static bool NoPagingAnimation
		{
			get
			{
				return noPagingAnimation;
			}
			set
			{
				noPagingAnimation = value;
				PCLSaver.SaveObject("NewAirComixOptionNoPagingAnimation", value);
			}
		}

		static bool useVolume = PCLSaver.LoadObject<bool>("NewAirComixOptionUseVolume", false);
		public static bool UseVolume
		{
			get
			{
				return useVolume;
			}
			set
			{
				useVolume = value;
				PCLSaver.SaveObject("NewAirComixOptionUseVolume", value);
			}
		}

		// 화면 회전 락 : -1 (잠금안됨), 0(ios.UIInterfaceOrientationPortrait), 3(ios.UIInterfaceOrientationLandscapeRight), 4(ios.UIInterfaceOrientationLandscapeLeft)
		public static int LockedOrientation
		{
			get
			{
				// This setting is not cached. Every get reads storage and every set writes it, and
				// the getter returns -1 when nothing is stored.
				return (int)PCLSaver.LoadObject<int>("NewAirComixOptionLockedOrientation2", -1);
			}
			set
			{
				PCLSaver.SaveObject("NewAirComixOptionLockedOrientation2", value);
			}
		}

		public static bool RotationLocked
		{
			get
			{
				// Any stored value other than -1 counts as locked, including values outside the
				// orientations listed above.
				return !(LockedOrientation == -1);
			}
		}

		static bool leftToRight = PCLSaver.LoadObject<bool>("NewAirComixOptionDefaultIsKoreanBook", false);
		public static bool LeftToRight
		{
			get
			{
				return leftToRight;
			}
			set
			{
				leftToRight = value;
				PCLSaver.SaveObject("NewAirComixOptionDefaultIsKoreanBook", value);
			}
		}

		static bool useFilter = PCLSaver.LoadObject<bool>("NewAirComixOptionUseFilter", false);
		public static bool UseFilter
		{
			get
			{
				return useFilter;
			}
			set
			{
				useFilter = value;
				PCLSaver.SaveObject("NewAirComixOptionUseFilter", value);
			}
		}

		/// <summary>
		/// The value is stored as given, with no range enforced here.
		/// </summary>
		static int autoTrimPercent = PCLSaver.LoadObject<int>("NewAirComixOptionAutoTrimPercent", 0);
		public static int AutoTrimPercent
		{
			get
			{
				return autoTrimPercent;
			}
			set
			{
				autoTrimPercent = value;
				PCLSaver.SaveObject("NewAirComixOptionAutoTrimPercent", value);
			}
		}

		static bool useAutoTrim = PCLSaver.LoadObject<bool>("NewAirComixOptionUseAutoTrim", false);
		public static bool UseAutoTrim
		{
			get
			{
				return useAutoTrim;
			}
			set
			{
				useAutoTrim = value;
				PCLSaver.SaveObject("NewAirComixOptionUseAutoTrim", value);
			}
		}

		static float screenBrightness = PCLSaver.LoadObject<float>("NewAirComixOptionScreenBrightness3", -1.0f);
		public static float ScreenBrightness
		{
			get
			{
				return screenBrightness;
			}
			set
			{
				screenBrightness = value;
				PCLSaver.SaveObject("NewAirComixOptionScreenBrightness3", value);
			}
		}

		static bool whiteBackground = PCLSaver.LoadObject<bool>("OptionWhiteBackground", false);
		public static bool WhiteBackground
		{
			get
			{
				return whiteBackground;
			}
			set
			{
				whiteBackground = value;
				PCLSaver.SaveObject("OptionWhiteBackground", value);
			}
		}

		/// <summary>
		/// The setter stores the value as given and does not itself keep it within the commented
		/// range.
		/// </summary>
		static int playSpeed = PCLSaver.LoadObject<int>("NewAirComixOptionPlaySpeed", 7); // 0 ~ 9
		public static int PlaySpeed
		{
			get
			{
				return playSpeed;
			}
			set
			{
				playSpeed = value;
				PCLSaver.SaveObject("NewAirComixOptionPlaySpeed", value);
			}
		}

		// 0 자동, 1 오른쪽, 왼쪽
		static int pageDir = PCLSaver.LoadObject<int>("NewAirComixOptionPageDir", 0);
		public static int PageDir
		{
			get
			{
				return pageDir;
			}
			set
			{
				pageDir = value;
				PCLSaver.SaveObject("NewAirComixOptionPageDir", value);
			}
		}

		/// <summary>
		/// These confirm flags are plain fields with no stored key. Each starts at the value shown
		/// whenever the process starts, and changes last only for that run.
		/// </summary>
		public static bool LikeConfirm = true;
		public static bool DeleteBookmarkConfirm = false;
		public static bool DownloadConfirm = true;
		public static bool ZipStreamingConfirm = true;
		public static bool ZipStreamingConfirm2 = true;
		/// <summary>
		/// Unlike the flags just above, this confirm setting is saved and reloaded.
		/// </summary>
		static bool deleteLocalConfirm = PCLSaver.LoadObject<bool>("NewAirComixOptionDeleteConfirm", true);
		public static bool DeleteLocalConfirm
		{
			get
			{
				return deleteLocalConfirm;
			}
			set
			{
				deleteLocalConfirm = value;
				PCLSaver.SaveObject("NewAirComixOptionDeleteConfirm", value);
			}
		}

		static bool compactBokmark = PCLSaver.LoadObject<bool>("NewAirComixOptionCompactBookmark", true);
		public static bool CompactBookmark
		{
			get
			{
				return compactBokmark;
			}
			set
			{
				compactBokmark = value;
				PCLSaver.SaveObject("NewAirComixOptionCompactBookmark", value);
			}
		}

		static bool useCloud = PCLSaver.LoadObject<bool>("NewAirComixOptionUseCloud2", false);
		public static bool UseCloud
		{
			get
			{
				return useCloud;
			}
			set
			{
				useCloud = value;
				PCLSaver.SaveObject("NewAirComixOptionUseCloud2", value);
			}
		}

		static bool statusbar = PCLSaver.LoadObject<bool>("NewAirComixOptionStatusbar2", false);
		public static bool Statusbar
		{
			get
			{
				return statusbar;
			}
			set
			{
				statusbar = value;
				PCLSaver.SaveObject("NewAirComixOptionStatusbar2", value);
			}
		}

		static bool webToonMode = PCLSaver.LoadObject<bool>("NewAirComixOptionWebToonMode", false);
		public static bool WebToonMode
		{
			get
			{
				return webToonMode;
			}
			set
			{
				webToonMode = value;
				PCLSaver.SaveObject("NewAirComixOptionWebToonMode", value);
			}
		}

		// ios에서 StatusBar 숨기는 것을 사용하기 떄문에 툴바만 on/off, Toolbar on/off
		static bool showToolbar = PCLSaver.LoadObject<bool>("NewAirComixOptionShowToolbar", true);
		public static bool ShowToolbar  
		{
			get
			{
				return showToolbar;
			}
			set
			{
				showToolbar = value;
				PCLSaver.SaveObject("NewAirComixOptionShowToolbar", value);
			}
		}

		// 더블탭 허용하는 경우 또는 아님.
		static bool touchAreaDoubleTap = PCLSaver.LoadObject<bool>("NewAirComixOptionTouchAreaDoubleTap", false);
		public static bool TouchAreaDoubleTap
		{
			get
			{
				return touchAreaDoubleTap;
			}
			set
			{
				touchAreaDoubleTap = value;
				PCLSaver.SaveObject("NewAirComixOptionTouchAreaDoubleTap", value);
			}
		}


		/// <summary>
		/// Named values for BookDetection.
		/// </summary>
		public static class BookDetectionMode
		{
			public const int FilePriority = 0;
			public const int FolderPriority = 1;
		}

		/// <summary>
		/// The default of 1 is BookDetectionMode.FolderPriority.
		/// </summary>
		static int bookDetection = PCLSaver.LoadObject<int>("NewAirComixOptionBookDetection", 1);
		public static int BookDetection
		{
			get
			{
				return bookDetection;
			}
			set
			{
				bookDetection = value;
				PCLSaver.SaveObject("NewAirComixOptionBookDetection", value);
			}
		}


		static int touchRegion = PCLSaver.LoadObject<int>("NewAirComixOptionTouchRegion", 0);
		public static int TouchRegion  
		{
			get
			{
				return touchRegion;
			}
			set
			{
				touchRegion = value;
				PCLSaver.SaveObject("NewAirComixOptionTouchRegion", value);
			}
		}

		/// <summary>
		/// Defaults to 3, which TouchRegionHeight maps to 0.
		/// </summary>
		static int verticalTouchRegion = PCLSaver.LoadObject<int>("NewAirComixOptionVerticalTouchRegion", 3);
		public static int VerticalTouchRegion  
		{
			get
			{
				return verticalTouchRegion;
			}
			set
			{
				verticalTouchRegion = value;
				PCLSaver.SaveObject("NewAirComixOptionVerticalTouchRegion", value);
			}
		}

		/// <summary>
		/// Maps the touchRegion index to a width: 0 gives 80, 1 gives 140, 2 gives 60, and any
		/// other value gives 0. It reads the field directly, so a change made through TouchRegion
		/// shows up at once.
		/// </summary>
		public static int TouchRegionWidth
		{
			get 
			{
				if(touchRegion == 0)
				{
					return 80;
				}
				else if(touchRegion == 1)
				{
					return 140;
				}
				else if(touchRegion == 2)
				{
					return 60;
				}
				return 0;
			}
		}

		/// <summary>
		/// Applies the same mapping as TouchRegionWidth to verticalTouchRegion. With that field's
		/// default of 3, this returns 0.
		/// </summary>
		public static int TouchRegionHeight
		{
			get 
			{
				if(verticalTouchRegion == 0)
				{
					return 80;
				}
				else if(verticalTouchRegion == 1)
				{
					return 140;
				}
				else if(verticalTouchRegion == 2)
				{
					return 60;
				}
				return 0;
			}
		}







		// 볼륨 사용시 페이지 넘김 확인 말풍선 보임
		static bool volumeConfirm = PCLSaver.LoadObject<bool>("NewAirComixOptionVolumeConfirm", false);
		public static bool VolumeConfirm
		{
			get
			{
				return volumeConfirm;
			}
			set
			{
				volumeConfirm = value;
				PCLSaver.SaveObject("NewAirComixOptionVolumeConfirm", value);
			}
		}

		// 0 default 1 새로고침
		static int volumeOption = PCLSaver.LoadObject<int>("NewAirComixOptionVolumeOption", 0);
		/// <summary>
		/// The value is stored as given. Only 0 and 1 are named in the comment above, and no range
		/// is enforced here.
		/// </summary>
		public static int VolumeOption
		{
			get
			{
				return volumeOption;
			}
			set
			{
				volumeOption = value;
				PCLSaver.SaveObject("NewAirComixOptionVolumeOption", value);
			}
		}

		static bool fullscreen = PCLSaver.LoadObject<bool>("NewAirComixOptionFullscreen", false);
		public static bool Fullscreen
		{
			get
			{
				return fullscreen;
			}
			set
			{
				fullscreen = value;
				PCLSaver.SaveObject("NewAirComixOptionFullscreen", value);
			}
		}

        static bool keepscreen = PCLSaver.LoadObject<bool>("NewAirComixOptionKeepscreen", false);
        public static bool Keepscreen
        {
            get
            {
                return keepscreen;
            }
            set
            {
                keepscreen = value;
                PCLSaver.SaveObject("NewAirComixOptionKeepscreen", value);
            }
		}

        static int fontSize = PCLSaver.LoadObject<int>("NewAirComixOptionFontSize", 2);
		public static int FontSize
		{
			get
			{
				return fontSize;
			}
			set
			{
				fontSize = value;
				PCLSaver.SaveObject("NewAirComixOptionFontSize", value);
			}
		}

        static int darkMode = PCLSaver.LoadObject<int>("NewAirComixOptionDarkMode", 0);
        /// <summary>
        /// Stored as an int and saved as given, with no check on its value.
        /// </summary>
        public static int DarkMode
        {
            get
            {
                return darkMode;
            }
            set
            {
                darkMode = value;
                PCLSaver.SaveObject("NewAirComixOptionDarkMode", value);
            }
        }
	}
}
