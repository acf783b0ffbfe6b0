/*
 * Names the response a sync event refers to, as passed to
 * IPublishEvent.PublishSubscribedSyncEvents. The values run 0 to 21 without gaps.
 */
namespace ZalnoFen.Enumerations
{
    public enum ResponseType
    {
        INSTITUTION_PRODUCTS = 0, ALL_PRODUCTS = 1, CATEGORIES = 2, USER_ASSIGNMENTS = 3, SURVEY_ASSIGNMENTS = 4,
        ENROLLMENT_ASSIGNMENT = 5, SUBSCRIBED_ASSIGNMENTS = 6, SUBSCRIBED_PRODUCTS = 7, B2C_ALL_PRODUCTS = 8,
        LIB_ASSIGNMENTS = 9, DYNAMIC_PRODUCT_STATUS = 10, SYNC_COMPLETE = 11, DELETE = 12, TRAINING_PLANS = 13,
        PRODUCTS_COLLECTION = 14,
        /// <summary>
        /// ENROLMENTS, at 16, is the last value that gets a sync event, because the values from 17
        /// up are broadcast without one.
        /// </summary>
        TRAINING_PLAN_PRODUCTS = 15, ENROLMENTS = 16,
        /// <summary>
        /// Feeds for which no sync event is broadcast.
        /// </summary>
        MOBILESYNC = 17, S3OFFLINECONFIG = 18, S3CATEGORIES = 19, S3PRODUCTS = 20, S3ASSIGNMENTS = 21
    }
}
