using lorvora.Droid.Interface;

namespace lorvora.Droid.Helpers.Compat
{
    /// <summary>
    /// Download buttons of the details screen, numbered as IPCBaseFragment reads them
    /// (ItemViewType): pausing and cancelling both stop the download.
    /// </summary>
    public static class ShlefItemClickListener
    {
        public const int DOWNLOAD = ItemViewType.DOWNLOAD_CLICKED;
        public const int DELETE = ItemViewType.DOWNLOAD_CANCEL_CLICKED;
        public const int PAUSE = ItemViewType.DOWNLOAD_PAUSE_CLICKED;
        public const int CANCEL = ItemViewType.DOWNLOAD_PAUSE_CLICKED;
    }
}
