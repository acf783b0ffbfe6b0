// Stand-in for Google Play services (Android.Gms.Common.Apis.Api): names an API a client is built for.
namespace Android.Gms.Common.Apis
{
    public sealed class Api : Java.Lang.Object
    {
        internal Api(string name)
        {
            Name = name;
        }

        internal string Name { get; }
    }
}
