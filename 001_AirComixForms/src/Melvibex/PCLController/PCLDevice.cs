namespace Melvibex.PCLController
{
    public static class PCLDevice
    {
        public static int GetOSType()
        {
            // Always returns 1 whatever device this runs on.
            return 1;
        }
    }
}
