using System.Collections.Generic;
using System.Threading.Tasks;

namespace Melvibex.PCLController
{
    /// <summary>
    /// Localized page ui.
    /// </summary>
    public static class LocalzedPageUI
    {
        /// <summary>
        /// Shows the localized message box.
        /// </summary>
        /// <returns>The localized message box.</returns>
        /// <param name="localKey">Local key.</param>
        public static Task<DialogResult> ShowLocalizedMessageBox(
            this IPageUI controller,
            string localKey,
            DialogButtons buttons = DialogButtons.OK)
        {
            // 다국어 메세지 박스를 보여준다
            var message = PCLLocal.GetString(localKey);
            // Falls back to the key itself when no translation exists.
            var task = controller.ShowMessageBox(message, buttons);

            return task;
        }

        public static void ShowLocalizedToast(this IPageUI controller, string localKey, bool shortOrLong, bool centerOrBottom)
        {
            // 다국어 Toast 메세지 박스를 보여준다
            var message = PCLLocal.GetString(localKey);
            controller.ShowToast(message, shortOrLong, centerOrBottom);
        }

        /// <summary>
        /// Gets the localized string from table.
        /// </summary>
        /// <returns>The localized string.</returns>
        /// <param name="table">Table.</param>
        public static string GetLocalizedString(this Dictionary<string, string> table)
        {
            var language = PCLLocal.CurrentLanguage;
            if (table.ContainsKey(language))
            {
                return table[language];
            }
            else if (table.ContainsKey("en"))
            {
                return table["en"];
            }

            return null;
        }
    }
}
