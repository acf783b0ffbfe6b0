namespace ZalnoFen.Model.Home
{
    /// <summary>
    /// Finished mandatory and optional course counts of a training program, and the texts built
    /// from them.
    /// </summary>
    public class TPStatus
    {
        public int mandatoryCourseCompletedCount { get; set; }
        public int optionalCourseCompletedCount { get; set; }
        public string mandatoryStatus { get; set; }
        public string optionalStatus { get; set; }
        public string combinedStatus { get; set; }
    }
}
