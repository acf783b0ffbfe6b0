// Stand-in (Mono.Android): Android.Views.KeyEvent.
namespace Android.Views
{
    public class KeyEvent : Java.Lang.Object
    {
    }
}
