/*
 * Describes the input form for each kind of server as data. A ServerNote holds a data-source type
 * name, titled sections of input rows, and hidden rows with fixed values. Each row's BindName uses
 * names such as Address, PortNumber and Password, which AirComixBookmark also has. A row also
 * carries placeholder text, a keyboard type, a length limit, a default value and, for switch rows,
 * the strings for the checked and unchecked states. The factory methods and properties build a new
 * note on every call, with labels localized through PCLLocal.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Melvibex.PCLController;

namespace AirComixPCL
{
	public class ServerNote
	{
		public String TypeName;
		public List<ServerNoteSection> Sections = new List<ServerNoteSection>();
		public List<ServerNoteRow> HiddenRows = new List<ServerNoteRow>();
		/// <summary>
		/// Rows keep the order given. A call with no rows adds an empty titled section.
		/// </summary>
		public void AddSection(String title, params ServerNoteRow[] rows)
		{
			var section = new ServerNoteSection();
			section.Title = title;
			for (int i = 0; i < rows.Length; i++)
			{
				section.Rows.Add(rows[i]);
			}
			Sections.Add(section);
		}
		/// <summary>
		/// Hidden rows set only BindName and InputValue; every other field keeps its default of
		/// null, 0 or false.
		/// </summary>
		public void AddHiddenRow(String bindName, String value)
		{
			var row = new ServerNoteRow()
			{
				BindName = bindName,
				InputValue = value,
			};
			HiddenRows.Add(row);
		}
		/// <summary>
		/// Only the user name and password are entered. Address and port are fixed hidden values,
		/// and the server name is the literal "#UserName".
		/// </summary>
		public static ServerNote GetBoxNote(Type type)
		{
			var note = new ServerNote();
			note.TypeName = AirComixBookmark.GetTypeName(type);

			var userRow = new ServerNoteRow("UserName", PCLLocal.GetString("cell_server_user"), ServerNoteKeyboardType.Email);
			var passwordRow = new ServerNoteRow("Password", PCLLocal.GetString("cell_server_password"), ServerNoteKeyboardType.Password, true);
			note.AddSection(PCLLocal.GetString("section_server_login"), userRow, passwordRow);

			note.AddHiddenRow("ServerName", "#UserName");
			note.AddHiddenRow("Address", "https://dav.box.com/dav/");
			note.AddHiddenRow("PortNumber", "443");
			return note;
		}
		public static ServerNote GetFtpNote(Type type)
		{
			var note = new ServerNote();
			note.TypeName = AirComixBookmark.GetTypeName(type);

			var nameRow = new ServerNoteRow("ServerName", PCLLocal.GetString("cell_server_name"), ServerNoteKeyboardType.Default, true);
			note.AddSection(PCLLocal.GetString("section_server_name"), nameRow);

			var addressRow = new ServerNoteRow("Address", PCLLocal.GetString("cell_server_address"), ServerNoteKeyboardType.URL);
			// The positional arguments after the keyboard type are optional, maxLength,
			// inputValue, valueIfChecked and valueIfNotChecked. So this row is required, limited
			// to 5 characters and prefilled with "21".
			var portNumberRow = new ServerNoteRow("PortNumber", PCLLocal.GetString("cell_server_port"), ServerNoteKeyboardType.Number, false, 5, "21");
			// A Boolean row stores one of two strings: here "utf8" when checked and "auto" when
			// not. The TLS/SSL row stores "ssl" or an empty string, and its label is not
			// localized.
			var encodingRow = new ServerNoteRow("Encoding", PCLLocal.GetString("cell_server_utf"), ServerNoteKeyboardType.Boolean, false, 0, null, "utf8", "auto");
			var optionRow = new ServerNoteRow("Option", "TLS/SSL", ServerNoteKeyboardType.Boolean, false, 0, null, "ssl", "");
			note.AddSection(PCLLocal.GetString("section_server_address"), addressRow, portNumberRow, encodingRow, optionRow);

			var userRow = new ServerNoteRow("UserName", PCLLocal.GetString("cell_server_user"), ServerNoteKeyboardType.Default);
			var passwordRow = new ServerNoteRow("Password", PCLLocal.GetString("cell_server_password"), ServerNoteKeyboardType.Password, true);
			note.AddSection(PCLLocal.GetString("section_server_login"), userRow, passwordRow);
			return note;
		}
		public static ServerNote GetWebDavNote(Type type)
		{
			var note = new ServerNote();
			note.TypeName = AirComixBookmark.GetTypeName(type);

			var nameRow = new ServerNoteRow("ServerName", PCLLocal.GetString("cell_server_name"), ServerNoteKeyboardType.Default, true);
			note.AddSection(PCLLocal.GetString("section_server_name"), nameRow);

			var addressRow = new ServerNoteRow("Address", PCLLocal.GetString("cell_server_address"), ServerNoteKeyboardType.URL);
			// Same layout as the FTP form, without the encoding and TLS switches, and with the
			// port defaulting to "80".
			var portNumberRow = new ServerNoteRow("PortNumber", PCLLocal.GetString("cell_server_port"), ServerNoteKeyboardType.Number, false, 5, "80");
			note.AddSection(PCLLocal.GetString("section_server_address"), addressRow, portNumberRow);

			var userRow = new ServerNoteRow("UserName", PCLLocal.GetString("cell_server_user"), ServerNoteKeyboardType.Default);
			var passwordRow = new ServerNoteRow("Password", PCLLocal.GetString("cell_server_password"), ServerNoteKeyboardType.Password, true);
			note.AddSection(PCLLocal.GetString("section_server_login"), userRow, passwordRow);

			return note;
		}
		/// <summary>
		/// Form for a server reached by PIN. It has no address row, and the PIN row uses the number
		/// keyboard with a limit of 10 characters.
		/// </summary>
		public static ServerNote AirComixServerNoteFromPin
		{
			get
			{
				var note = new ServerNote();
				note.TypeName = AirComixBookmark.GetTypeName(typeof(ServerDataSource));

				var nameRow = new ServerNoteRow("ServerName", PCLLocal.GetString("cell_server_name"), ServerNoteKeyboardType.Default, true);
				note.AddSection(PCLLocal.GetString("section_server_name"), nameRow);

				var pinRow = new ServerNoteRow("PinNumber", PCLLocal.GetString("cell_server_pin"), ServerNoteKeyboardType.Number, false, 10);
				note.AddSection(PCLLocal.GetString("section_server_pin"), pinRow);

				var passwordRow = new ServerNoteRow("Password", PCLLocal.GetString("cell_server_password"), ServerNoteKeyboardType.Password, true);
				note.AddSection(PCLLocal.GetString("section_server_login"), passwordRow);
				return note;
			}
		}
		public static ServerNote AirComixServerNoteFromURL
		{
			get
			{
				var note = new ServerNote();
				note.TypeName = AirComixBookmark.GetTypeName(typeof(ServerDataSource));

				var nameRow = new ServerNoteRow("ServerName", PCLLocal.GetString("cell_server_name"), ServerNoteKeyboardType.Default, true);
				note.AddSection(PCLLocal.GetString("section_server_name"), nameRow);

				var addressRow = new ServerNoteRow("Address", PCLLocal.GetString("cell_server_address"), ServerNoteKeyboardType.URL);
				// Direct-address form for the same server type, with the port prefilled as
				// "31257".
				var portNumberRow = new ServerNoteRow("PortNumber", PCLLocal.GetString("cell_server_port"), ServerNoteKeyboardType.Number, false, 5, "31257");
				note.AddSection(PCLLocal.GetString("section_server_address"), addressRow, portNumberRow);

				var passwordRow = new ServerNoteRow("Password", PCLLocal.GetString("cell_server_password"), ServerNoteKeyboardType.Password, true);
				note.AddSection(PCLLocal.GetString("section_server_login"), passwordRow);
				return note;
			}
		}
	}

	public class ServerNoteRow
	{
		public String BindName;
		public String PlaceHolder;
		public String InputValue;
		public ServerNoteKeyboardType KeyboardType;
		/// <summary>
		/// The limit of 5 used for port rows fits every port, since 65535 has five digits. Rows
		/// built without a limit keep 0.
		/// </summary>
		public int MaxLength;
		public String ValueIfChecked;
		public String ValueIfNotChecked;
		public bool Optional;
		public ServerNoteRow()
		{
		}
		/// <summary>
		/// InputValue serves as the prefilled default for visible rows and as the fixed value for
		/// hidden rows.
		/// </summary>
		public ServerNoteRow(String bindName, String placeHolder, ServerNoteKeyboardType keyboardType,
			bool optional = false, int maxLength = 0, String inputValue = null, String valueIfCheckd = null, String valueIfNotChecked = null)
		{
			this.BindName = bindName;
			this.PlaceHolder = placeHolder;
			this.KeyboardType = keyboardType;
			this.InputValue = inputValue;
			this.MaxLength = maxLength;
			this.Optional = optional;
			this.ValueIfChecked = valueIfCheckd;
			this.ValueIfNotChecked = valueIfNotChecked;
		}
	}
	public class ServerNoteSection
	{
		public String Title;
		public List<ServerNoteRow> Rows = new List<ServerNoteRow>();
	}
}
