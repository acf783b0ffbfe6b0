/*
 * Holds one shared status per background sync feed in static fields and tells whether the whole
 * sync has finished. SyncCompleted copies the fourteen current values into an array and scans it,
 * so a single feed left IN_PROGRESS keeps the answer false.
 */
using ZalnoFen.Enumerations;

namespace ZalnoFen
{
    /// <summary>
    /// The last status of each background sync feed, set by SyncViewModel.
    /// </summary>
    public static class Sync
    {
        /// <summary>
        /// Each field is process-wide and shared by every caller. SyncCompleted lists all fourteen
        /// by hand, so a new feed must also be added to its array or it will be ignored.
        /// </summary>
        public static SyncStatus ALL_PRODUCTS_SYNC_STATUS;
        public static SyncStatus B2C_ALL_PRODUCT_SYNC_STATUS;
        public static SyncStatus CATEGORY_SYNC_STATUS;
        public static SyncStatus ENROLLED_ASSIGNMENTS_SYNC_STATUS;
        public static SyncStatus ENROLMENTS_SYNC_STATUS;
        public static SyncStatus INSTITUTION_PRODUCTS_SYNC_STATUS;
        public static SyncStatus LIBRARY_SYNC_STATUS;
        public static SyncStatus PRODUCT_COLLECTION_SYNC_STATUS;
        public static SyncStatus SUBSCRIBED_ASSIGNMENT_SYNC_STATUS;
        public static SyncStatus SUBSCRIBED_PRODUCT_SYNC_STATUS;
        public static SyncStatus SURVEY_ASSIGNMENTS_SYNC_STATUS;
        public static SyncStatus TRAINING_PLAN_PRODUCTS_SYNC_STATUS;
        public static SyncStatus TRAINING_PLAN_SYNC_STATUS;
        public static SyncStatus USER_ASSIGNMENTS_SYNC_STATUS;
        /// <summary>
        /// The broadcast actions that the sync events (PublishSyncEvents) send when all products and
        /// when the institution's products have synced.
        /// </summary>
        public const string PRODUCTS_SYNC_BROADCAST_EVENT = "com.dorvanor.ipchealth.products_sync_broadcast";
        public const string INSTUTIONPRODUCTS_SYNC_BROADCAST_EVENT = "com.dorvanor.ipchealth.institution_products_sync_broadcast";

        /// <summary>
        /// True once no feed is still in progress.
        /// </summary>
        public static bool SyncCompleted()
        {
            // The values are copied when the call starts, so a status changed during the scan is
            // not seen by this call.
            SyncStatus[] statuses =
            {
                ALL_PRODUCTS_SYNC_STATUS, B2C_ALL_PRODUCT_SYNC_STATUS, CATEGORY_SYNC_STATUS, ENROLLED_ASSIGNMENTS_SYNC_STATUS,
                ENROLMENTS_SYNC_STATUS, INSTITUTION_PRODUCTS_SYNC_STATUS, LIBRARY_SYNC_STATUS, PRODUCT_COLLECTION_SYNC_STATUS,
                SUBSCRIBED_ASSIGNMENT_SYNC_STATUS, SUBSCRIBED_PRODUCT_SYNC_STATUS, SURVEY_ASSIGNMENTS_SYNC_STATUS,
                TRAINING_PLAN_PRODUCTS_SYNC_STATUS, TRAINING_PLAN_SYNC_STATUS, USER_ASSIGNMENTS_SYNC_STATUS
            };
            foreach (SyncStatus status in statuses)
            {
                // For example, with thirteen feeds finished and LIBRARY_SYNC_STATUS still
                // IN_PROGRESS, the scan stops at that entry and returns false.
                if (status == SyncStatus.IN_PROGRESS)
                {
                    return false;
                }
            }
            // Reached when no entry is IN_PROGRESS, whatever other status each one holds.
            return true;
        }
    }
}
