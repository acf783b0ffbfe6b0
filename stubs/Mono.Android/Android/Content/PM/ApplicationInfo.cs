// Stand-in (Mono.Android): Android.Content.PM.ApplicationInfo; the stand-in app is a debuggable build.
namespace Android.Content.PM
{
    public class ApplicationInfo : Java.Lang.Object
    {
        public ApplicationInfoFlags Flags { get; set; } = ApplicationInfoFlags.Debuggable;
    }
}
