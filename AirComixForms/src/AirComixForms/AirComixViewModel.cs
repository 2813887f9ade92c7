/*
 * Exposes a bindable list of Book rows plus a title and a toolbar flag, and raises PropertyChanged
 * through SetProperty only when a value actually changes. Selection is not stored here but on each
 * Book, so Select, GetSelected and FirstVisibleItem all work by scanning Rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using AirComixPCL;
using System.Collections.ObjectModel;

namespace AirComixForms
{
    public class AirComixViewModel : INotifyPropertyChanged
    {
        private string title = string.Empty;
        private bool toolbarVisible;

        public ObservableCollection<Book> Rows { get; set; } = new ObservableCollection<Book>();
        
        /// <summary>
        /// Sets Selected on every row, true only for the one equal to item; passing null or a book
        /// not in Rows leaves no row selected.
        /// </summary>
        public void Select(Book item)
        {
            foreach (Book book in Rows)
            {
                book.Selected = (book == item);
            }
        }
        
        /// <summary>
        /// Returns the first row whose flag is set, or null when Rows is empty or nothing is
        /// selected.
        /// </summary>
        public Book GetSelected()
        {
            foreach (Book book in Rows)
            {
                if (book.Selected) return book;
            }
            return null;
        }
        
        /// <summary>
        /// Yields the first row with Visible true, or null when there is none.
        /// </summary>
        public Book FirstVisibleItem
        {
            get
            {
                foreach (Book book in Rows)
                {
                    if (book.Visible) return book;
                }
                return null;
            }
        }
        
        public string Title
        {
            get => title;
            set => SetProperty(ref title, value);
        }

        /// <summary>
        /// Returns false and raises nothing when the default comparer says the value is unchanged;
        /// otherwise stores it, runs onChanged before notifying, and returns true. CallerMemberName
        /// supplies the caller's name, so the Title setter raises "Title".
        /// </summary>
        protected bool SetProperty<T>(ref T backingStore, T value,
                [CallerMemberName] string propertyName = "",
                Action onChanged = null)
        {
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
                return false;

            backingStore = value;
            onChanged?.Invoke();
            OnPropertyChanged(propertyName);
            return true;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        
        public bool ToolbarVisible
        {
            get { return toolbarVisible; }
            set { SetProperty(ref toolbarVisible, value); }
        }
    }
}
