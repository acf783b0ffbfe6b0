// Stand-in (Mono.Android): Android.Views.MotionEvent (the stand-in device does not touch; clicks are PerformClick).
namespace Android.Views
{
    public sealed class MotionEvent : Java.Lang.Object
    {
        public float GetX() => 0;

        public float GetY() => 0;
    }
}
