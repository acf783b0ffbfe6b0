namespace ZalnoFen.Model
{
    /// <summary>
    /// Click actions of an assignment's activity list, as the activities screen reads them: open the
    /// content (1), open a prerequisite's details (2), open the course feedback (10) or another
    /// feedback (11), view an activity (12).
    /// </summary>
    public enum ShelfViewType
    {
        OpenContent = 1, PreRequesiteEnroll = 2, OpenSelfRatingFeedback = 10, OpenFeedback = 11, Activity_View = 12
    }
}
