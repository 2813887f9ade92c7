/*
 * Server-type picker view model, with a localized title and one row for each entry of
 * Book.ServerTypes, in that order.
 */
using AirComixPCL;
using Melvibex.PCLController;
using System.Text;

namespace AirComixForms
{
    public class ServerTypeViewModel : AirComixViewModel
    {
        public ServerTypeViewModel()
        {
            Title = PCLLocal.GetString("tab_server_select");
            foreach (var type in Book.ServerTypes)
            {
                Rows.Add(type);
            }
        }
    }
}
