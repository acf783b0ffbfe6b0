/*
 * Empty command type with no fields; its ActionType and Action stay at their enum defaults.
 */
namespace ZalnoFen.Commands
{
    public class HomeCommand : BaseCommand
    {
        public HomeCommand()
        {
        }
    }
}
