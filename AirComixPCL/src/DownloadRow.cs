/*
 * A display row for one downloaded book; only Image raises PropertyChanged, so changes to Key,
 * Title, Folder or Current are not pushed to bound views once the row is built.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Melvibex.PCLController;

namespace AirComixPCL
{
	public class DownloadRow : INotifyPropertyChanged
	{
		/// <summary>
		/// Defines the DB path.
		/// </summary>
		public string Key { get; set; }

		/// <summary>
		/// フォルダ名.
		/// </summary>
		/// <value>The folder.</value>
		public string Folder { get; set; }

		public string Title { get; set; }

		private string image;
		public string Image {
			get {
				return image;
			}

			set {
				image = value;
				OnPropertyChanged("Image");
			}
		}

		public string Current {
			get;
			set;
		}

		/// <summary>
		/// Rebuilds a local-storage bookmark from Current alone; Key, Title, Folder and Image are
		/// not carried over.
		/// </summary>
		public AirComixBookmark ToBookmark() {
			AirComixBookmark bookmark = new AirComixBookmark ();
			bookmark.TypeName = AirComixBookmark.GetTypeName (typeof(LocalDataSource));
			bookmark.ServerName = PCLLocal.GetString ("internal_storage");
			bookmark.Current = this.Current;
			return bookmark;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		private void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
