/*
 * Declares platform operations the shared code calls, mostly asynchronous, including a permission
 * request and exit.
 */
using System.Threading.Tasks;

namespace AirComixForms
{
    public interface IShare
    {
        Task Show(string title, string message, string filePath);

        Task LoadingAsync();

        Task<bool> RequestPermission();

        void Exit();

        Task<bool> ShowMeTheMoney();
    }
}
