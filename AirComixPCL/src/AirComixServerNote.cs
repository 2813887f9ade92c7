/*
 * Builds the descriptions of the input forms used to add or edit a server bookmark. Each server
 * kind has its own static factory: Box, FTP, WebDAV, and the PIN and URL variants for
 * ServerDataSource. A factory creates a ServerNote, stamps it with the bookmark type name from
 * AirComixBookmark.GetTypeName, and adds titled sections of visible rows through AddSection.
 * Values that are fixed rather than typed by the user go in as hidden rows through AddHiddenRow.
 * Every factory returns a fresh note, so callers can change the lists without affecting later
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Melvibex.PCLController;

namespace AirComixPCL
{
	/// <summary>
	/// Describes one server form: the visible rows grouped into sections, the hidden fixed values,
	/// and the bookmark type the form produces.
	/// </summary>
	public class ServerNote {

		/// <summary>
		/// Visible sections, kept in the order they were added, which is the order the factories
		/// list them.
		/// </summary>
		public  List<ServerNoteSection> Sections = new List<ServerNoteSection>();
		/// <summary>
		/// Rows with a bind name and a preset value only; the factories give them no placeholder or
		/// keyboard type.
		/// </summary>
		public  List<ServerNoteRow> HiddenRows = new List<ServerNoteRow>();

		/// <summary>
		/// Type name from AirComixBookmark.GetTypeName for the data source class passed to the
		/// factory.
		/// </summary>
		public string TypeName;

		/// <summary>
		/// Copies the rows into a new section in argument order and appends it. With no rows, an
		/// empty titled section is still added.
		/// </summary>
		public void AddSection(string title, params ServerNoteRow[] rows) {
			
			var section = new ServerNoteSection ();
			section.Title = title;
			for (var i = 0; i < rows.Length; i++) {
				section.Rows.Add (rows [i]);
			}
			Sections.Add (section);
		}

		/// <summary>
		/// Only BindName and InputValue are set, so KeyboardType keeps its default and MaxLength
		/// stays 0.
		/// </summary>
		public void AddHiddenRow(string bindName, string value) {
			var row = new ServerNoteRow
			{
				BindName = bindName,
				InputValue = value
			};
			HiddenRows.Add (row);
		}

		/// <summary>
		/// Box has a single login section. Its address and port are fixed hidden values, so the
		/// user types only a user name and a password.
		/// </summary>
		static public ServerNote GetBoxNote(Type type) {
			var note = new ServerNote ();
			note.TypeName = AirComixBookmark.GetTypeName (type);
			{
				var nameRow = new ServerNoteRow ("UserName", PCLLocal.GetString("cell_server_user"), ServerNoteKeyboardType.Default);
				var passRow = new ServerNoteRow ("Password", PCLLocal.GetString("cell_server_password"), ServerNoteKeyboardType.Password, true);
				note.AddSection (PCLLocal.GetString("section_server_login"), nameRow, passRow);
			}
			{
				// ServerName is given the literal value "#UserName", not a typed name.
				note.AddHiddenRow ("ServerName", "#UserName");
				note.AddHiddenRow ("Address", "https://dav.box.com/dav/");
				note.AddHiddenRow ("PortNumber", "443");
			}
			return note;
		}

		static public ServerNote GetFtpNote(Type type) {
			var note = new ServerNote ();
			note.TypeName = AirComixBookmark.GetTypeName (type);
			{
				var nameRow = new ServerNoteRow ("ServerName", PCLLocal.GetString("cell_server_name"), ServerNoteKeyboardType.Default, true);
				note.AddSection (PCLLocal.GetString("section_server_name"), nameRow);
			}
			{
				var addressRow = new ServerNoteRow ("Address", PCLLocal.GetString("cell_server_address"), ServerNoteKeyboardType.URL);
				// Positional arguments: optional false, MaxLength 5, and "21" as the preset
				// InputValue for the port.
				var portRow = new ServerNoteRow ("PortNumber", PCLLocal.GetString("cell_server_port"), ServerNoteKeyboardType.Number, false, 5, "21");

				// A Boolean row carries two output strings: "utf8" when checked and "auto" when
				// unchecked. It has no preset value.
				var codeRow = new ServerNoteRow ("Encoding", PCLLocal.GetString("cell_server_utf"), ServerNoteKeyboardType.Boolean,
					optional:false, 
					maxLength:0,
					inputValue: null,
					valueIfCheckd: "utf8",
					valueIfNotChecked: "auto"
				);
				note.AddSection (PCLLocal.GetString("section_server_address"), addressRow, portRow, codeRow);
			}
			{
				var nameRow = new ServerNoteRow ("UserName", PCLLocal.GetString("cell_server_user"), ServerNoteKeyboardType.Default);
				var passRow = new ServerNoteRow ("Password", PCLLocal.GetString("cell_server_password"), ServerNoteKeyboardType.Password, true);
				note.AddSection (PCLLocal.GetString("section_server_login"), nameRow, passRow);
			}
			return note;
		}

		static public ServerNote GetWebDavNote(Type type) {
			var note = new ServerNote ();
			note.TypeName = AirComixBookmark.GetTypeName (type);
			{
				var nameRow = new ServerNoteRow ("ServerName", PCLLocal.GetString("cell_server_name"), ServerNoteKeyboardType.Default, true);
				note.AddSection (PCLLocal.GetString("section_server_name"), nameRow);
			}
			{
				var addressRow = new ServerNoteRow ("Address", PCLLocal.GetString("cell_server_address"), ServerNoteKeyboardType.URL);
				// Same layout as FTP but without the encoding row, and the port is preset to "80".
				var portRow = new ServerNoteRow ("PortNumber", PCLLocal.GetString("cell_server_port"), ServerNoteKeyboardType.Number, false, 5, "80");
				note.AddSection (PCLLocal.GetString("section_server_address"), addressRow, portRow);
			}
			{
				var nameRow = new ServerNoteRow ("UserName", PCLLocal.GetString("cell_server_user"), ServerNoteKeyboardType.Default);
				var passRow = new ServerNoteRow ("Password", PCLLocal.GetString("cell_server_password"), ServerNoteKeyboardType.Password, true);
				note.AddSection (PCLLocal.GetString("section_server_login"), nameRow, passRow);
			}
			return note;
		}

		/// <summary>
		/// Each read builds a new note. This form asks for a PIN instead of an address and port, so
		/// the bookmark carries a PinNumber that ServerDataSource resolves to an address later.
		/// </summary>
		static public ServerNote AirComixServerNoteFromPin
		{
			get {
				var note = new ServerNote ();
				note.TypeName = AirComixBookmark.GetTypeName(typeof(ServerDataSource));
				{
					var nameRow = new ServerNoteRow ("ServerName", PCLLocal.GetString("cell_server_name"), ServerNoteKeyboardType.Default, true);
					note.AddSection (PCLLocal.GetString("section_server_name"), nameRow);
				}
				{
					// Numeric row limited to 10 characters, with no preset value.
					var addressRow = new ServerNoteRow ("PinNumber", PCLLocal.GetString("cell_server_pin"), ServerNoteKeyboardType.Number,false, 10);
					note.AddSection (PCLLocal.GetString("section_server_pin"), addressRow);
				}
				{
					var passRow = new ServerNoteRow ("Password", PCLLocal.GetString("cell_server_password"), ServerNoteKeyboardType.Password, true);
					note.AddSection (PCLLocal.GetString("section_server_login"), passRow);
				}
				return note;
			}
		}
		/// <summary>
		/// Each read builds a new note. Same as the PIN form, but it takes an address and a port
		/// that is preset to "31257".
		/// </summary>
		static public ServerNote AirComixServerNoteFromURL
		{
			get {
				var note = new ServerNote ();
				note.TypeName = AirComixBookmark.GetTypeName(typeof(ServerDataSource));
				{
					var nameRow = new ServerNoteRow ("ServerName", PCLLocal.GetString("cell_server_name"), ServerNoteKeyboardType.Default, true);
					note.AddSection (PCLLocal.GetString("section_server_name"), nameRow);
				}
				{
					var addressRow = new ServerNoteRow ("Address", PCLLocal.GetString("cell_server_address"), ServerNoteKeyboardType.URL);
					var portRow = new ServerNoteRow ("PortNumber", PCLLocal.GetString("cell_server_port"), ServerNoteKeyboardType.Number,false, 5, "31257");
					note.AddSection (PCLLocal.GetString("section_server_address"), addressRow, portRow);
				}
				{
					var passRow = new ServerNoteRow ("Password", PCLLocal.GetString("cell_server_password"), ServerNoteKeyboardType.Password, true);
					note.AddSection (PCLLocal.GetString("section_server_login"), passRow);
				}
				return note;
			}
		}
	}

	/// <summary>
	/// One form field. BindName names the bookmark value it fills, and the other fields control how
	/// it is entered and what default it has.
	/// </summary>
	public class ServerNoteRow {

		public string BindName;
		public string PlaceHolder;
		public string InputValue;
		public ServerNoteKeyboardType KeyboardType;
		public int MaxLength;
		public string ValueIfChecked;
		public string ValueIfNotChecked;
		public bool Optional;


		public ServerNoteRow() {
			
		}
		/// <summary>
		/// Defaults give a required field with MaxLength 0 and no preset or checkbox values. The
		/// parameter named valueIfCheckd fills ValueIfChecked.
		/// </summary>
		public ServerNoteRow(string bindName, string placeHolder, 
			ServerNoteKeyboardType keyboardType, bool optional = false, int maxLength = 0, string inputValue = null,
			string valueIfCheckd = null, string valueIfNotChecked = null) {

			BindName = bindName;
			PlaceHolder = placeHolder;
			KeyboardType = keyboardType;
			InputValue = inputValue;
			MaxLength = maxLength;
			Optional = optional;
			ValueIfChecked = valueIfCheckd;
			ValueIfNotChecked = valueIfNotChecked;
		}
	}

	/// <summary>
	/// A titled group of rows. Rows starts empty and is filled by ServerNote.AddSection.
	/// </summary>
	public class ServerNoteSection {
		public string Title;
		public List<ServerNoteRow> Rows = new List<ServerNoteRow>();
	}
}
