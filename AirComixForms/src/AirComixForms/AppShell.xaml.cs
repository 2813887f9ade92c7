/*
 * Runs the app's main shell and handles the hardware back button and bookmark navigation. At a
 * root page, back only exits if pressed twice within 3.5 seconds, and downloads are paused before
 * the app exits. Opening a bookmark picks a tab by its offline state and resets that tab's stack.
 */
using AirComixPCL;
using Melvibex.PCLController;
using System;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AirComixForms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppShell : Xamarin.Forms.Shell {
        /// <summary>
        /// MinValue means no first press is pending; any other value is when the last unconfirmed
        /// press happened.
        /// </summary>
        DateTime backButtonPressed = DateTime.MinValue;

        public AppShell() {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            if (Navigation.NavigationStack.Count > 1) return base.OnBackButtonPressed();
            // Returning true consumes the press so the platform does not close the app on its own.
            if (!ConfirmExit()) return true;
            DownloadManager.Pause();
            DependencyService.Get<IRealDevice>().ExitApp();
            return true;
        }
        protected bool ConfirmExit()
        {
            bool result = false;
            if (backButtonPressed == DateTime.MinValue)
            {
                backButtonPressed = DateTime.Now;
                DependencyService.Get<IRealDevice>().ShowToast(PCLLocal.GetString("back_confirm"), false, false);
                result = false;
            }
            else
            {
                // For example, a second press 2 seconds later confirms and resets the clock, while
                // one 5 seconds later restarts the window and shows the toast again.
                if ((DateTime.Now - backButtonPressed).TotalSeconds <= 3.5)
                {
                    result = true;
                    backButtonPressed = DateTime.MinValue;
                }
                else
                {
                    backButtonPressed = DateTime.Now;
                    DependencyService.Get<IRealDevice>().ShowToast(PCLLocal.GetString("back_confirm"), false, false);
                    result = false;
                }
            }
            return result;
        }
        public async Task GoToBookmark(AirComixBookmark bookmark)
        {
            // Offline bookmarks open in section 2 of mainTab, all others in section 1.
            int toIndex = 1;
            if (bookmark.IsOffline()) toIndex = 2;
            AirComixLink.ToBookmark(bookmark);
            ShellSection target = mainTab.Items[toIndex];
            // Popping to root without animation first makes the section show its root page when
            // selected.
            if (target.Navigation.NavigationStack.Count > 1) await target.Navigation.PopToRootAsync(false);
            mainTab.CurrentItem = target;
        }
    }
}
