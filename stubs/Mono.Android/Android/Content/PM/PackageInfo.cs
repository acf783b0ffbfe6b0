// Stand-in (Mono.Android): Android.Content.PM.PackageInfo; the stand-in app is version 1.
namespace Android.Content.PM
{
    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }

        public long LongVersionCode { get; set; } = 1;
    }
}
