/*
 * Holds the bindable UI state for download progress and the reader's screen layout in one shared
 * instance that views observe through INotifyPropertyChanged. Each setter stores its value and
 * raises PropertyChanged with a property name, even when the value is unchanged. The two commands
 * are assigned from outside.
 */
using System.Windows.Input;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace AirComixPCL
{
public class DownloadDataSource : INotifyPropertyChanged
{
	public static DownloadDataSource Instance { get; } = new DownloadDataSource();

	public event PropertyChangedEventHandler PropertyChanged;

	/// <summary>
	/// CallerMemberName would supply the calling member's name, but every setter here passes a name
	/// explicitly.
	/// </summary>
	void OnPropertyChanged([CallerMemberName]string propertyName = null)
	{
		PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}

	public ICommand RefreshCommand { get; set; }
	public ICommand FreespaceCommand { get; set; }

	bool showDownload;
	public bool ShowDownload
	{
		get { return showDownload; }
		set {
			showDownload = value;
			OnPropertyChanged("ShowDownload");
		}
	}

	bool downloading;
	/// <summary>
	/// Raises ButtonImage rather than Downloading, so bound views refresh the button picture that
	/// is derived from this flag.
	/// </summary>
	public bool Downloading
	{
		get { return downloading; }
		set {
			downloading = value;
			OnPropertyChanged("ButtonImage");
		}
	}

	public string ButtonImage
    {
        get {
			return downloading ? "download_stop.png" : "download.png";
        }
    }

	double bottomHeight = 50;
	public double BottomHeight
	{
		get { return bottomHeight; }
		set {
			bottomHeight = value;
			OnPropertyChanged("BottomHeight");
		}
	}

	/// <summary>
	/// Unlike the other properties, setting this raises no PropertyChanged.
	/// </summary>
	public int StatusbarHeight { get; set; } = 25;

	string folder = "";
	public string DownloadFolder
	{
		get { return folder; }
		set {
			folder = value;
			OnPropertyChanged("DownloadFolder");
		}
	}

	string title = "";
	public string DownloadTitle
	{
		get { return title; }
		set {
			title = value;
			OnPropertyChanged ("DownloadTitle");
        }
    }

    double progress;
    public double DownloadProgress
    {
        get { return progress; }
        set {
            progress = value;
            OnPropertyChanged ("DownloadProgress");
        }
    }

	bool fullscreenLayout;
	public bool FullscreenLayout
	{
		get { return fullscreenLayout; }
		set
		{
			fullscreenLayout = value;
			OnPropertyChanged("FullscreenLayout");
		}
	}

	bool statusbarVisible = true;
	public bool StatusbarVisible
	{
		get { return statusbarVisible; }
		set
		{
			statusbarVisible = value;
			OnPropertyChanged("StatusbarVisible");
		}
	}

	int lockedOrientation = -1;
	public int LockedOrientation
	{
		get { return lockedOrientation; }
        set
        {
            lockedOrientation = value;
            OnPropertyChanged ("LockedOrientation");
        }
    }

	/// <summary>
	/// Reads and writes AirComixOption directly instead of a field, so the getter reflects changes
	/// made to the option elsewhere, though those raise no notification here.
	/// </summary>
	public float ScreenBrightness
	{
		get { return AirComixOption.ScreenBrightness; }
		set
		{
			AirComixOption.ScreenBrightness = value;
            OnPropertyChanged("ScreenBrightness");
        }
    }

	string downloadBadge;
	public string DownloadBadge
	{
		get { return downloadBadge; }
		set {
			downloadBadge = value;
			OnPropertyChanged ("DownloadBadge");
		}
	}
}
}
