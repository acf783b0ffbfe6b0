// Stand-in (Mono.Android): what takes an activity result on the stand-in device besides an activity (a fragment).
using Android.App;
using Android.Content;

namespace Android.StandIn
{
    public interface IResultTarget
    {
        void DeliverResult(int requestCode, Result resultCode, Intent data);
    }
}
