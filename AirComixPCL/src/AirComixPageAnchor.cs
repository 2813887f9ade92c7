/*
 * Three page anchor positions; Center is zero, the default.
 */
namespace AirComixPCL
{
	public enum AirComixPageAnchor
	{
		Center = 0,
		Left = 1,
		Right = 2
	}
}
