/*
 * Asks the implementer to show a pop-up for the given index.
 */
namespace ZalnoFen.Interfaces
{
   public interface IExamListener
    {
        void ShowPopUp(int index);
    }
}
