namespace lorvora.Droid.Interface
{
    /// <summary>
    /// Implemented by the activity that hosts the Downloads tab; the download prompt and the base fragment call it to open that tab.
    /// </summary>
    public interface INavigationListener
    {
        void NavigateToDownloads();
    }
}
