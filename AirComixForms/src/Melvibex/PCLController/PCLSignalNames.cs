namespace Melvibex.PCLController
{
	/// <summary>
	/// PCL signal names.
	/// </summary>
	public class PCLSignalNames
	{
		/// <summary>
		/// The scroll started.
		/// </summary>
		public const string ScrollStarted = "ScrollStarted";

		/// <summary>
		/// The scroll stopped.
		/// </summary>
		public const string ScrollStopped = "ScrollStopped";

		/// <summary>
		/// The scrolled to bottom.
		/// </summary>
		public const string ScrolledToBottom = "ScrolledToBottom";

		/// <summary>
		/// The row selected.
		/// </summary>
		public const string RowSelected = "RowSelected";

		/// <summary>
		/// The on pull to refresh.
		/// </summary>
		public const string OnPullToRefresh = "OnPullToRefresh";

		/// <summary>
		/// The application did enter foreground.
		/// </summary>
		public const string ApplicationDidBecomeActive = "ApplicationDidBecomeActive";

		/// <summary>
		/// The application did enter background.
		/// </summary>
		public const string ApplicationWillResignActive = "ApplicationWillResignActive";
	}
}
