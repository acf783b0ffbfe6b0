// Stand-in for Google Play services (Android.Gms.Auth.Api.Phone.SmsRetrieverClient): starting the retriever makes it
// wait for one SMS; the message that then arrives is broadcast to the app with a Success status.
using Android.Content;
using Android.Gms.Common.Apis;
using Android.StandIn;

namespace Android.Gms.Auth.Api.Phone
{
    public sealed class SmsRetrieverClient : Java.Lang.Object
    {
        static readonly object gate = new object();
        static bool waiting;

        internal SmsRetrieverClient()
        {
        }

        /// <summary>Starts the retriever; it succeeds at once and waits for the next message.</summary>
        public void StartSmsRetriever()
        {
            lock (gate)
            {
                waiting = true;
            }
        }

        /// <summary>An SMS arrives on the device: when the retriever waits, it sends the app the message and stops waiting.</summary>
        internal static bool Deliver(string message)
        {
            lock (gate)
            {
                if (!waiting)
                {
                    return false;
                }
                waiting = false;
            }
            var intent = new Intent(SmsRetriever.SmsRetrievedAction).SetPackage(Host.PackageName);
            intent.PutExtra(SmsRetriever.ExtraStatus, new Statuses(CommonStatusCodes.Success));
            intent.PutExtra(SmsRetriever.ExtraSmsMessage, message);
            Host.Broadcast(intent, false);
            return true;
        }
    }
}
