/*
 * Horizontal anchor for a page: centred, or aligned left or right.
 */
namespace AirComixPCL
{
    public enum AirComixPageAnchor
    {
        Center,
        Left,
        Right,
    }
}
