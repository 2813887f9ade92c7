/*
 * Holds the state of one options-list row: label, section and check flags, the click action and
 * the refresh callbacks. SubText and CheckImage raise PropertyChanged so bound cells update. Text
 * and the flags do not notify, so they need to be set before the row is shown.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace AirComixForms
{
    public class OptionRow : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string Text { get; set; }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        string subText;
        public string SubText
        {
            get { return subText; }
            // Notifies on every assignment, even when the value is unchanged.
            set
            {
                subText = value;
                OnPropertyChanged();
            }

        }

        bool _checked;
        public bool Checked
        {
            get { return _checked; }
            // Notifies only when the value changes, and it reports CheckImage rather than Checked,
            // since the cell binds to the image name.
            set
            {
                if (_checked != value)
                {
                    _checked = value;
                    CheckImage = _checked ? "on.png" : "off.png";
                    OnPropertyChanged(nameof(CheckImage));
                }
            }
        }

        /// <summary>
        /// Starts as "off.png", matching the default unchecked state, so no notification is needed
        /// before the first change.
        /// </summary>
        public string CheckImage { get; private set; } = "off.png";

        public bool IsCheckCell { get; set; }

        public bool IsSection { get; set; }

        public Func<Task> Clicked { get; set; }

        public Func<bool> RefreshCheck { get; set; }

        public Func<string> RefreshSubText { get; set; }
    }
}
