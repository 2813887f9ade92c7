/*
 * Builds a server entry from the view model's rows, moving focus to the next editable Entry when
 * Return is pressed. On Done it validates the input, then either adds a new server or replaces the
 * one at EditTarget. It then broadcasts "Refresh" and navigates back. Focus lookup relies on
 * vm.Items and listView.Children sharing the same indices.
 */
using System;
using System.Threading.Tasks;

using AirComixPCL;
using Melvibex.PCLController;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AirComixForms
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ServerAddPage : AirComixPage
	{
		/// <summary>
		/// -1 means add mode; a non-negative value is the index of the server being edited.
		/// </summary>
		private int editTarget = -1;

		public ServerAddPage(string serverName, ServerNote note)
		{
			InitializeComponent();

			vm.Title = serverName;
			vm.Reload(note);
		}

		protected override void OnResume(bool first)
		{
			if (first)
			{
				FindFocusTarget(0)?.Focus();
			}
		}

		void Handle_Complete(object sender, EventArgs args)
		{
			var row = (sender as Entry).ReturnCommandParameter as ServerAddRow;
			if (row == null) return;

			var i = vm.Items.IndexOf(row);
			if (i == -1) return;

			// Searches from the row after the current one, skipping check and section rows; past
			// the last field nothing is focused.
			var item = FindFocusTarget(i + 1);
			if (item == null) return;

			PCLUtil.SupressWarning(ScrollAndFocus(item));
		}

		private Entry FindFocusTarget(int from)
		{
			for (int i = from; i < vm.Items.Count; i++)
			{
				var item = vm.Items[i];
				if (item.IsCheckCell) continue;
				if (item.IsSection) continue;

				// Assumes child i of listView corresponds to vm.Items[i].
				return listView.Children[i] as Entry;
			}
			return null;
		}

		private async Task ScrollAndFocus(Entry item)
		{
			// Scrolls first so the focused field is visible.
			await scrollView.ScrollToAsync(item, ScrollToPosition.Start, animated: false);
			item.Focus();
		}

		public int EditTarget { get => editTarget; set => editTarget = value; }

		private async Task DoneButtonClicked(object sender, EventArgs args)
		{
			var server = vm.GetServerToAdd();
			if (server == null)
			{
				await LocalzedPageUI.ShowLocalizedMessageBox(this, "alert_server_missing_input", DialogButtons.OK);
				return;
			}

			if (EditTarget < 0)
			{
				// this is to add new server
				if (ServerList.Add(server))
				{
					// Reached only on a successful add; a duplicate keeps the page open and shows
					// an alert instead.
					MessagingCenter.Send<App>(app, "Refresh");
					await Navigation.PopToRootAsync();
				}
				else
				{
					await LocalzedPageUI.ShowLocalizedMessageBox(this, "alert_duplicated_server", DialogButtons.OK);
				}
			}
			else
			{
				// this is to edit existing server
				ServerList.Edit(EditTarget, server);
				MessagingCenter.Send<App>(app, "Refresh");
				// Editing pops one page, while adding pops to the root.
				await Navigation.PopAsync();
			}
		}
	}
}
