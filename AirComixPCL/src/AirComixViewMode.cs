/*
 * Five view modes; OriginalMode is zero, the default.
 */
namespace AirComixPCL
{
	public enum AirComixViewMode
	{
		OriginalMode = 0,
		OnePageMode = 1,
		VerticalMode = 2,
		TwoPageMode = 3,
		LandscapeMode = 4
	}
}
