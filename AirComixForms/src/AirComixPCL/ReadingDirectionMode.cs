namespace AirComixPCL
{
    /// <summary>
    /// Values of AirComixBookmark.ReadingDirection: 0 follows the global option, 1 is
    /// left-to-right, 2 right-to-left.
    /// </summary>
    public static class ReadingDirectionMode
    {
        public const int Default = 0;
    }
}
