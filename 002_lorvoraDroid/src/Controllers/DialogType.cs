namespace lorvora.Droid.Controllers
{
    /// <summary>
    /// How a logged failure was shown to the user; AnalyticsManager.LogEvent records it as the
    /// event's type.
    /// </summary>
    public enum DialogType
    {
        Toast
    }
}
