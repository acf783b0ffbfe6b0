// Stand-in (AndroidX): AndroidX.Core.App.ActivityCompat; no rationale is needed, permissions are granted.
using Android.App;

namespace AndroidX.Core.App
{
    public class ActivityCompat : AndroidX.Core.Content.ContextCompat
    {
        public static bool ShouldShowRequestPermissionRationale(Activity activity, string permission)
        {
            return false;
        }
    }
}
