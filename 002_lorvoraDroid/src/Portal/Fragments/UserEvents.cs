namespace lorvora.Droid.Portal.Fragments
{
    /// <summary>
    /// What the user chose for a product: open it, download it, confirm a prompt, or go to the
    /// Downloads tab.
    /// </summary>
    public enum UserEvents
    {
        OPEN,
        DOWNLOAD,
        CLICKED_YES,
        NAVIGATE_TO_DOWNLOADS
    }
}
