/*
 * A callback that receives the Assignment whose details were asked for.
 */
using ZalnoFen.Model;
namespace ZalnoFen
{
    public interface IShelfDetailsClicked
    {
        void onDetailsClicked(Assignment assignment);
    }
}
