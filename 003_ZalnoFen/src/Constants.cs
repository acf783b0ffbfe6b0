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
    }
}
