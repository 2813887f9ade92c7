/*
 * Server tab view model. Refresh clears Rows and rebuilds them by index from ServerList, one Book
 * per saved server. The constructor calls it, and it can be called again to pick up later changes
 * to the list. MoreCommand is assigned from outside.
 */
using AirComixPCL;
using Melvibex.PCLController;
using System.Text;
using System.Windows.Input;

namespace AirComixForms
{
    public class ServerViewModel : AirComixViewModel
    {
        public ServerViewModel()
        {
            Title = PCLLocal.GetString("tab_server");
            Refresh();
        }

        ICommand moreCommand;
        public ICommand MoreCommand { get => moreCommand; set => SetProperty(ref moreCommand, value); }

        public void Refresh()
        {
            Rows.Clear();
            for (var i = 0; i < ServerList.Count; ++i)
            {
                var book = Book.FromBookmark(ServerList.ItemAtIndex(i));
                Rows.Add(book);
            }
        }
    }
}
