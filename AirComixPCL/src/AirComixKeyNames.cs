/*
 * Fixed string keys shared across the app. AirComixCloudKey names list entries in Local and Cloud
 * pairs plus change notifications, and AirComixKeyNames names values persisted through PCLSaver,
 * as AirComixOption does for its settings. Saved data is found only by these exact strings, so
 * editing a value makes earlier saved data unreachable.
 */
namespace AirComixPCL
{
	/// <summary>
	/// The list keys come in Local and Cloud pairs for bookmarks, likes, servers and done items,
	/// and each of those four kinds has a matching Changed key below.
	/// </summary>
	public class AirComixCloudKey
	{
		public const string LocalBookmarkList = "AirComixCloudKey.LocalBookmarkList";
		public const string CloudBookmarkList = "AirComixCloudKey.CloudBookmarkList";
		public const string LocalLikeList = "AirComixCloudKey.LocalLikeList";
		public const string CloudLikeList = "AirComixCloudKey.CloudLikeList";
		public const string CloudServerList = "AirComixCloudKey.CloudServerList";
		public const string LocalServerList = "AirComixCloudKey.LocalServerList";
		public const string LocalDoneList = "AirComixCloudKey.LocalDoneList";
		public const string CloudDoneList = "AirComixCloudKey.CloudDoneList";
		public const string DummyForStart = "AirComixCloudKey.DummyForStart";

		public const string BookmarkChanged = "AirComixCloudKey.BookmarkChanged";
		public const string LikeChanged = "AirComixCloudKey.LikeChanged";
		public const string ServerChanged = "AirComixCloudKey.ServerChanged";
		public const string DoneChanged = "AirComixCloudKey.DoneChanged";
	}

	public class AirComixKeyNames
	{
		/// <summary>
		/// Each constant is the storage key of one option in AirComixOption; the four display modes
		/// on the first lines are all saved together whenever one of them changes.
		/// </summary>
		public const string OptionTwoPageMode = "NewAirComixOptionTwoPageMode2";
		public const string OptionVerticalMode = "NewAirComixOptionVerticalMode2";
		public const string OptionLandscapeMode = "NewAirComixOptionLandscapeMode2";
		public const string OptionOriginalMode = "NewAirComixOptionOriginalMode2";
		/// <summary>
		/// PCLSaver uses the stored string, not the constant name, so the constant can be renamed
		/// but the string must stay the same for existing settings to load.
		/// </summary>
		public const string OptionLeftToRight = "NewAirComixOptionDefaultIsKoreanBook";
		public const string OptionLockedOrientation = "NewAirComixOptionLockedOrientation";
		public const string OptionNoPagingAnimation = "NewAirComixOptionNoPagingAnimation";
		public const string OptionTitleMode = "NewAirComixOptionTitleMode";
		/// <summary>
		/// Holds the lock password text; AirComixOption replaces a stored value that contains any
		/// non-digit with an empty string.
		/// </summary>
		public const string OptionLockedPassword = "NewAirComixOptionLockPassword2";
		public const string OptionAllow3GDownload = "NewAirComixOptionAllow3GDownload";
		public const string OptionUseAutoTrim = "NewAirComixOptionUseAutoTrim";
		public const string OptionScreenBrightness = "NewAirComixOptionScreenBrightness3";
		public const string OptionWhiteBackground = "OptionWhiteBackground";
		public const string OptionBackButtonMode = "NewAirComixOptionBackButtonMode";
		public const string OptionPlaySpeed = "NewAirComixOptionPlaySpeed";
		public const string OptionPageDir = "NewAirComixOptionPageDir";
		public const string OptionTouchRegion = "NewAirComixOptionTouchRegion";
		public const string OptionCompactBookmark = "NewAirComixOptionCompactBookmark";
		public const string OptionUseCloud = "NewAirComixOptionUseCloud2";
		public const string OptionStatusbar = "NewAirComixOptionStatusbar";
		public const string OptionBookDetection = "NewAirComixOptionBookDetection";
		public const string OptionAllow3GThumbnail = "NewAirComixOptionAllow3GThumbnail";
		public const string OptionWebToonMode = "NewAirComixOptionWebToonMode";
		public const string OptionTouchId = "NewAirComixOptionTouchId";
		public const string OptionShowToolbar = "NewAirComixOptionShowToolbar";
		public const string OptionVolumeConfirm = "NewAirComixOptionVolumeConfirm";
		public const string OptionTouchAreaDoubleTap = "NewAirComixOptionTouchAreaDoubleTap";
		public const string OptionUseVolume = "NewAirComixOptionUseVolume";

		/// <summary>
		/// The keys below are for stored lists, counters and other state rather than option
		/// toggles, apart from OptionUseFilter, which AirComixOption reads as a setting.
		/// </summary>
		public const string LikeList = "NewAirComixLikeList";
		public const string RecentList = "NewAirComixRecentList";
		public const string ServerList = "NewAirComixServerList";
		public const string DownloadList = "NewAirComixDownloadList2";
		public const string CompletedList = "NewAirComixDownloadCompletedList2";
		public const string LastVersion = "NewAirComixLastVersion2";
		public const string DoneList = "NewAirComixDoneList2";
		public const string OptionUseFilter = "NewAirComixOptionUseFilter";
		public const string SavedTabIndex = "SavedTabIndex";
		public const string TokenStorage = "NewAirComixTokenStorage";
		public const string UseCounter = "NewAirComixUseCounter";
		public const string DayCounter = "NewAirComixDayCounter";
		public const string LastAdTime = "LastAdTime";
	}
}
