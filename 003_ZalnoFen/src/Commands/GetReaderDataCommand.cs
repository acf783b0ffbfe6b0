/*
 * Carries an id, a review flag, an attempt number and an assignment id.
 */
namespace ZalnoFen.Commands
{
    public class GetReaderDataCommand:BaseCommand
    {
        public int id;
        public bool review;
        public int attempt;
        public int assignmentId;
        public GetReaderDataCommand()
        {
        }
    }
}
