/*
 * Presents the storage sources as fixed rows: row 0 is the local root, row 1 the external root,
 * and row 2 the download root. Local and download rows require the storage-write permission;
 * without it they show a message, request the permission and stay put. The external row requires
 * its folder to be listable. OnResume follows a pending link by pushing its first step and
 * selecting the matching source row.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using Xamarin.Essentials;
using Xamarin.Forms;

namespace AirComixForms
{
    public partial class LocalPage : AirComixPage
    {
        public LocalPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only rows 0, 1 and 2 navigate; any other index is just selected.
        /// </summary>
        async Task ItemSelected(object sender, SelectionChangedEventArgs e)
        {
            var current = e.CurrentSelection.FirstOrDefault() as Book;
            if (current == null)
            {
                return;
            }

            int index = vm.Rows.IndexOf(current);
            if (index == -1)
            {
                return;
            }

            vm.Select(current);

            if (index == 0)
            {
                // Without permission the tap ends after the request, so the user must tap again
                // once it is granted.
                if (!await InternalStorageMounted())
                {
                    await Melvibex.PCLController.LocalzedPageUI.ShowLocalizedMessageBox(this, "permission_confirm", Melvibex.PCLController.DialogButtons.OK);
                    await RequestStoragePermission();
                    return;
                }

                await PushListPage(AirComixPCL.LocalDataSource.LocalRoot, true);
            }
            else if (index == 1)
            {
                if (!ExternalStorageMounted())
                {
                    await Melvibex.PCLController.LocalzedPageUI.ShowLocalizedMessageBox(this, "external_storage_unmounted", Melvibex.PCLController.DialogButtons.OK);
                    return;
                }

                await PushListPage(AirComixPCL.ExternalDataSource.ExternalRoot, true);
            }
            else if (index == 2)
            {
                if (!await InternalStorageMounted())
                {
                    await Melvibex.PCLController.LocalzedPageUI.ShowLocalizedMessageBox(this, "permission_confirm", Melvibex.PCLController.DialogButtons.OK);
                    await RequestStoragePermission();
                    return;
                }

                var target = AirComixPCL.LocalDataSource.DownloadRoot;
                // Creates the download folder before DownloadClicked reads it.
                EnsureDownloadRootFolder(target);
                var result= await AirComixPCL.AirComixController.DownloadClicked(this, target);
                if (result)
                {
                    // On success the target is recorded as the link, and a list page for the
                    // bookmark from ChangeCurrent is pushed without animation.
                    AirComixPCL.AirComixLink.ToBookmark(target);
                    var bookmark = target.ChangeCurrent("");
                    await PushListPage(bookmark, false);
                }
            }
        }

        /// <summary>
        /// Any failure is logged and swallowed, so DownloadClicked still runs.
        /// </summary>
        void EnsureDownloadRootFolder(AirComixPCL.AirComixBookmark bookmark)
        {
            try
            {
                var current = AirComixPCL.AirComixPath.LocalPath(bookmark.Current);
                if (!Directory.Exists(current))
                {
                    Directory.CreateDirectory(current);
                }
            }
            catch (Exception ex)
            {
                Melvibex.PCLController.PCLLogger.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// Treated as mounted only when the storage-write permission status is Granted.
        /// </summary>
        async Task<bool> InternalStorageMounted()
        {
            var result = await Permissions.CheckStatusAsync<Permissions.StorageWrite>();
            return result == PermissionStatus.Granted;
        }

        Task<PermissionStatus> RequestStoragePermission()
        {
            return Permissions.RequestAsync<Permissions.StorageWrite>();
        }

        /// <summary>
        /// Judged by whether listing the external folder's subdirectories succeeds; any exception
        /// yields false.
        /// </summary>
        bool ExternalStorageMounted()
        {
            try
            {
                Directory.GetDirectories(Melvibex.PCLController.PCLFile.GetExternalFolder(true));
                return true;
            }
            catch (System.Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// With a pending link, CheckNext(null) gives the first step. That step is pushed without
        /// animation, and row 1 is selected for an external bookmark and row 0 for any other.
        /// </summary>
        protected override void OnResume(bool first)
        {
            if (AirComixPCL.AirComixLink.Has())
            {
                var nextBookmark = AirComixPCL.AirComixLink.CheckNext(null);
                PushListPage(nextBookmark, false);

                int index = nextBookmark.IsExternal() ? 1 : 0;
                vm.Select(vm.Rows[index]);
            }
        }
    }
}
