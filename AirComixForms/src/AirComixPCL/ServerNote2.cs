/*
 * Builds descriptions of server setup forms. Each factory creates a new ServerNote2 whose
 * DataTable holds preset values keyed by field name, always including a TypeName taken from
 * AirComixBookmark.GetTypeName. Its Rows list the form's header and input rows in order. Row
 * labels are looked up through PCLLocal.GetString at build time, so they follow the current
 * localization. Every factory call or property get returns a fresh instance, so a caller can edit
 * one note without affecting another.
 */
using System;
using System.Collections.Generic;

using Melvibex.PCLController;

namespace AirComixPCL
{
	public class ServerNote2
	{
		public int EditTarget = -1;
		public string ServerName;
		/// <summary>
		/// Holds values that a factory fixes rather than asks for through a row; GetBoxNote stores
		/// Address and PortNumber here and adds no rows for them.
		/// </summary>
		public Dictionary <string, string> DataTable = new Dictionary<string, string>();
		/// <summary>
		/// Kept in insertion order, so each Header row precedes the input rows added after it.
		/// </summary>
		public List <ServerNoteRow> Rows = new List <ServerNoteRow>();

		public void AddData(string key, string value)
		{
			// Indexer assignment, so a repeated key overwrites the earlier value instead of
			// throwing; a null key throws ArgumentNullException.
			DataTable [key] = value;
		}

		/// <summary>
		/// Appends in argument order; a call with no arguments adds nothing, and null entries are
		/// stored as they are.
		/// </summary>
		public void AddRows(params ServerNoteRow[] rows)
		{
			foreach (var temp in rows)
			{
				Rows.Add (temp);
			}
		}

		/// <summary>
		/// Builds a login-only form: address, port 443 and ServerName are fixed in DataTable, so
		/// the rows ask only for user name and password.
		/// </summary>
		public static ServerNote2 GetBoxNote(Type type)
		{
			var note = new ServerNote2 ();
			note.AddData ("TypeName", AirComixBookmark.GetTypeName (type));
			note.AddData ("ServerName", "#UserName");
			note.AddData ("Address", "https://dav.box.com/dav/");
			note.AddData ("PortNumber", "443");
			// Arguments are the row key, its localized label, the keyboard type, a flag, a number
			// and three optional strings; header rows pass false, 0 and three nulls.
			var row0 = new ServerNoteRow ("section_server_login", PCLLocal.GetString ("section_server_login"), ServerNoteKeyboardType.Header, false, 0, null, null, null);
			var row1 = new ServerNoteRow ("UserName", PCLLocal.GetString ("cell_server_user"), ServerNoteKeyboardType.Default, false, 0, null, null, null);
			var row2 = new ServerNoteRow ("Password", PCLLocal.GetString ("cell_server_password"), ServerNoteKeyboardType.Password, true, 0, null, null, null);
			note.AddRows (row0, row1, row2);
			return note;
		}

		/// <summary>
		/// Three sections in order: server name, address (with port and encoding), then login. The
		/// port row passes 5 and "21" where GetWebDavNote passes 5 and "80".
		/// </summary>
		public static ServerNote2 GetFtpNote(Type type)
		{
			var note = new ServerNote2 ();
			note.AddData ("TypeName", AirComixBookmark.GetTypeName (type));
			var row0 = new ServerNoteRow ("section_server_name", PCLLocal.GetString ("section_server_name"), ServerNoteKeyboardType.Header, false, 0, null, null, null);
			var row1 = new ServerNoteRow ("ServerName", PCLLocal.GetString ("cell_server_name"), ServerNoteKeyboardType.Default, true, 0, null, null, null);
			note.AddRows (row0, row1);
			var row2 = new ServerNoteRow ("section_server_address", PCLLocal.GetString ("section_server_address"), ServerNoteKeyboardType.Header, false, 0, null, null, null);
			var row3 = new ServerNoteRow ("Address", PCLLocal.GetString ("cell_server_address"), ServerNoteKeyboardType.URL, false, 0, null, null, null);
			var row4 = new ServerNoteRow ("PortNumber", PCLLocal.GetString ("cell_server_port"), ServerNoteKeyboardType.Number, false, 5, "21", null, null);
			// The only Boolean row in these forms; it fills all three string slots with "true",
			// "utf8" and "auto".
			var row5 = new ServerNoteRow ("Encoding", PCLLocal.GetString ("cell_server_utf"), ServerNoteKeyboardType.Boolean, false, 0, "true", "utf8", "auto");
			note.AddRows (row2, row3, row4, row5);
			var row6 = new ServerNoteRow ("section_server_login", PCLLocal.GetString ("section_server_login"), ServerNoteKeyboardType.Header, false, 0, null, null, null);
			var row7 = new ServerNoteRow ("UserName", PCLLocal.GetString ("cell_server_user"), ServerNoteKeyboardType.Default, false, 0, null, null, null);
			var row8 = new ServerNoteRow ("Password", PCLLocal.GetString ("cell_server_password"), ServerNoteKeyboardType.Password, true, 0, null, null, null);
			note.AddRows (row6, row7, row8);
			return note;
		}

		/// <summary>
		/// Same layout as GetFtpNote without the Encoding row.
		/// </summary>
		public static ServerNote2 GetWebDavNote(Type type)
		{
			var note = new ServerNote2 ();
			note.AddData ("TypeName", AirComixBookmark.GetTypeName (type));
			var row0 = new ServerNoteRow ("section_server_name", PCLLocal.GetString ("section_server_name"), ServerNoteKeyboardType.Header, false, 0, null, null, null);
			var row1 = new ServerNoteRow ("ServerName", PCLLocal.GetString ("cell_server_name"), ServerNoteKeyboardType.Default, true, 0, null, null, null);
			note.AddRows (row0, row1);
			var row2 = new ServerNoteRow ("section_server_address", PCLLocal.GetString ("section_server_address"), ServerNoteKeyboardType.Header, false, 0, null, null, null);
			var row3 = new ServerNoteRow ("Address", PCLLocal.GetString ("cell_server_address"), ServerNoteKeyboardType.URL, false, 0, null, null, null);
			var row4 = new ServerNoteRow ("PortNumber", PCLLocal.GetString ("cell_server_port"), ServerNoteKeyboardType.Number, false, 5, "80", null, null);
			note.AddRows (row2, row3, row4);
			var row5 = new ServerNoteRow ("section_server_login", PCLLocal.GetString ("section_server_login"), ServerNoteKeyboardType.Header, false, 0, null, null, null);
			var row6 = new ServerNoteRow ("UserName", PCLLocal.GetString ("cell_server_user"), ServerNoteKeyboardType.Default, false, 0, null, null, null);
			var row7 = new ServerNoteRow ("Password", PCLLocal.GetString ("cell_server_password"), ServerNoteKeyboardType.Password, true, 0, null, null, null);
			note.AddRows (row5, row6, row7);
			return note;
		} 

		/// <summary>
		/// TypeName comes from ServerDataSource. A PIN section replaces the address section, so
		/// neither address nor port is asked for, and the login section has no UserName row.
		/// </summary>
		public static ServerNote2 AirComixServerNoteFromPin
		{
			get
			{
				var type = typeof (ServerDataSource);
				var note = new ServerNote2 ();
				note.AddData ("TypeName", AirComixBookmark.GetTypeName (type));
				var row0 = new ServerNoteRow ("section_server_name", PCLLocal.GetString ("section_server_name"), ServerNoteKeyboardType.Header, false, 0, null, null, null);
				var row1 = new ServerNoteRow ("ServerName", PCLLocal.GetString ("cell_server_name"), ServerNoteKeyboardType.Default, true, 0, null, null, null);
				note.AddRows (row0, row1);
				var row2 = new ServerNoteRow ("section_server_pin", PCLLocal.GetString ("section_server_pin"), ServerNoteKeyboardType.Header, false, 0, null, null, null);
				// Number keyboard with 10 in the numeric slot where port rows pass 5, and nothing
				// in the string slots.
				var row3 = new ServerNoteRow ("PinNumber", PCLLocal.GetString ("cell_server_pin"), ServerNoteKeyboardType.Number, false, 10, null, null, null);
				note.AddRows (row2, row3);
				var row4 = new ServerNoteRow ("section_server_login", PCLLocal.GetString ("section_server_login"), ServerNoteKeyboardType.Header, false, 0, null, null, null);
				var row5 = new ServerNoteRow ("Password", PCLLocal.GetString ("cell_server_password"), ServerNoteKeyboardType.Password, true, 0, null, null, null);
				note.AddRows (row4, row5);
				return note;
			}
		}

		/// <summary>
		/// Same TypeName as the PIN form, but with address and port rows instead of the PIN
		/// section, "31257" in the port row, and a password-only login section.
		/// </summary>
		public static ServerNote2 AirComixServerNoteFromURL
		{
			get
			{
				var type = typeof (ServerDataSource);
				var note = new ServerNote2 ();
				note.AddData ("TypeName", AirComixBookmark.GetTypeName (type));
				var row0 = new ServerNoteRow ("section_server_name", PCLLocal.GetString ("section_server_name"), ServerNoteKeyboardType.Header, false, 0, null, null, null);
				var row1 = new ServerNoteRow ("ServerName", PCLLocal.GetString ("cell_server_name"), ServerNoteKeyboardType.Default, true, 0, null, null, null);
				note.AddRows (row0, row1);
				var row2 = new ServerNoteRow ("section_server_address", PCLLocal.GetString ("section_server_address"), ServerNoteKeyboardType.Header, false, 0, null, null, null);
				var row3 = new ServerNoteRow ("Address", PCLLocal.GetString ("cell_server_address"), ServerNoteKeyboardType.URL, false, 0, null, null, null);
				var row4 = new ServerNoteRow ("PortNumber", PCLLocal.GetString ("cell_server_port"), ServerNoteKeyboardType.Number, false, 5, "31257", null, null);
				note.AddRows (row2, row3, row4);
				var row5 = new ServerNoteRow ("section_server_login", PCLLocal.GetString ("section_server_login"), ServerNoteKeyboardType.Header, false, 0, null, null, null);
				var row6 = new ServerNoteRow ("Password", PCLLocal.GetString ("cell_server_password"), ServerNoteKeyboardType.Password, true, 0, null, null, null);
				note.AddRows (row5, row6);
				return note;
			}
		}
	}
}
