/*
 * Builds one display row per BookmarkList entry, in list order, with title and folder name. Each
 * row's image is the bookmark's image file, or cover.png when that file does not exist.
 */
using System.Collections.Generic;
using System.IO;
using AirComixPCL;
using Xamarin.Forms;

namespace AirComixForms
{
    public class BookmarkDataSource : List<BookmarkRow>
    {
		public static BookmarkDataSource Reload()
		{
			var ds = new BookmarkDataSource();

			for (int i = 0; i < BookmarkList.Count; i++)
			{
				var row = NewRow(BookmarkList.ItemAtIndex(i));
				ds.Add(row);
			}

			return ds;
		}

		private static BookmarkRow NewRow(AirComixBookmark item)
		{
			var row = new BookmarkRow();
			row.Title = item.Title();
			row.Folder = item.FolderName();

			var path = item.BookmarkPath();
			if (File.Exists(path))
			{
				row.Image = path;
			}
			else
			{
				row.Image = "cover.png";
			}
			return row;
		}
	}

	public class BookmarkRow
    {
		public string Folder { get; set; }
		public string Title { get; set; }
		public string Image { get; set; }
	}
}
