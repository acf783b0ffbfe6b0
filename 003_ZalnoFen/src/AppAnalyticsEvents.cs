namespace ZalnoFen
{
    /// <summary>
    /// Names of the app's own events logged through CommonUtils.LogEvent.
    /// </summary>
    public static class AppAnalyticsEvents
    {
        /// <summary>
        /// A list row was bound to a stored object that had been deleted meanwhile.
        /// </summary>
        public const string REALM_DETACHED_ROW = "realm_detached_row";
    }
}
