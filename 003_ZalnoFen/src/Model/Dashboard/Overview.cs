namespace ZalnoFen.Model.Dashboard
{
    /// <summary>
    /// The user's course summary under "UserCourseSummary"; no code reads its values yet.
    /// </summary>
    public class Overview
    {
    }
}
