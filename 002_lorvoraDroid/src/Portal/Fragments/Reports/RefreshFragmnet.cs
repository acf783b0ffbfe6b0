namespace lorvora.Droid.Portal.Fragments.Reports
{
    /// <summary>
    /// Told by the date dialog which range row was picked, or (position -1) the custom "start - end" range.
    /// </summary>
    public interface RefreshFragmnet
    {
        void SelectedDate(int position, string date);
    }
}
