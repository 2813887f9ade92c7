/*
 * Message name constants, with download and edit names grouped in nested classes.
 */
using System;

namespace AirComixPCL
{
    public class AirComixSignalNames
    {
        /// <summary>
        /// Values do not always match member order: Stopped maps to "DownloadStopped", Hide to
        /// "HideDownload".
        /// </summary>
        public class Download
        {
            public const string Hide = "HideDownload"; // Hide
            public const string Show = "ShowDownload"; // Show
            public const string Play = "PlayDownload"; // Play
            public const string Stopped = "DownloadStopped"; // Stopped
            public const string Started = "DownloadStarted"; // Started
            public const string Refresh = "RefreshDownload"; // Refresh
            public const string Progress = "DownloadProgress"; // Progress
        }

        /// <summary>
        /// Every value ends in "Clicked", and Select maps to "SelectAllClicked".
        /// </summary>
        public class Edit
        {
            public const string NewFolder = "NewFolderClicked";
            public const string Select = "SelectAllClicked";
            public const string UnSelect = "UnSelectAllClicked";
            public const string MoveTo = "MoveToFolderClicked";
        }


        public const string MoveToLink = "AirComixSignalMoveToLink";
        public const string RefreshBadge = "AirComixSignalRefreshBadge";

        public const string RightButtonClicked = "RightButtonClicked";
        public const string CheckLocked = "CheckLocked";
        public const string SaveBookmark = "SaveBookmark";

        /// <summary>
        /// These values differ from AirComixCloudKey's same-named constants, which carry a class
        /// prefix.
        /// </summary>
        public const string BookmarkChanged = "BookmarkChanged";
        public const string LikeChanged = "LikeChanged";
        public const string ServerChanged = "ServerChanged";

        public const string GoToLink = "GoToLink";
        public const string NotEnoughSpace = "NotEnoughSpace";
    }
}
