// Stand-in (AndroidX): AndroidX.Core.Content.PM.PackageInfoCompat.
using Android.Content.PM;

namespace AndroidX.Core.Content.PM
{
    public sealed class PackageInfoCompat : Java.Lang.Object
    {
        public static long GetLongVersionCode(PackageInfo info)
        {
            return info.LongVersionCode;
        }
    }
}
