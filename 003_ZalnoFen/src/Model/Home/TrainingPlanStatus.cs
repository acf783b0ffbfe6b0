namespace ZalnoFen.Model.Home
{
    /// <summary>
    /// Finished and total counts of a training plan's standalone products and training programs.
    /// </summary>
    public class TrainingPlanStatus
    {
        public int standAloneCount { get; set; }
        public int standAloneCompletedCount { get; set; }
        public int trainingProgramCount { get; set; }
        public int trainingProgramCompletedCount { get; set; }
    }
}
