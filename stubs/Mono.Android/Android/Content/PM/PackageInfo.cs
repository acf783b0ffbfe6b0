// Stand-in (Mono.Android): Android.Content.PM.PackageInfo, with the version the app's manifest gives.
namespace Android.Content.PM
{
    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }

        public long LongVersionCode { get; set; }
    }
}
