// Stand-in (Mono.Android): Android.Content.PM.PackageManager, answering for the app's own package.
namespace Android.Content.PM
{
    public class PackageManager : Java.Lang.Object
    {
        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            return new PackageInfo { PackageName = packageName };
        }

        /// <summary>No other app is installed on the stand-in device.</summary>
        public Intent GetLaunchIntentForPackage(string packageName)
        {
            return null;
        }
    }
}
