/*
 * Literal key names for stored options, lists, tokens, counters and ad state. Several values carry
 * numeric suffixes such as 2 or 3, or differ from their member name, so a key cannot be derived
 * from the member name. Lookups see only the value string.
 */
namespace AirComixPCL
{
    public class AirComixKeyNames
    {
        /// <summary>
        /// The suffix "3" is part of the key text itself.
        /// </summary>
        public const string OptionTwoPageMode = "NewAirComixOptionTwoPageMode3";
        public const string OptionVerticalMode = "NewAirComixOptionVerticalMode3";
        public const string OptionLandscapeMode = "NewAirComixOptionLandscapeMode3";
        public const string OptionOriginalMode = "NewAirComixOptionOriginalMode3";
        /// <summary>
        /// The member name and the stored key name describe different things; only the value is
        /// used as the key.
        /// </summary>
        public const string OptionLeftToRight = "NewAirComixOptionDefaultIsKoreanBook";
        public const string OptionLockedOrientation = "NewAirComixOptionLockedOrientation2";
        public const string OptionNoPagingAnimation = "NewAirComixOptionNoPagingAnimation";
        public const string OptionTitleMode = "NewAirComixOptionTitleMode";
        public const string OptionLockedPassword = "NewAirComixOptionLockPassword2";
        public const string OptionAllow3GDownload = "NewAirComixOptionAllow3GDownload";
        public const string OptionUseAutoTrim = "NewAirComixOptionUseAutoTrim";
        public const string OptionAutoTrimPercent = "NewAirComixOptionAutoTrimPercent";
        public const string OptionVolumeOption = "NewAirComixOptionVolumeOption";
        public const string OptionScreenBrightness = "NewAirComixOptionScreenBrightness3";
        /// <summary>
        /// Unlike most keys here, this value has no "NewAirComix" prefix.
        /// </summary>
        public const string OptionWhiteBackground = "OptionWhiteBackground";
        public const string OptionBackButtonMode = "NewAirComixOptionBackButtonMode";
        public const string OptionPlaySpeed = "NewAirComixOptionPlaySpeed";
        public const string OptionPageDir = "NewAirComixOptionPageDir";
        public const string OptionTouchRegion = "NewAirComixOptionTouchRegion";
        public const string OptionVerticalTouchRegion = "NewAirComixOptionVerticalTouchRegion";
        public const string OptionCompactBookmark = "NewAirComixOptionCompactBookmark";
        public const string OptionDeleteConfirm = "NewAirComixOptionDeleteConfirm";
        public const string OptionUseCloud = "NewAirComixOptionUseCloud2";
        public const string OptionStatusbar = "NewAirComixOptionStatusbar2";
        public const string OptionBookDetection = "NewAirComixOptionBookDetection";
        public const string OptionAllow3GThumbnail = "NewAirComixOptionAllow3GThumbnail";
        public const string OptionWebToonMode = "NewAirComixOptionWebToonMode";
        public const string OptionTouchId = "NewAirComixOptionTouchId";

        public const string OptionShowToolbar = "NewAirComixOptionShowToolbar";
        public const string OptionVolumeConfirm = "NewAirComixOptionVolumeConfirm";
        public const string OptionTouchAreaDoubleTap = "NewAirComixOptionTouchAreaDoubleTap";
        public const string OptionUseVolume = "NewAirComixOptionUseVolume";
        public const string OptionFullscreen = "NewAirComixOptionFullscreen";
        public const string OptionKeepscreen = "NewAirComixOptionKeepscreen";
        public const string OptionFontSize = "NewAirComixOptionFontSize";
        public const string OptionDarkMode = "NewAirComixOptionDarkMode";

        public const string LikeList = "NewAirComixLikeList";
        public const string RecentList = "NewAirComixRecentList";
        public const string ServerList = "NewAirComixServerList";
        /// <summary>
        /// DownloadList and CompletedList carry suffix 2 in their values, while CompletedList3 is a
        /// separate key with suffix 3.
        /// </summary>
        public const string DownloadList = "NewAirComixDownloadList2";
        public const string CompletedList = "NewAirComixDownloadCompletedList2";
        public const string CompletedList3 = "NewAirComixDownloadCompletedList3";

        /// <summary>
        /// The value ends in 2 although the member name has no suffix.
        /// </summary>
        public const string LastVersion = "NewAirComixLastVersion2";
        public const string DoneList = "NewAirComixDoneList2";
        public const string OptionUseFilter = "NewAirComixOptionUseFilter";

        /// <summary>
        /// Stored without the "NewAirComix" prefix.
        /// </summary>
        public const string SavedTabIndex = "SavedTabIndex";

        public const string TokenStorage = "NewAirComixTokenStorage";

        public const string UseCounter = "NewAirComixUseCounter";
        public const string DayCounter = "NewAirComixDayCounter";

        /// <summary>
        /// LastAdTime carries a 2 suffix, and AdCounter is unprefixed.
        /// </summary>
        public const string LastAdTime = "LastAdTime2";
        public const string AdCounter = "AdCounter";

    }
}
