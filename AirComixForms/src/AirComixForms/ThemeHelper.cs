/*
 * Resolves theme-dependent values. IsDarkModeNow treats AirComixOption.DarkMode 1 as light and 2
 * as dark, and otherwise follows the OS theme. The Color overloads read Application resources by
 * key, and Prefix adjusts a name.
 */
using Xamarin.Forms;
using AirComixPCL;
using System.Diagnostics.CodeAnalysis;

namespace AirComixForms
{
    public static class ThemeHelper
    {
        public static bool IsDarkModeNow()
        {
            if (AirComixOption.DarkMode == 1) return false; //light mode
            if (AirComixOption.DarkMode == 2) return true; //dark mode
            return Application.Current.RequestedTheme == OSAppTheme.Dark;
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "<Pending>")]
        [SuppressMessage("Microsoft.Maintainability", "CA1508:AvoidDeadConditionalCode", Justification = "<Pending>")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "<Pending>")]
        public static Color Color(string colorName)
        {
            // The key gets "Dark" appended in dark mode, so "CellSelected" becomes
            // "CellSelectedDark". The stored resource must be a Color for the cast to succeed.
            var prefix = colorName;            
            if (IsDarkModeNow()) { prefix += "Dark"; }
            Color value= (Color)Application.Current.Resources[prefix];
            return value;          
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "<Pending>")]
        public static Color Color(string colorName, string darkName)
        {
            // Picks one of two whole keys instead of building a suffix.
            var prefix = IsDarkModeNow() ? darkName : colorName;
            return (Color) Application.Current.Resources[prefix];
        }
        
        /// <summary>
        /// Prepends lowercase "dark" in dark mode, so "icon.png" becomes "darkicon.png".
        /// </summary>
        public static string Prefix(string name)
        {
            if (IsDarkModeNow())
            {
                return "dark" + name;
            }
            else
            {
                return name;
            }
        }
    }
}
