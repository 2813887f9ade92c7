/*
 * Chooses the cell type for each options-list item. Section rows get a header cell, check rows get
 * a check cell, and everything else, including items that aren't OptionRow, gets a subtext cell.
 */
using Xamarin.Forms;

namespace AirComixForms
{
    public class OptionCellTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// The three templates are built once per selector and reused for every item.
        /// </summary>
        readonly DataTemplate CellTemplate = new DataTemplate(typeof(SubTextCell));
        readonly DataTemplate CheckTemplate = new DataTemplate(typeof(CheckCell));
        readonly DataTemplate SectionTemplate = new DataTemplate(typeof(HeaderCell));

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var row = item as OptionRow;
            if (row != null)
            {
                // IsSection is tested first, so a row flagged as both a section and a check cell
                // renders as a header.
                if (row.IsSection)
                {
                    return SectionTemplate;
                }
                else if (row.IsCheckCell)
                {
                    return CheckTemplate;
                }
            }
            return CellTemplate;
        }

    }
}
