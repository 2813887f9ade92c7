/*
 * Builds descriptions of server-entry forms. Each ServerNote2 pairs a DataTable of preset
 * key/value pairs with an ordered list of ServerNoteRow entries, in which a Header row opens a
 * section and the rows after it are that section's fields. Each static factory and property makes
 * a fresh note and stores the name that AirComixBookmark.GetTypeName returns under "TypeName". It
 * then appends header and field rows in a fixed order. Every call or property read returns a new
 * instance, so editing one note does not change another.
 */
using System;
using System.Collections.Generic;
using Melvibex.PCLController;
using AirComixPCL;

namespace AirComixPCL
{
	/// <summary>
	/// Header is the kind given to the "section_*" rows that open each group; the other kinds go to
	/// field rows.
	/// </summary>
	public enum ServerNoteKeyboardType
	{
		Default = 0,
		Number,
		Password,
		URL,
		Boolean,
		Header
	}

	public class ServerNote2
	{
		public int EditTarget = -1;
		public string ServerName;
		/// <summary>
		/// Preset values keyed by field name; AddData assigns through the indexer, so a repeated
		/// key overwrites the old value and the last one wins.
		/// </summary>
		public Dictionary<string, string> DataTable = new Dictionary<string, string>();
		/// <summary>
		/// Rows stay in the order AddRows appended them; the factories place each Header row
		/// directly before the fields of its section.
		/// </summary>
		public List<ServerNoteRow> Rows = new List<ServerNoteRow>();

		public void AddData(string key, string value)
		{
			this.DataTable[key] = value;
		}
		public void AddRows(params ServerNoteRow[] rows)
		{
			// Rows are appended in argument order; passing an explicit null array makes the
			// foreach throw NullReferenceException.
			foreach (ServerNoteRow row in rows)
			{
				this.Rows.Add(row);
			}
		}

		/// <summary>
		/// Only the login section becomes rows here. ServerName, Address and PortNumber exist only
		/// as DataTable presets, with ServerName set to the literal "#UserName" and the port stored
		/// as the string "443".
		/// </summary>
		public static ServerNote2 GetBoxNote(Type type)
		{
			ServerNote2 note = new ServerNote2();
			note.AddData("TypeName", AirComixBookmark.GetTypeName(type));
			note.AddData("ServerName", "#UserName");
			note.AddData("Address", "https://dav.box.com/dav/");
			note.AddData("PortNumber", "443");

			ServerNoteRow rowS1 = new ServerNoteRow("section_server_login", PCLLocal.GetString("section_server_login"), ServerNoteKeyboardType.Header);
			ServerNoteRow row5 = new ServerNoteRow("UserName", PCLLocal.GetString("cell_server_user"));
			ServerNoteRow row6 = new ServerNoteRow("Password", PCLLocal.GetString("cell_server_password"), ServerNoteKeyboardType.Password, true);
			note.AddRows(rowS1, row5, row6);

			return note;
		}

		public static ServerNote2 GetFtpNote(Type type)
		{
			ServerNote2 note = new ServerNote2();
			note.AddData("TypeName", AirComixBookmark.GetTypeName(type));

			// Three sections follow, each a Header row and then its fields: name, address
			// (Address, PortNumber, Encoding), and login.
			ServerNoteRow rowS1 = new ServerNoteRow("section_server_name", PCLLocal.GetString("section_server_name"), ServerNoteKeyboardType.Header);
			ServerNoteRow row0 = new ServerNoteRow("ServerName", PCLLocal.GetString("cell_server_name"), ServerNoteKeyboardType.Default, true);
			note.AddRows(rowS1, row0);

			ServerNoteRow rowS2 = new ServerNoteRow("section_server_address", PCLLocal.GetString("section_server_address"), ServerNoteKeyboardType.Header);
			ServerNoteRow row1 = new ServerNoteRow("Address", PCLLocal.GetString("cell_server_address"), ServerNoteKeyboardType.URL);
			// The PortNumber row gets "21" in this position; GetWebDavNote passes "80" and
			// AirComixServerNoteFromURL passes "31257" in the same place.
			ServerNoteRow row2 = new ServerNoteRow("PortNumber", PCLLocal.GetString("cell_server_port"), ServerNoteKeyboardType.Number, false, 5, "21");
			// Only the FTP note has an Encoding row; it is of Boolean kind and is given the
			// strings "true", "utf8" and "auto".
			ServerNoteRow row3 = new ServerNoteRow("Encoding", PCLLocal.GetString("cell_server_utf"), ServerNoteKeyboardType.Boolean, false, 0, "true", "utf8", "auto");
			note.AddRows(rowS2, row1, row2, row3);

			ServerNoteRow rowS3 = new ServerNoteRow("section_server_login", PCLLocal.GetString("section_server_login"), ServerNoteKeyboardType.Header);
			ServerNoteRow row5 = new ServerNoteRow("UserName", PCLLocal.GetString("cell_server_user"));
			ServerNoteRow row6 = new ServerNoteRow("Password", PCLLocal.GetString("cell_server_password"), ServerNoteKeyboardType.Password, true);
			note.AddRows(rowS3, row5, row6);

			return note;
		}

		/// <summary>
		/// Same layout as GetFtpNote, but without the Encoding row and with "80" instead of "21"
		/// for the PortNumber row.
		/// </summary>
		public static ServerNote2 GetWebDavNote(Type type)
		{
			ServerNote2 note = new ServerNote2();
			note.AddData("TypeName", AirComixBookmark.GetTypeName(type));

			ServerNoteRow rowS1 = new ServerNoteRow("section_server_name", PCLLocal.GetString("section_server_name"), ServerNoteKeyboardType.Header);
			ServerNoteRow row0 = new ServerNoteRow("ServerName", PCLLocal.GetString("cell_server_name"), ServerNoteKeyboardType.Default, true);
			note.AddRows(rowS1, row0);

			ServerNoteRow rowS2 = new ServerNoteRow("section_server_address", PCLLocal.GetString("section_server_address"), ServerNoteKeyboardType.Header);
			ServerNoteRow row1 = new ServerNoteRow("Address", PCLLocal.GetString("cell_server_address"), ServerNoteKeyboardType.URL);
			ServerNoteRow row2 = new ServerNoteRow("PortNumber", PCLLocal.GetString("cell_server_port"), ServerNoteKeyboardType.Number, false, 5, "80");
			note.AddRows(rowS2, row1, row2);

			ServerNoteRow rowS3 = new ServerNoteRow("section_server_login", PCLLocal.GetString("section_server_login"), ServerNoteKeyboardType.Header);
			ServerNoteRow row5 = new ServerNoteRow("UserName", PCLLocal.GetString("cell_server_user"));
			ServerNoteRow row6 = new ServerNoteRow("Password", PCLLocal.GetString("cell_server_password"), ServerNoteKeyboardType.Password, true);
			note.AddRows(rowS3, row5, row6);

			return note;
		}

		/// <summary>
		/// Builds a new note on every read and always tags it with ServerDataSource's type name. It
		/// has PinNumber and Password fields, but no Address, PortNumber or UserName rows.
		/// </summary>
		public static ServerNote2 AirComixServerNoteFromPin
		{
			get
			{
				Type type = typeof(ServerDataSource);
				ServerNote2 serverNote = new ServerNote2();
				serverNote.AddData("TypeName", AirComixBookmark.GetTypeName(type));

				ServerNoteRow row = new ServerNoteRow("section_server_name", PCLLocal.GetString("section_server_name"), ServerNoteKeyboardType.Header);
				ServerNoteRow row0 = new ServerNoteRow("ServerName", PCLLocal.GetString("cell_server_name"), ServerNoteKeyboardType.Default, true);
				serverNote.AddRows(row, row0);
				// Reassigning row and row0 is harmless: AddRows has already stored the earlier
				// objects in Rows.
				row = new ServerNoteRow("section_server_pin", PCLLocal.GetString("section_server_pin"), ServerNoteKeyboardType.Header);
				row0 = new ServerNoteRow("PinNumber", PCLLocal.GetString("cell_server_pin"), ServerNoteKeyboardType.Number, false, 10);
				serverNote.AddRows(row, row0);

				row = new ServerNoteRow("section_server_login", PCLLocal.GetString("section_server_login"), ServerNoteKeyboardType.Header);
				row0 = new ServerNoteRow("Password", PCLLocal.GetString("cell_server_password"), ServerNoteKeyboardType.Password, true);
				serverNote.AddRows(row, row0);
				return serverNote;
			}
		}

		/// <summary>
		/// Like the PIN variant, but with Address and PortNumber rows instead of PinNumber; the
		/// login section still asks only for a password.
		/// </summary>
		public static ServerNote2 AirComixServerNoteFromURL
		{
			get
			{
				Type type = typeof(ServerDataSource);
				ServerNote2 serverNote = new ServerNote2();
				serverNote.AddData("TypeName", AirComixBookmark.GetTypeName(type));

				ServerNoteRow rowS1 = new ServerNoteRow("section_server_name", PCLLocal.GetString("section_server_name"), ServerNoteKeyboardType.Header);
				ServerNoteRow row0 = new ServerNoteRow("ServerName", PCLLocal.GetString("cell_server_name"), ServerNoteKeyboardType.Default, true);
				serverNote.AddRows(rowS1, row0);
				rowS1 = new ServerNoteRow("section_server_address", PCLLocal.GetString("section_server_address"), ServerNoteKeyboardType.Header);
				row0 = new ServerNoteRow("Address", PCLLocal.GetString("cell_server_address"), ServerNoteKeyboardType.URL);
				ServerNoteRow row2 = new ServerNoteRow("PortNumber", PCLLocal.GetString("cell_server_port"), ServerNoteKeyboardType.Number, false, 5, "31257");
				serverNote.AddRows(rowS1, row0, row2);

				rowS1 = new ServerNoteRow("section_server_login", PCLLocal.GetString("section_server_login"), ServerNoteKeyboardType.Header);
				row0 = new ServerNoteRow("Password", PCLLocal.GetString("cell_server_password"), ServerNoteKeyboardType.Password, true);
				serverNote.AddRows(rowS1, row0);
				return serverNote;
			}
		}
	}
}
