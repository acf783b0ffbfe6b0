namespace ZalnoFen.Enumerations
{
    /// <summary>
    /// Row kinds of a training plan's tab strip: a tab that has assignments, and one that has none.
    /// </summary>
    public enum CourseTabType
    {
        Assignment = 0, AssignmentZero = 1
    }
}
