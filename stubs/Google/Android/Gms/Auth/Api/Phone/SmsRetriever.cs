// Stand-in for Google Play services (Android.Gms.Auth.Api.Phone.SmsRetriever): the SMS retriever's client and the
// broadcast it sends to the app when a message arrives.
using Android.Content;

namespace Android.Gms.Auth.Api.Phone
{
    public abstract class SmsRetriever : Java.Lang.Object
    {
        public const string SmsRetrievedAction = "com.google.android.gms.auth.api.phone.SMS_RETRIEVED";
        public const string ExtraStatus = "com.google.android.gms.auth.api.phone.EXTRA_STATUS";
        public const string SendPermission = "com.google.android.gms.auth.api.phone.permission.SEND";
        public const string ExtraSmsMessage = "com.google.android.gms.auth.api.phone.EXTRA_SMS_MESSAGE";

        public static SmsRetrieverClient GetClient(Context context)
        {
            return new SmsRetrieverClient();
        }
    }
}
