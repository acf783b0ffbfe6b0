// Stand-in for Google Play services (Android.Gms.Auth.Api.Credentials.HintRequest): what the hint picker offers.
namespace Android.Gms.Auth.Api.Credentials
{
    public sealed class HintRequest : Java.Lang.Object
    {
        HintRequest()
        {
        }

        public sealed class Builder : Java.Lang.Object
        {
            public Builder SetPhoneNumberIdentifierSupported(bool supported)
            {
                return this;
            }

            public HintRequest Build()
            {
                return new HintRequest();
            }
        }
    }
}
