/*
 * Carries a training plan id and an assignment id, both integers.
 */
namespace ZalnoFen.Commands
{
    public class TrainingPlanStatusCommand : BaseCommand
    {
        public int trainingPlanId;
        public int assignmentId;

        public TrainingPlanStatusCommand()
        { 

        }
    }
}
