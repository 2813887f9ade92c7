/*
 * A XAML markup extension that returns PCLLocal's translation of Text. It falls back to the key
 * itself when there is no translation, and returns an empty string when Text is null.
 */
using Melvibex.PCLController;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AirComixForms
{
    [ContentProperty(nameof(Text))]
    public class TranslateExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
                return string.Empty;
            var translated = PCLLocal.GetString(Text);
            if( translated == null) { translated=Text; }
            return translated;
        }
    }
}
