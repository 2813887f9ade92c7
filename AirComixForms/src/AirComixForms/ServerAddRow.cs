/*
 * Describes one row of a server entry form: a text input with placeholder, keyboard, password and
 * length settings, a check cell, or a section header, depending on IsCheckCell and IsSection. Only
 * InputText and Checked raise PropertyChanged. BindName, ValueIfChecked, ValueIfNotChecked and
 * Optional are plain fields rather than properties.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using AirComixPCL;
using Xamarin.Forms;

namespace AirComixForms
{
    public class ServerAddRow : INotifyPropertyChanged
    {
        private string inputText;
        private bool _checked = false;

        public string PlaceHolder { get; set; }
        /// <summary>
        /// Notifies on every assignment, including an unchanged value.
        /// </summary>
        public string InputText { get { return inputText; } set { inputText=value; OnPropertyChanged("InputText"); } }
        public string BindName;
        /// <summary>
        /// Notifies on every assignment, just like InputText.
        /// </summary>
        public bool Checked { get { return _checked; } set { _checked = value; OnPropertyChanged("Checked"); } }
        public string ValueIfChecked;
        public string ValueIfNotChecked;
        public Keyboard KeyboardType { get; set; }
        public bool IsPassword { get; set; }
        public int MaxLength { get; set; }
        public bool Optional;
        public bool IsCheckCell { get; set; }
        public bool IsSection { get; set; }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
