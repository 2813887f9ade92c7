/*
 * Entry subclass that adds a bindable IsFocus flag, defaulting to false. Its property is
 * registered under the name "Focused".
 */
using Xamarin.Forms;

namespace AirComixForms
{
    public class ExtendedEntry : Xamarin.Forms.Entry
    {
		public static readonly BindableProperty IsFocusProperty =
			BindableProperty.Create("Focused", typeof(bool), typeof(ExtendedEntry), false);

		public bool IsFocus
        {
			get => (bool)GetValue(IsFocusProperty);
			set => SetValue(IsFocusProperty, value);
        }

        public ExtendedEntry()
        {
        }
    }
}
