/*
 * Wraps an AirComixPagerBinding in a bindable object and raises "PageBinding" only when the !=
 * operator reports a different value.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using AirComixPCL;
using Xamarin.Forms;

namespace AirComixForms
{
    public class Page : INotifyPropertyChanged
    {
        private AirComixPagerBinding pageBinding;
        public AirComixPagerBinding PageBinding
        {
            set
            {
                if (pageBinding != value)
                {
                    pageBinding = value;
                    OnPropertyChanged("PageBinding");
                }
            }
            get
            {
                return pageBinding;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
