/*
 * Platform-neutral contract for user-facing actions: message boxes, action sheets, toasts, opening
 * links, keyboard control, a waiting indicator, push ID lookup, HTML loading and input boxes.
 * ShowWaiting returns a CancellationToken to the caller and is paired with HideWaiting.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Melvibex.PCLController
{
    public interface IPCLController
    {
        Task<DialogResult> ShowMessageBox(string text, DialogButtons buttons = DialogButtons.OK);
        void ShowActionSheet(string title, params object[] pairs);
        Task<int> ShowActionSheetAsync(string title, params object[] items);
        void ShowToast(string text, double sec);
        void Browse(string url);
        void Browse(System.Uri uri);
        void ShowKeyboard();
        void HideKeyboard();
        CancellationToken ShowWaiting(bool cancellable = true);
        void HideWaiting();
        Task<string> LoadPushId();
        Task<string[]> LoadHtmlAsync(string url, CancellationToken token);
        Task<string> ShowInputBox(string title, string message, string placeHolder);
        Task<string[]> ShowInputBoxes(string title, string message, params object[] placeHolders);
    }
}
