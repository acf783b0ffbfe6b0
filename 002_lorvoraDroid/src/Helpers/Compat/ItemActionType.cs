using lorvora.Droid.Interface;

namespace lorvora.Droid.Helpers.Compat
{
    /// <summary>
    /// Taps on a gallery card, numbered as IPCBaseFragment reads them (ItemViewType). Resuming a
    /// paused download starts it again, as a download does.
    /// </summary>
    public enum ItemActionType
    {
        Read = ItemViewType.PRODUCT_CLICK,
        Details = ItemViewType.PRODUCT_DETAILS,
        Download = ItemViewType.DOWNLOAD_CLICKED,
        PauseDownload = ItemViewType.DOWNLOAD_PAUSE_CLICKED,
        ResumeDownload = ItemViewType.DOWNLOAD_CLICKED
    }
}
