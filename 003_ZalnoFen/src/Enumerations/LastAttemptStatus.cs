namespace ZalnoFen.Enumerations
{
    /// <summary>
    /// The status names that the server sends for an assignment's last attempt.
    /// </summary>
    public static class LastAttemptStatus
    {
        public const string NOT_ATTEMPTED = "NOT_ATTEMPTED";
    }
}
