/*
 * Page layout choices for the viewer, from original size to two-page and landscape.
 */
namespace AirComixPCL
{
    public enum AirComixViewMode
    {
        OriginalMode,
        OnePageMode,
        VerticalMode,
        TwoPageMode,
        LandscapeMode,
    }
}
