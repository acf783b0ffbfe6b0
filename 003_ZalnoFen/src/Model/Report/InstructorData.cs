namespace ZalnoFen.Model.Report
{
    /// <summary>
    /// One entry of a course report's "instructors" list; no code reads its values yet.
    /// </summary>
    public class InstructorData
    {
    }
}
