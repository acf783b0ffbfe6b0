/*
 * Event name strings sit in three nested classes, so a caller picks one as, for example,
 * KPIAnalyticsKey.ScreenName.Explore.
 */
namespace ZalnoFen
{
    /// <summary>
    /// Names of the usage (KPI) events: which screen, when it was captured, and what the reader
    /// did.
    /// </summary>
    public static class KPIAnalyticsKey
    {
        /// <summary>
        /// Each screen value is the lower snake_case form of its field name.
        /// </summary>
        public static class ScreenName
        {
            public static string Creditboard = "creditboard";
            public static string Dashboard = "dashboard";
            public static string Explore = "explore";
            public static string ProductDetails = "product_details";
            public static string TrainingProgramDetails = "training_program_details";
        }

        /// <summary>
        /// A screen's start and its end are captured under these two names.
        /// </summary>
        public static class TimeCapture
        {
            public static string ActivityStarted = "activity_started";
            public static string ActivityDestroyed = "activity_destroyed";
        }

        /// <summary>
        /// Reading events for a book: opening it, closing it and moving through its table of
        /// contents.
        /// </summary>
        public static class EventTypes
        {
            public static string BookOpen = "book_open";
            public static string BookClose = "book_close";
            public static string TocNavigation = "toc_navigation";
        }
    }
}
