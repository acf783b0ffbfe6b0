/*
 * Reports a cell button click with one integer value.
 */
namespace ZalnoFen
{
    public interface ICellButtonClicked
    {
        void buttonClicked(int value);
    }
}
