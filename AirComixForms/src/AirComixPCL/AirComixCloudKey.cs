/*
 * String keys for cloud and local storage. The bookmark, like, server and done lists each have a
 * local and a cloud slot, and there are change markers for the same four kinds. Every value is the
 * member name prefixed with "AirComixCloudKey.".
 */
namespace AirComixPCL
{
    public class AirComixCloudKey
    {
        /// <summary>
        /// Local and cloud slots come in pairs for each list kind.
        /// </summary>
        public const string LocalBookmarkList = "AirComixCloudKey.LocalBookmarkList";
        public const string CloudBookmarkList = "AirComixCloudKey.CloudBookmarkList";

        public const string LocalLikeList = "AirComixCloudKey.LocalLikeList";
        public const string CloudLikeList = "AirComixCloudKey.CloudLikeList";

        public const string CloudServerList = "AirComixCloudKey.CloudServerList";
        public const string LocalServerList = "AirComixCloudKey.LocalServerList";

        public const string LocalDoneList = "AirComixCloudKey.LocalDoneList";
        public const string CloudDoneList = "AirComixCloudKey.CloudDoneList";

        // No need Backup
        public const string DummyForStart = "AirComixCloudKey.DummyForStart";

        /// <summary>
        /// These change markers sit with the no-backup DummyForStart key rather than with the list
        /// pairs above.
        /// </summary>
        public const string BookmarkChanged = "AirComixCloudKey.BookmarkChanged";
        public const string LikeChanged = "AirComixCloudKey.LikeChanged";
        public const string ServerChanged = "AirComixCloudKey.ServerChanged";
        public const string DoneChanged = "AirComixCloudKey.DoneChanged";
    }
}
