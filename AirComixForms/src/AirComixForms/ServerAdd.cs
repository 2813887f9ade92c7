/*
 * Turns a ServerNote form description into editable rows, and filled-in rows back into a server
 * bookmark; it also lists server kinds with their icons. ToDataSource emits a section header row,
 * then one row per item, choosing a check cell or a text entry from the item's keyboard type.
 * GetServerToAdd writes each non-section row's value, then the note's hidden rows, into bookmark
 * fields by reflection using BindName. It returns null when a required text is blank or Validate
 * fails. ServerType.All is built once, and FromBookmark maps a type name to an icon.
 */
using System;
using System.Collections.Generic;
using AirComixPCL;
using Melvibex.PCLController;
using Xamarin.Forms;

namespace AirComixForms
{
    public static class ServerAddDataSource
    {
        public static AirComixBookmark GetServerToAdd(List<ServerAddRow> ds, ServerNote note)
        {
            var bookmark = new AirComixBookmark();
			bookmark.TypeName = note.TypeName;
            // Fields are set by reflection on the runtime type. GetField(string) finds only public
            // fields, so a BindName without one returns null and SetValue throws.
            var type = bookmark.GetType();
            foreach (var item in ds)
            {
                if (item.IsSection)
                {
                    continue;
                }
                if (item.IsCheckCell)
                {
                    // A check cell stores one of two preset values, not a bool.
                    var value = item.Checked ? item.ValueIfChecked : item.ValueIfNotChecked;
					type.GetField(item.BindName).SetValue(bookmark, value);
                }
                else
                {
                    var text = item.InputText;
					// Blank or whitespace text in a required field returns null before hidden rows
					// are applied; optional blanks are stored as they are.
					if (String.IsNullOrWhiteSpace(text) && !item.Optional)
					{
						return null;
					}

					type.GetField(item.BindName).SetValue(bookmark, text);
                }
            }
            // Hidden rows are applied after visible ones, so a hidden value wins when both name
            // the same field.
            foreach (var item in note.HiddenRows)
            {
				type.GetField(item.BindName).SetValue(bookmark, item.InputValue);
            }

            if (bookmark.Validate() == false)
            {
                return null;
            }
            return bookmark;
        }

        public static List<ServerAddRow> ToDataSource(this ServerNote note)
        {
            var ds = new List<ServerAddRow>();
            foreach (var section in note.Sections)
            {
                // A section row reuses PlaceHolder to hold the section title.
                var row = new ServerAddRow {IsSection = true, PlaceHolder = section.Title};
                ds.Add(row);
                foreach (var item in section.Rows)
                {
                    row = new ServerAddRow
                    {
                        InputText = item.InputValue,
                        PlaceHolder = item.PlaceHolder,
                        BindName = item.BindName,
                        Optional = item.Optional
                    };

                    row.IsCheckCell = item.KeyboardType == ServerNoteKeyboardType.Boolean;
                    if (!row.IsCheckCell)
                    {
						row.MaxLength = item.MaxLength;
						// A max length of 0 becomes 300.
						if (row.MaxLength == 0)
						{
							row.MaxLength = 300;
						}
						if (item.KeyboardType == ServerNoteKeyboardType.Number)
						{
							row.KeyboardType = Keyboard.Numeric;
						}
						else if (item.KeyboardType == ServerNoteKeyboardType.URL)
						{
							row.KeyboardType = Keyboard.Url;
						}
						else if (item.KeyboardType == ServerNoteKeyboardType.Password)
						{
							// Password only sets IsPassword and keeps the default keyboard, as
							// does any unlisted type.
							row.IsPassword = true;
						}
						else if (item.KeyboardType == ServerNoteKeyboardType.Default)
						{
							row.KeyboardType = Keyboard.Create(KeyboardFlags.None);
						}
                    }
                    else
                    {
                        row.ValueIfChecked = item.ValueIfChecked;
                        row.ValueIfNotChecked = item.ValueIfNotChecked;
						// Only the exact string "true" starts the box checked.
						if (item.InputValue == "true")
						{
							row.Checked = true;
						}
                    }
                    ds.Add(row);
                }
            }
            return ds;
        }
    }

    public class ServerType
    {
        /// <summary>
        /// Built on first read of All; the same list instance is returned on every later read.
        /// </summary>
        private static List<ServerType> all;

        public string ServerName { get; set; }
        public string Icon { get; set; }

        public static List<ServerType> All
        {
            get
            {
				// Eight entries, added in this fixed order.
				if (all == null)
				{
					all = new List<ServerType>();
					var type = new ServerType
					{
						ServerName = "Google Drive",
						Icon = "server_icon_google.png"
					};
					all.Add(type);
					type = new ServerType
					{
						ServerName = "Dropbox",
						Icon = "server_icon_dropbox.png"
					};
					all.Add(type);
					type = new ServerType
					{
						ServerName = "OneDrive",
						Icon = "server_icon_onedrive.png"
					};
					all.Add(type);
					type = new ServerType
					{
						ServerName = "AirComixServer PIN",
						Icon = "server_icon_aircomix.png"
					};
					all.Add(type);
					type = new ServerType
					{
						ServerName = "AirComixServer URL",
						Icon = "server_icon_aircomix.png"
					};
					all.Add(type);
					type = new ServerType
					{
						ServerName = "Box",
						Icon = "server_icon_box.png"
					};
					all.Add(type);
					type = new ServerType
					{
						ServerName = "FTP",
						Icon = "server_icon_ftp.png"
					};
					all.Add(type);
					type = new ServerType
					{
						ServerName = "WebDAV",
						Icon = "server_icon_dav.png"
					};
					all.Add(type);
				}
				return all;
            }
        }

		public static ServerType FromBookmark(AirComixBookmark server)
		{
			var st = new ServerType();
			st.ServerName = server.ServerName;
			var typeName = server.TypeName;
			// Matches by substring in this order, so the first match wins. A type name that
			// matches none leaves Icon null.
			if (typeName.Contains("ServerDataSource"))
			{
				st.Icon = "server_icon_aircomix.png";
			}
			else if (typeName.Contains("DropboxDataSource"))
			{
				st.Icon = "server_icon_dropbox.png";
			}
			else if (typeName.Contains("FtpDataSource"))
			{
				st.Icon = "server_icon_ftp.png";
			}
			else if (typeName.Contains("BoxDataSource"))
			{
				st.Icon = "server_icon_box.png";
			}
			else if (typeName.Contains("WebDavDataSource"))
			{
				st.Icon = "server_icon_dav.png";
			}
			else if (typeName.Contains("GoogleDriveDataSource"))
			{
				st.Icon = "server_icon_google.png";
			}
			else if (typeName.Contains("OneDriveDataSource"))
			{
				st.Icon = "server_icon_onedrive.png";
			}
			else if (typeName.Contains("LocalDataSource"))
			{
				st.Icon = "offline_local.png";
			}
			else if (typeName.Contains("ExternalDataSource"))
			{
				st.Icon = "offline_external.png";
			}
			return st;
		}
    }
}
