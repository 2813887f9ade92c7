/*
 * Builds the settings list page. The constructor fills an OptionDataSource with headers, buttons,
 * checkbox rows and rows that show a current value as sub text, then binds it to the list view.
 * Each row is wired to lambdas that read or change AirComixOption values. Tapping a row runs its
 * click action, then re-reads its checked state or sub text so the cell shows the new value.
 * Multi-state options step through small integer ranges, and each has a method that appends the
 * current value to a resource key to get a localized label.
 */
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AirComixPCL;
using Melvibex.PCLController;

namespace AirComixForms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OptionPage : AirComixPage
    {
        const string mailTo = "feedback@comicreader.example";
        /// <summary>
        /// Rows appear in the list in the order FillDataSource adds them, because this same object
        /// becomes the list's ItemsSource.
        /// </summary>
        OptionDataSource ds = new OptionDataSource();
        /// <summary>
        /// Holds the landscape checkbox rows so RefreshGroup can re-read all of them together after
        /// any one is tapped.
        /// </summary>
        List<OptionRow> group = new List<OptionRow>();
        public OptionPage()
        {
            InitializeComponent();

            // The source is filled before it is bound, so the list view receives every row at
            // once.
            FillDataSource();
            listView.ItemTemplate = new OptionCellTemplateSelector();
            listView.ItemsSource = ds;
        }

        protected override void OnResume(bool first)
        {
            // On the first appearance the rows were just built with current values. Later resumes
            // re-read everything, in case options changed while the page was hidden.
            if (first == false)
            {
                ds.Refresh();
            }
        }

        /// <summary>
        /// Static, so it is built once per type with the controller's version string and reused as
        /// the body of every feedback mail.
        /// </summary>
        static string mailBody = "\r\nFROM AirComix Forms(Android) Version: " + AirComixController.VersionString + "\r\n";
        string rateURL;
        string RateURL
        {
            get
            {
                // Built lazily on first use and cached for the life of this page instance.
                if (rateURL == null)
                {
                    // On iOS the link opens the store's write-review page. Every other platform
                    // gets a market details link.
                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        rateURL = String.Format(
                            "itms-apps://itunes.apple.com/app/id{0}?action=write-review",
                            "YOUR_APP_STORE_ID");
                    }
                    else
                    {
                        rateURL = String.Format("market://details?id={0}",
                            "YOUR_PACKAGE_ID");
                    }
                }

                return rateURL;
            }
        }

        void FillDataSource()
        {
            ds.AddRawHeader("AirComix " + AirComixController.VersionString);
            // AddSubText takes a resource key, a getter for the text shown under the title, and
            // the action run on tap.
            ds.AddSubText("cell_option_email", () => mailTo, async () => await SendMail());
            ds.AddButton("cell_option_rate", () => Browse(RateURL));
            ds.AddButton("cell_option_server", () => Browse("http://comicserver.example"));
            ds.AddButton("cell_option_update_notice", async () => await UpdateNotice());
            ds.AddHeader("cell_option_general");
            ds.AddSubText("cell_option_darkmode", DarkMode, async () => await NextDarkMode());
            ds.AddSubText("cell_option_fontsize", FontSize, async () => await NextFontSize());
            ds.AddChecker("cell_option_allow3g", () => AirComixOption.Allow3g, async () => AirComixOption.Allow3g = !AirComixOption.Allow3g);
            ds.AddChecker("cell_option_allow3g_thumbnail", () => AirComixOption.Allow3gThumbnail, async () => AirComixOption.Allow3gThumbnail = !AirComixOption.Allow3gThumbnail);
            ds.AddChecker("option_bookmark_compaction", () => AirComixOption.CompactBookmark, async () => AirComixOption.CompactBookmark = !AirComixOption.CompactBookmark);
            ds.AddSubText("cell_option_book_detection", BookDetection, async () => await NextBookDetection());
            // The checkbox is inverted: it shows as checked when DeleteLocalConfirm is false. The
            // tap still flips the stored value.
            ds.AddChecker("cell_option_delete_confirm", () => !AirComixOption.DeleteLocalConfirm, async () => AirComixOption.DeleteLocalConfirm = !AirComixOption.DeleteLocalConfirm);
            ds.AddButton("cell_option_clearcache", async () => await ClearCacheClicked());

            ds.AddHeader("section_option_landscape");
            OptionRow check;
            // Tapping sets the mode to true instead of toggling it. RefreshGroup then updates
            // every row in the group, not only the tapped one.
            check = ds.AddChecker("cell_option_twopage", () => AirComixOption.TwoPageMode, async () =>
            {
                AirComixOption.TwoPageMode = true;
                RefreshGroup();
            });
            group.Add(check);
            check = ds.AddChecker("cell_option_original", () => AirComixOption.OriginalMode, async () =>
            {
                AirComixOption.OriginalMode = true;
                RefreshGroup();
            });
            group.Add(check);

            ds.AddHeader("section_option_page");
            // Also inverted: checked means NoPagingAnimation is false.
            ds.AddChecker("UI_LABEL_PAGING_ANIMATION", () => !AirComixOption.NoPagingAnimation, async () => AirComixOption.NoPagingAnimation = !AirComixOption.NoPagingAnimation);
            ds.AddChecker("cell_option_usevolume", () => AirComixOption.UseVolume, async () => AirComixOption.UseVolume = !AirComixOption.UseVolume);
            // A two-state setting handled inline. Its label is picked directly from the flag, and
            // a tap flips it.
            ds.AddSubText("section_option_reading", () => PCLLocal.GetString(AirComixOption.LeftToRight ? "cell_option_ltr" : "cell_option_rtl"), async () => AirComixOption.LeftToRight = !AirComixOption.LeftToRight);
            ds.AddSubText("cell_option_page_direction", PageDirection, async () => await NextPageDirection());
            ds.AddSubText("cell_option_page_region", PageRegion, async () => await NextPageRegion());
            ds.AddSubText("cell_option_page_region_vertical", VerticalPageRegion, async () => await NextVerticalPageRegion());

            ds.AddHeader("section_option_viewer");
            ds.AddChecker("cell_option_border", () => AirComixOption.UseAutoTrim, async () => AirComixOption.UseAutoTrim = !AirComixOption.UseAutoTrim);
            ds.AddChecker("cell_option_fullscreen", () => AirComixOption.Fullscreen, async () => AirComixOption.Fullscreen = !AirComixOption.Fullscreen);
            ds.AddChecker("cell_option_showtoolbar", () => AirComixOption.ShowToolbar, async () => AirComixOption.ShowToolbar = !AirComixOption.ShowToolbar);
            ds.AddSubText("cell_option_volumeconfirm", VolumeOption, async () => await NextVolumeOption());
            ds.AddChecker("cell_option_keepscreen", () => AirComixOption.Keepscreen, async () => AirComixOption.Keepscreen = !AirComixOption.Keepscreen);

        }

        async System.Threading.Tasks.Task SendMail()
        {
            // Runs synchronously. The method is async only so it fits the awaited click action in
            // FillDataSource.
            PCLUtil.SendMail(mailTo, mailBody);
        }

        async System.Threading.Tasks.Task UpdateNotice()
        {
            await this.ShowLocalizedMessageBox("UPDATE_NOTICE", DialogButtons.OK);
        }

        string VolumeOption()
        {
            return PCLLocal.GetString("cell_option_volumeconfirm_" + AirComixOption.VolumeOption.ToString());
        }

        async System.Threading.Tasks.Task NextVolumeOption()
        {
            // Cycles 0, 1, 2, then back to 0. For example, 2 becomes 3, which is greater than 2,
            // so it resets to 0.
            int config = AirComixOption.VolumeOption + 1;
            if (config > 2)
            {
                config = 0;
            }
            AirComixOption.VolumeOption = config;
        }

        void RefreshGroup()
        {
            foreach (var item in group)
            {
                // RefreshCheck is the getter passed to AddChecker, so each row's checkbox reflects
                // the option's current stored value.
                item.Checked = item.RefreshCheck();
            }
        }

        string BookDetection()
        {
            return PCLLocal.GetString("cell_option_book_detection_" + AirComixOption.BookDetection.ToString());
        }

        async System.Threading.Tasks.Task NextBookDetection()
        {
            int config = AirComixOption.BookDetection + 1;
            if (config > 2)
            {
                config = 0;
            }
            AirComixOption.BookDetection = config;
        }

        string DarkMode()
        {
            return PCLLocal.GetString("cell_option_darkmode_" + AirComixOption.DarkMode.ToString());
        }

        async System.Threading.Tasks.Task NextDarkMode()
        {
            // Same three-value cycle as the other options. The stored value is also used directly
            // as the app theme.
            int config = AirComixOption.DarkMode + 1;
            if (config > 2)
            {
                config = 0;
            }
            AirComixOption.DarkMode = config;
            // The integer is cast straight to OSAppTheme, whose values are Unspecified = 0, Light
            // = 1 and Dark = 2. The order of the stored settings therefore has to match.
            Application.Current.UserAppTheme = (OSAppTheme)AirComixOption.DarkMode;
            DependencyService.Get<IRealDevice>().DarkModeChanged();
        }

        string FontSize()
        {
            return PCLLocal.GetString("cell_option_page_region_" + AirComixOption.FontSize.ToString());
        }

        async System.Threading.Tasks.Task NextFontSize()
        {
            int config = AirComixOption.FontSize + 1;
            if (config > 2)
            {
                config = 0;
            }
            AirComixOption.FontSize = config;
            // The new size is stored first, so that app can apply it when ResetFontSizeStyle runs.
            app.ResetFontSizeStyle();
        }

        async System.Threading.Tasks.Task ClearCacheClicked()
        {
            await AirComixController.ClearCache(this);
        }

        string PageDirection()
        {
            return PCLLocal.GetString("cell_option_page_direction_" + AirComixOption.PageDir.ToString());
        }

        async System.Threading.Tasks.Task NextPageDirection()
        {
            // A four-state cycle: 0 to 3, then back to 0. For example, 3 becomes 4, which is
            // greater than 3, so it resets to 0.
            int config = AirComixOption.PageDir + 1;
            if (config > 3)
            {
                config = 0;
            }
            AirComixOption.PageDir = config;
        }

        string VerticalPageRegion()
        {
            return PCLLocal.GetString("cell_option_page_region_" + AirComixOption.VerticalTouchRegion.ToString());
        }

        async System.Threading.Tasks.Task NextVerticalPageRegion()
        {
            // Uses the same four-value range and cycle as the horizontal touch region, but keeps
            // its value separately.
            int config = AirComixOption.VerticalTouchRegion + 1;
            if (config > 3)
            {
                config = 0;
            }
            AirComixOption.VerticalTouchRegion = config;
        }

        string PageRegion()
        {
            return PCLLocal.GetString("cell_option_page_region_" + AirComixOption.TouchRegion.ToString());
        }

        async System.Threading.Tasks.Task NextPageRegion()
        {
            int config = AirComixOption.TouchRegion + 1;
            if (config > 3)
            {
                config = 0;
            }
            AirComixOption.TouchRegion = config;
        }

        async System.Threading.Tasks.Task ItemTapped(object sender, ItemTappedEventArgs args)
        {
            OptionRow row;
            row = args.Item as OptionRow;

            // Rows without a click action skip straight to the refresh below.
            if (row.Clicked != null)
            {
                await row.Clicked();
            }

            // The refresh runs after the awaited action, so it reads the value the action just
            // wrote. Check rows re-read their state; text rows re-read their sub text.
            if (row.IsCheckCell)
            {
                row.Checked = row.RefreshCheck();
            }
            else if (row.RefreshSubText != null)
            {
                row.SubText = row.RefreshSubText();
            }
        }

    }
}
