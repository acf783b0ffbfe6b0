// Stand-in for Google Play services (Android.Gms.Common.Apis.GoogleApiClient): a client for the APIs added to it.
using System.Collections.Generic;
using Android.Content;

namespace Android.Gms.Common.Apis
{
    public class GoogleApiClient : Java.Lang.Object
    {
        GoogleApiClient(Context context, List<Api> apis)
        {
            Context = context;
            Apis = apis;
        }

        internal Context Context { get; }

        internal List<Api> Apis { get; }

        public sealed class Builder : Java.Lang.Object
        {
            readonly Context context;
            readonly List<Api> apis = new List<Api>();

            public Builder(Context context)
            {
                this.context = context;
            }

            public Builder AddApi(Api api)
            {
                apis.Add(api);
                return this;
            }

            public GoogleApiClient Build()
            {
                // This stub does not check for APIs, unlike Play services, which throws when none
                // was added.
                return new GoogleApiClient(context, apis);
            }
        }
    }
}
