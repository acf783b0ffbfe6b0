/*
 * A callback that receives the Enrolments item whose details were asked for.
 */
using ZalnoFen.Model.Home;
using ZalnoFen.Model;
namespace ZalnoFen
{
    public interface IShelfEnrollmentDetailsClicked
    {
        void onDetailsClicked(Enrolments enrollment);
    }
}
