/*
 * Carries the feedback, assignment and feedback-assignment ids as integers; no action tags are
 * set.
 */
namespace ZalnoFen.Commands
{
    public class FeedbackQuestionsCommand : BaseCommand
    {
        public int feedbackId;
        public int assignmentId;
        public int feedbackAssignmentId;
        public FeedbackQuestionsCommand()
        {
        }
    }
}
