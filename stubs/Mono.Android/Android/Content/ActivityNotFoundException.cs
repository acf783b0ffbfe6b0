// Stand-in (Mono.Android): Android.Content.ActivityNotFoundException.
namespace Android.Content
{
    public class ActivityNotFoundException : Java.Lang.RuntimeException
    {
        public ActivityNotFoundException()
        {
        }
    }
}
