/*
 * Constant names shared across the app: message names for download, edit and other events, file
 * extensions for temporary and thumbnail files, keys for values passed between screens, and
 * request codes for activity results.
 */
using System;
using System.Diagnostics;

namespace AirComixPCL
{
	public class AirComixSignalNames
	{
		/// <summary>
		/// Nested so callers refer to names such as AirComixSignalNames.Download.Progress.
		/// </summary>
		public class Download
		{
			public const string Hide = "HideDownload";
			public const string Show = "ShowDownload";
			public const string Play = "PlayDownload";
			public const string Stopped = "DownloadStopped";
			public const string Started = "DownloadStarted";
			public const string Refresh = "RefreshDownload";
			public const string Progress = "DownloadProgress";
		}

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
		public const string BookmarkChanged = "BookmarkChanged";
		public const string LikeChanged = "LikeChanged";
		public const string ServerChanged = "ServerChanged";
		public const string GoToLink = "GoToLink";
		public const string NotEnoughSpace = "NotEnoughSpace";
	}

	public class AirComixExt
	{
		public const string Tmp = ".tmp";
		public const string Thm = ".thm";
	}

	public class IntentKey
	{
		public const string URL = "URL";
		public const string DataSource = "DataSource";
		public const string ServerNote = "ServerNote";
		public const string Root = "Root";
	}

	/// <summary>
	/// The codes 1 to 6 are distinct so a result handler can tell which request returned; a new
	/// code needs a value not yet used.
	/// </summary>
	public class RequestCode
	{
		// Activity
		public const int BookActivity = 1;
		public const int OAuthActivity = 2;
		public const int ServerAddActivity = 3;

		// Util
		public const int DropboxLogin = 4;
		public const int GoogleLogin = 5;

		public const int Permission = 6;
	}
}
