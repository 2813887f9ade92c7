/*
 * Picks the cell template for each server-form row from templates assigned by its owner. Check
 * rows get CheckTemplate, section rows get SectionTemplate, and all other items get EntryTemplate.
 */
using Melvibex.PCLController;
using Xamarin.Forms;

namespace AirComixForms
{
    public class ServerAddCellTemplateSelector : DataTemplateSelector
    {
        public DataTemplate EntryTemplate { get; set; }
        public DataTemplate CheckTemplate { get; set; }
        public DataTemplate SectionTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var row = item as ServerAddRow;
            if (row != null)
            {
                // IsCheckCell is tested before IsSection, the opposite of
                // OptionCellTemplateSelector. A row with both flags set therefore shows as a check
                // cell.
                if (row.IsCheckCell)
                {
                    return CheckTemplate;
                }
                else if (row.IsSection)
                {
                    return SectionTemplate;
                }
            }
            return EntryTemplate;
        }
    }
}
