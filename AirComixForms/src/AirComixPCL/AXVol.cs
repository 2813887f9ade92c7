namespace AirComixPCL
{
    /// <summary>
    /// Values of AirComixOption.VolumeOption: 0 asks before moving to another volume, 1 moves
    /// without asking, 2 stays in the volume.
    /// </summary>
    public static class AXVol
    {
        public const int NOTMOVE = 2;
    }
}
