/*
 * Turns a ServerNote into the editable form rows of the add-server screen, then turns the filled
 * form back into an AirComixBookmark. Reload must run first: it stores the note and fills Items
 * with section headers, text entries and check rows. GetServerToAdd uses that note for the type
 * name and hidden rows, and copies each row into the bookmark field named by its BindName through
 * reflection.
 */
using AirComixPCL;
using Melvibex.PCLController;
using Xamarin.Forms;
using System;
using System.Collections.ObjectModel;

namespace AirComixForms
{
    public class ServerAddViewModel : AirComixViewModel
    {
        public ObservableCollection<ServerAddRow> Items { get; set; } = new ObservableCollection<ServerAddRow>();

        ServerNote note;

        /// <summary>
        /// Section rows are skipped. Each other row's BindName must name a public field of
        /// AirComixBookmark, because GetField looks it up by name. Returns null as soon as a
        /// required text row is blank, or if the finished bookmark fails Validate.
        /// </summary>
        public AirComixBookmark GetServerToAdd()
        {
            var result = new AirComixBookmark();
            result.TypeName = note.TypeName;

            var type = result.GetType();
            foreach (var item in Items)
            {
                if (item.IsSection)
                {
                    continue;
                }
                if (item.IsCheckCell)
                {
                    // A check row stores one of its two configured values rather than a bool. For
                    // example, with ValueIfChecked "1" and ValueIfNotChecked "0", a ticked box
                    // writes "1".
                    var value = item.Checked ? item.ValueIfChecked : item.ValueIfNotChecked;
                    type.GetField(item.BindName).SetValue(result, value);
                }
                else
                {
                    var text = item.InputText;
                    if (string.IsNullOrWhiteSpace(text) && item.Optional == false)
                    {
                        return null;
                    }
                    type.GetField(item.BindName).SetValue(result, text);
                }
            }

            // Hidden rows come straight from the note with their preset values, so the user never
            // sees or edits them.
            foreach (var item in note.HiddenRows)
            {
                type.GetField(item.BindName).SetValue(result, item.InputValue);
            }

            if (result.Validate() == false)
            {
                return null;
            }
            return result;
        }

        /// <summary>
        /// Items is not cleared here, so the new rows are appended after any rows already present.
        /// </summary>
        public void Reload(ServerNote note)
        {
            this.note = note;
            foreach (var section in note.Sections)
            {
                var sectionRow = new ServerAddRow()
                {
                    IsSection = true,
                    PlaceHolder = section.Title,
                };
                Items.Add(sectionRow);
                foreach (var row in section.Rows)
                {
                    var item = new ServerAddRow()
                    {
                        InputText = row.InputValue,
                        PlaceHolder = row.PlaceHolder,
                        BindName = row.BindName,
                        Optional = row.Optional,
                    };
                    if (row.KeyboardType == ServerNoteKeyboardType.Boolean)
                    {
                        item.IsCheckCell = true;
                    }
                    else
                    {
                        item.MaxLength = row.MaxLength;
                        // A MaxLength of 0 from the note is taken as unset and becomes 300.
                        if (item.MaxLength == 0)
                        {
                            item.MaxLength = 300;
                        }
                        switch (row.KeyboardType)
                        {
                            case ServerNoteKeyboardType.Number:
                                {
                                    item.KeyboardType = Keyboard.Numeric;
                                }
                                break;
                            case ServerNoteKeyboardType.URL:
                                {
                                    item.KeyboardType = Keyboard.Url;
                                }
                                break;
                            // For passwords only IsPassword is set, and KeyboardType keeps
                            // whatever the row already had.
                            case ServerNoteKeyboardType.Password:
                                {
                                    item.IsPassword = true;
                                }
                                break;
                            case ServerNoteKeyboardType.Default:
                                {
                                    item.KeyboardType = Keyboard.Create(KeyboardFlags.None);
                                }
                                break;
                            case ServerNoteKeyboardType.Email:
                                {
                                    item.KeyboardType = Keyboard.Email;
                                }
                                break;
                        }
                    }

                    if (row.KeyboardType == ServerNoteKeyboardType.Boolean)
                    {
                        item.ValueIfChecked = row.ValueIfChecked;
                        item.ValueIfNotChecked = row.ValueIfNotChecked;
                        // The box starts ticked only when InputValue is exactly the lowercase
                        // string "true". Any other value, including "True", leaves it unchecked.
                        if (row.InputValue == "true")
                        {
                            item.Checked = true;
                        }
                    }
                    Items.Add(item);
                }
            }
            {
                // After all the sections, three untitled section rows are appended. GetServerToAdd
                // skips them because they are sections.
                var dummy = new ServerAddRow()
                {
                    IsSection = true,
                };
                Items.Add(dummy);
            }
            {
                var dummy = new ServerAddRow()
                {
                    IsSection = true,
                };
                Items.Add(dummy);
            }
            {
                var dummy = new ServerAddRow()
                {
                    IsSection = true,
                };
                Items.Add(dummy);
            }
        }
    }
}
