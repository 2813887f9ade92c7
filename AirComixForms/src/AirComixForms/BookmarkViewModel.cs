/*
 * Shows the bookmark list as Book rows. The constructor sets the tab title, wires the delete
 * command and fills Rows from BookmarkList. Rows is kept index-aligned with BookmarkList, and
 * OnDelete depends on that alignment.
 */
using AirComixPCL;
using System.IO;
using System.Windows.Input;
using Xamarin.Forms;
using Melvibex.PCLController;

namespace AirComixForms
{
    public class BookmarkViewModel : AirComixViewModel
    {
        public ICommand DeleteCommand
        {
            get { return deleteCommand; }
            set { SetProperty(ref deleteCommand, value); }
        }
        
        public BookmarkViewModel()
        {
            this.Title = PCLLocal.GetString("tab_recent");
            
            this.DeleteCommand = new Command(OnDelete);
            
            this.Reload();
        }
        
        /// <summary>
        /// Unlike Book.FromDownload, this uses BookmarkPath for the cover and sets no Key or
        /// Current.
        /// </summary>
        private Book NewRow(AirComixBookmark item)
        {
            var book = new Book();
            book.Title = item.Title();
            book.Folder = item.FolderName();
            var cover = item.BookmarkPath();
            if (File.Exists(cover)) { book.Cover = cover; }
            return book;
        }
        
        /// <summary>
        /// Rebuilds Rows in BookmarkList order, so position i in both lists is the same bookmark.
        /// The toolbar is shown only when at least one row exists.
        /// </summary>
        public void Reload()
        {
            Rows.Clear();

            for (int i = 0; i < BookmarkList.Count; i++)
            {
                AirComixBookmark item = BookmarkList.ItemAtIndex(i);
                var row = NewRow(item);
                Rows.Add(row);
            }

            ToolbarVisible = Rows.Count > 0;
        }
        
        /// <summary>
        /// Removes the row and the bookmark at the same index. A parameter that is null, not a
        /// Book, or not in Rows is ignored.
        /// </summary>
        private void OnDelete(object CommandParameter)
        {
            var selectedRow = CommandParameter as Book;
            if (selectedRow == null) return;
            int index = Rows.IndexOf(selectedRow);
            if (index == -1) return;
            Rows.RemoveAt(index);
            BookmarkList.RemoveAt(index);            
        }
        
        private ICommand deleteCommand;
    }
}
