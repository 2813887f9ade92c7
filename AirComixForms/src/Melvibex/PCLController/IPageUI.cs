using System;
using System.Threading;
using System.Threading.Tasks;

namespace Melvibex.PCLController
{
    /// <summary>
    /// pageのファットインターフェイス
    /// </summary>
    public interface IPageUI
    {
        /// <summary>
        /// Go to the child browser page
        /// </summary>
        /// <param name="url"></param>
        Task Browse(string url);
        /// <summary>
        /// Overload of Browse(string) that takes a parsed Uri.
        /// </summary>
        Task Browse(Uri url);
        /// <summary>
        /// Show a message box.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="buttons"></param>
        Task<DialogResult> ShowMessageBox(string text, DialogButtons buttons = DialogButtons.OK);
        /// <summary>
        /// 下から出てくるアクションシート
        /// </summary>
        /// <param name="title"></param>
        /// <param name="items"></param>
        Task<int> ShowActionSheetAsync(string title, params string[] items);
        /// <summary>
        /// Show an Action Sheet (the pop-up menu ).
        /// </summary>
        /// <param name="title">Title of the Action Sheet</param>
        /// <param name="items">Items to be displayed</param>
        /// <returns>The Action Sheet</returns>
        Task<string> ShowActionSheetAsync2(string title, params string[] items);
        /// <summary>
        /// トーストメッセージ
        /// </summary>
        /// <param name="text"></param>
        /// <param name="shortOrLong"></param>
        /// <param name="centerOrBottom"></param>
        void ShowToast(string text, bool shortOrLong, bool centerOrBottom);
        /// <summary>
        /// Show flying thingy.
        /// </summary>
        /// <returns>IDisposable</returns>
        IDisposable ShowWaiting();
        /// <summary>
        /// Show flying thingy with CancellationToken.
        /// </summary>
        /// <param name="token"></param>
        /// <returns>IDisposable</returns>
        IDisposable ShowWaiting(out CancellationToken token);

        /// <summary>
        /// AWSへの登録が無事終わるまでnullを返し続ける
        /// </summary>
        Task<string> LoadPushId();
        /// <summary>
        /// The token allows a slow page load to be cancelled.
        /// </summary>
        Task<string> LoadHtmlAsync(string url, CancellationToken token);
        /// <summary>
        /// A maxLength of -1 is used as the default for no length limit. Returns the text the user
        /// entered.
        /// </summary>
        Task<string> ShowInputBox(string title, string placeHolder = null, string text = "", int maxLength = -1);
    }
}
