/*
 * A single callback, with no data, run when feedback is submitted.
 */
namespace ZalnoFen
{
    public interface IFeedbackOptions
    {
        void OnSubmit();
    }
}
