namespace ZalnoFen.Enumerations
{
    /// <summary>
    /// Values double as progress: COMPLETED is 100 and IN_PROGRESS is 0, while every failure or
    /// halt is negative.
    /// </summary>
    public enum DownloadCode
    {
        COMPLETED = 100,
        IN_PROGRESS = 0,
        WAITING = -6,
        CANCELLED = -5,
        PAUSED = -4,
        /// <summary>
        /// -3 is unused, so the negative codes are not contiguous.
        /// </summary>
        EXAM_ERROR = -2,
        ERROR = -1,
        URL_ERROR = -7,
        UNZIP_ERROR = -8,
        /// <summary>
        /// Requests to the download service (its "Action" extra), not results: start a download
        /// afresh (20), stop a running one (22), cancel one and delete what it fetched (24), pause
        /// all on a lost connection (25), stop the service (26).
        /// </summary>
        DOWNLOADFRESH = 20,
        CANCELDOWNLOADREQUESTED = 22,
        CANCELDOWNLOAD = 24,
        ConnectionException = 25,
        SHUTDOWNNOW = 26
    }
}
