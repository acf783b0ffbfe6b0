namespace lorvora.Droid.Controllers
{
    /// <summary>
    /// Levels of the notices that AnalyticsManager.LogEvent records.
    /// </summary>
    public enum LogLevelAnalytics
    {
        INFORMATION
    }
}
