using ZalnoFen.Enumerations;

namespace lorvora.Droid.Interface
{
    /// <summary>
    /// Click actions that IPCBaseFragment.OnShelfItemClicked tells apart. A download action is
    /// also the "Action" extra sent to the download service, so starting and stopping use the
    /// service's request codes.
    /// </summary>
    public static class ItemViewType
    {
        public const int PRODUCT_CLICK = 1;
        public const int PRODUCT_DETAILS = 2;
        /// <summary>
        /// Details of a product (or its id) on the tab that the Bundle passed as the view names.
        /// Not 3: the explore cards send 3 for a category tile.
        /// </summary>
        public const int PRODUCT_DETAILS_ON_DIFF_TAB = 4;
        /// <summary>
        /// The training plan of a card; the object is the TrainingPlan.
        /// </summary>
        public const int TP_CLICK = 7;
        public const int DOWNLOAD_CLICKED = (int)DownloadCode.DOWNLOADFRESH;
        /// <summary>
        /// Deletes a downloaded product's content.
        /// </summary>
        public const int DOWNLOAD_CANCEL_CLICKED = 21;
        /// <summary>
        /// Stops a waiting or running download; what was fetched stays.
        /// </summary>
        public const int DOWNLOAD_PAUSE_CLICKED = (int)DownloadCode.CANCELDOWNLOADREQUESTED;
        public const int DOWNLOAD_RESTART_CLICKED = 23;
    }
}
