/*
 * Empty command type with no fields; its ActionType and Action stay at their enum defaults.
 */
namespace ZalnoFen.Commands
{
    public class B2CExploreCommand : BaseCommand
    {
        public B2CExploreCommand()
        {
        }
    }
}
