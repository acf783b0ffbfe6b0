/*
 * Empty command type with no fields; its ActionType and Action stay at their enum defaults.
 */
namespace ZalnoFen.Commands
{
    public class B2CHomeCommand : BaseCommand
    {
        public B2CHomeCommand()
        {
        }
    }
}
