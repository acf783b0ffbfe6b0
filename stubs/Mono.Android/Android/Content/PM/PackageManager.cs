// Stand-in (Mono.Android): Android.Content.PM.PackageManager, answering for the app's own package.
namespace Android.Content.PM
{
    public class PackageManager : Java.Lang.Object
    {
        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            var code = Android.StandIn.Host.Manifest.Attribute(System.Xml.Linq.XName.Get("versionCode", Android.StandIn.ResourceTable.AndroidNs));
            return new PackageInfo { PackageName = packageName, LongVersionCode = code == null ? 1 : long.Parse(code.Value) };
        }

        /// <summary>No other app is installed on the stand-in device.</summary>
        public Intent GetLaunchIntentForPackage(string packageName)
        {
            return null;
        }
    }
}
