/*
 * Declares a partial FFImageLoading transformation holding an integer Power setting, with all
 * members marked for preservation.
 */
using FFImageLoading;
using FFImageLoading.Work;

namespace AirComixForms
{
    [Preserve(AllMembers = true)]
    public partial class TrimTransformation : ITransformation
    {
        public int Power { get; set; }
    }
}
