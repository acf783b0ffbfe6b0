using ZalnoFen.Commands;

namespace ZalnoFen.ViewModel
{
    /// <summary>
    /// Common base of the view models: each one overrides Execute to run its command.
    /// </summary>
    public class BaseViewModel : IViewModel
    {
        public virtual void Execute(ICommands commands)
        {
        }

        public virtual void Log()
        {
        }
    }
}
