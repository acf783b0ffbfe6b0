namespace ZalnoFen.Enumerations
{
    public enum Status
    {
        DOWNLOAD = 0,
        WAITING = 1,
        DOWNLOADING = 2,
        READ = 3,
        PAUSED = 4
    }
}
