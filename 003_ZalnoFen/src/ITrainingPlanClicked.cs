/*
 * A callback for the continue button that receives its Assignment.
 */
using ZalnoFen.Model;

namespace ZalnoFen
{
    public interface ITrainingPlanClicked
    {
        void onContinueButtonClicked(Assignment assignment);
    }
}
