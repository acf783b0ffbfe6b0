namespace lorvora.Droid.Portal.ViewHolders
{
    /// <summary>
    /// Row kinds of the dashboard assignment lists, and the "see all" tap of a header.
    /// </summary>
    public static class ItemTypes
    {
        public const int HEADER = 0;
        public const int ASSIGNMENT_CARD = 1;
        public const int VIEW_ALL = 2;
        public const int SEE_ALL = 3;
    }
}
