/*
 * Declares a Xamarin.Forms view with no drawing or input code of its own, only three bindable
 * properties: an image source string, the AirComixPagerBinding describing what to show, and a
 * command for taps. Each property reads and writes through its BindableProperty, so values can
 * come from data binding and start out null.
 */
using System.Windows.Input;
using Xamarin.Forms;
using FFImageLoading.Transformations;

// Dependency
using Melvibex.PCLController;
using AirComixPCL;
using FFImageLoading;
using FFImageLoading.Work;

namespace AirComixForms
{
    public class AirComixView : View
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(string), typeof(AirComixView));
        public string Source
        {
            get => (string)(GetValue(SourceProperty));
            set => SetValue(SourceProperty, value);
        }

        /// <summary>
        /// Holds a result of AirComixPagerBinding's factory methods, which may be null.
        /// </summary>
        public static readonly BindableProperty PageBindingProperty = BindableProperty.Create(nameof(PageBinding), typeof(AirComixPagerBinding), typeof(AirComixView));
        public AirComixPagerBinding PageBinding
        {
            get => (AirComixPagerBinding)(GetValue(PageBindingProperty));
            set => SetValue(PageBindingProperty, value);
        }

        public static readonly BindableProperty TappedCommandProperty = BindableProperty.Create(nameof(TappedCommand), typeof(ICommand), typeof(AirComixView));
        public ICommand TappedCommand
        {
            get => (ICommand)(GetValue(TappedCommandProperty));
            set => SetValue(TappedCommandProperty, value);
        }
    }
}
