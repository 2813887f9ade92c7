// Stand-in for Acr.UserDialogs, which is not served here: only the loading panel that LoadingPage shows. It prints.
using System;

namespace Acr.UserDialogs
{
    public class ProgressDialogConfig
    {
        public static string DefaultCancelText { set { } }
    }

    public class UserDialogs
    {
        public static UserDialogs Instance { get; } = new UserDialogs();
        public void ShowLoading(string title) => Console.WriteLine($"[loading] {title}");
        public void HideLoading() => Console.WriteLine("[loading done]");
    }
}
