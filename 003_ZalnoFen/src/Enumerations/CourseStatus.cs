namespace ZalnoFen.Enumerations
{
    /// <summary>
    /// The product status names that the server sends for an assignment, compared ignoring case.
    /// </summary>
    public static class CourseStatus
    {
        public const string BROWSED = "BROWSED";
        public const string COMPLETE = "COMPLETE";
        public const string COMPLETED = "COMPLETED";
        public const string FAILED = "FAILED";
        public const string IN_COMPLETE = "IN_COMPLETE";
        public const string NOT_ATTEMPTED = "NOT_ATTEMPTED";
        public const string OVERDUE = "OVERDUE";
        public const string PASSED = "PASSED";
        public const string UPCOMING = "UPCOMING";
    }
}
