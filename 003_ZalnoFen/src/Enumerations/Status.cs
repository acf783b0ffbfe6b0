namespace ZalnoFen.Enumerations
{
    public enum Status
    {
        DOWNLOAD = 0,
        WAITING = 1,
        DOWNLOADING = 2,
        READ = 3,
        PAUSED = 4,
        /// <summary>
        /// Part of the content is on the device.
        /// </summary>
        PARTIAL_CONTENT = 5
    }
}
