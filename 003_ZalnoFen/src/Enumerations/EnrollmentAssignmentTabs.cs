namespace ZalnoFen.Enumerations
{
    public enum EnrollmentAssignmentTabs
    {
        Open = 0, Enrolled = 1, Waitlisted = 2, Rejected = 3,
        /// <summary>
        /// The tabs of an enrolment's detail screen.
        /// </summary>
        Dashboard = 4, Overview = 5, Details = 6
    }
}
