/*
 * Page size kinds; Unknown is zero, the default.
 */
namespace AirComixPCL
{
	public enum AirComixPageSize
	{
		Unknown = 0,
		Half = 1,
		One = 2,
		WebToon = 3,
		Two = 4
	}
}
