namespace lorvora.Droid.Adapters
{
    /// <summary>
    /// Told by SettingsListViewAdapter when the last-read switch changes.
    /// </summary>
    public interface ISettingsLastReadStatus
    {
        void LastReadStatus(bool status);
    }
}
