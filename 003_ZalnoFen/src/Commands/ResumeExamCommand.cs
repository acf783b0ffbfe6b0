/*
 * Carries a long exam id and a string page id.
 */
namespace ZalnoFen.Commands
{
    public class ResumeExamCommand : BaseCommand
    {
        public long examid;
        public string pageid;
        public ResumeExamCommand()
        {
        }
    }
}
