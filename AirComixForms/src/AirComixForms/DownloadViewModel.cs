/*
 * Drives the download tab by listing finished downloads as rows and mirroring the download
 * manager's on/off state, current folder, title and progress. Refreshes arrive through the
 * manager's static RefreshEvent, are moved onto the main thread and are dispatched on their name
 * to property notifications or row updates. Reload builds the initial rows, and Remove and
 * RemoveAll keep the toolbar visibility in step with the row count.
 */
using System;
using System.Windows.Input;
using AirComixPCL;
using Melvibex.PCLController;
using Xamarin.Essentials;
using static AirComixPCL.DownloadManager;

namespace AirComixForms
{
	public class DownloadViewModel : AirComixViewModel
	{
		public DownloadViewModel()
		{
			Title = PCLLocal.GetString("tab_download");
			Reload();
			DownloadManager.RefreshEvent += DownloadManager_RefreshEvent;
		}

		/// <summary>
		/// OnOff refreshes the state, progress and button icon and reveals the panel while
		/// downloading; Next moves to the following item. Complete appends a row only when the
		/// complete list has grown past the rows, building it from the key passed as sender.
		/// Progress only refreshes the bar, and unknown names are ignored.
		/// </summary>
		void DownloadManager_RefreshEvent(object sender, string e)
		{
			MainThread.BeginInvokeOnMainThread(() =>
			{
				switch (e)
				{
					case "OnOff":
						OnPropertyChanged(nameof(DownloadTitle));
						OnPropertyChanged(nameof(DownloadProgress));
						OnPropertyChanged(nameof(ButtonImage));
						if (Downlading)
							ShowDownload = true;
						break;
					case "Next":
						OnPropertyChanged(nameof(DownloadFolder));
						OnPropertyChanged(nameof(DownloadTitle));
						OnPropertyChanged(nameof(DownloadProgress));
						break;
					case "Complete":
						if (DownloadCompleteList.Count > Rows.Count)
						{
							var b = Book.FromDownload(LocalDataSource.LocalBookmark(sender as string));
							Rows.Add(b);
						}
						ToolbarVisible = Rows.Count > 0;
						break;
					case "Progress":
						OnPropertyChanged(nameof(DownloadProgress));
						break;
				}
			});
		}

		public string ButtonImage
		{
			get
			{
				if (Downlading)
					return "download_stop.png";
				else
					return "download.png";
			}
		}

		public string DownloadFolder => CurrentFolder;
		public string DownloadTitle => CurrentTitle;
		public double DownloadProgress => CurrentProgress;

		bool showDownload;
		public bool ShowDownload
		{
			get { return showDownload; }
			set { SetProperty(ref showDownload, value); }
		}

		/// <summary>
		/// Rebuilds the rows in the complete list's order and shows the toolbar only when at least
		/// one row exists; ShowDownload can be turned on here but is never turned off.
		/// </summary>
		public void Reload()
		{
			Rows.Clear();
			for (int i = 0; i < DownloadCompleteList.Count; i++)
			{
				var b = Book.FromDownload(DownloadCompleteList.ItemAtIndex(i));
				Rows.Add(b);
			}
			ToolbarVisible = Rows.Count > 0;
			if (Downlading)
				ShowDownload = true;
		}

		ICommand deleteCommand;
		public ICommand DeleteCommand
		{
			get { return deleteCommand; }
			set { SetProperty(ref deleteCommand, value); }
		}

		ICommand toggleCommand;
		public ICommand ToggleCommand
		{
			get { return toggleCommand; }
			set { SetProperty(ref toggleCommand, value); }
		}

		ICommand stopCommand;
		public ICommand StopCommand
		{
			get { return stopCommand; }
			set { SetProperty(ref stopCommand, value); }
		}

		/// <summary>
		/// Removes only the displayed row; the toolbar hides once the last row is gone.
		/// </summary>
		public void Remove(Book item)
		{
			Rows.Remove(item);
			ToolbarVisible = Rows.Count > 0;
		}

		public void RemoveAll()
		{
			Rows.Clear();
			ToolbarVisible = false;
		}
	}
}
