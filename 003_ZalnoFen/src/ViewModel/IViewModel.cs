/*
 * A view model runs an ICommands through Execute and offers a Log method with no parameters.
 */
using ZalnoFen.Commands;
using ZalnoFen.Model;

namespace ZalnoFen.ViewModel
{
    public interface IViewModel
    {



        void Execute(ICommands commands);
        void Log();

    }
}
