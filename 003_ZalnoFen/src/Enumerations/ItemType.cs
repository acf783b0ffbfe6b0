namespace ZalnoFen.Enumerations
{
    /// <summary>
    /// Click actions of the tab strips and assignment cards: a tab was selected, an assignment's
    /// details are to open, or a pre-assessment survey was tapped.
    /// </summary>
    public static class ItemType
    {
        public const int A_DETAILS = 2;
        public const int PreAssessmentSurvey = 9;
        public const int Tabs = 1001;
    }
}
