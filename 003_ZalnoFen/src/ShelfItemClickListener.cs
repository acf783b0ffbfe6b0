namespace ZalnoFen
{
    /// <summary>
    /// Click actions that a shelf card passes to IShelfItemClickListener.OnShelfItemClicked.
    /// </summary>
    public static class ShelfItemClickListener
    {
        /// <summary>
        /// Opens the result of an attempt; the clicked object is the attempt number.
        /// </summary>
        public const int LAUCH_COURSE_RESULT_PAGE = 12;
    }
}
