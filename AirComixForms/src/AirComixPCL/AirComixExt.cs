/*
 * File name extension constants, stored with their leading dot.
 */
namespace AirComixPCL
{
    public class AirComixExt
    {
        public const string Tmp = ".tmp";
        public const string Thm = ".thm";
    }
}
