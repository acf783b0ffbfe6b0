// Stand-in (Mono.Android): Android.OS.AsyncTask, the base of the typed AsyncTask.
namespace Android.OS
{
    public abstract class AsyncTask : Java.Lang.Object
    {
    }
}
