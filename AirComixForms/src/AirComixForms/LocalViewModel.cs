/*
 * Local tab view model, with a localized title and exactly two rows, built in order from the local
 * root and then the external root bookmark.
 */
using AirComixPCL;
using Melvibex.PCLController;

namespace AirComixForms
{
    public class LocalViewModel : AirComixViewModel
    {
        public LocalViewModel()
        {
            Title = PCLLocal.GetString("tab_local");
            var localRow = Book.FromBookmark(LocalDataSource.LocalRoot);
            Rows.Add(localRow);
            localRow = Book.FromBookmark(ExternalDataSource.ExternalRoot);
            Rows.Add(localRow);
        }
    }
}
