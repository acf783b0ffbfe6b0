namespace ZalnoFen
{
    /// <summary>
    /// Fixed ids that the app's screens share.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The catalogue category whose products the explore screen offers as "you might like".
        /// </summary>
        public const int CONTENT_YOU_MIGHT_LIKE_ID = 1;
        /// <summary>
        /// The categories of the two "you might like" rows below the main carousel.
        /// </summary>
        public const int SUB_CONTENT_YOU_MIGHT_LIKE_ID = 2;
        public const int SUB_CONTENT_2_YOU_MIGHT_LIKE_ID = 3;
        /// <summary>
        /// The category whose courses the explore carousel shows for the IXBELIX tenant.
        /// </summary>
        public const int COURSE_CATEGORY_FOR_IXBELIX = 4;
        /// <summary>
        /// The broadcast actions that the sync events (PublishSyncEvents) send for categories and
        /// for products.
        /// </summary>
        public const string IPC_INTENT_CATEGORY_SYNC_FILTER = "com.dorvanor.ipchealth.category_sync_broadcast";
        public const string IPC_INTENT_PRODUCT_SYNC_FILTER = "com.dorvanor.ipchealth.products_sync_broadcast";
    }
}
