// Stand-in (Mono.Android): Android.Views.Animations.Animation (nothing animates).
namespace Android.Views.Animations
{
    public abstract class Animation : Java.Lang.Object
    {
    }
}
