// Stand-in (Mono.Android): Android.OS.Build; the stand-in device reports one fixed version.
namespace Android.OS
{
    public static class Build
    {
        public static class VERSION
        {
            /// <summary>Android 10 (API 29): at or above every version the app's code branches on.</summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Q;
        }
    }
}
