/*
 * Receives SMS Retriever results from Google Play services and rebroadcasts them locally under the
 * OTP action that OTPUpdateReceiver listens for. The receiver is exported but requires senders to
 * hold SmsRetriever.SendPermission. Every exception inside it is swallowed.
 */
using System;
using Android.App;
using Android.Content;
using Android.Gms.Auth.Api.Phone;
using Android.OS;
using AndroidX.LocalBroadcastManager.Content;
using System.Text.RegularExpressions;

namespace lorvora.Droid.Receivers
{
    [BroadcastReceiver(Enabled = true, Exported = true, Permission = SmsRetriever.SendPermission)]
    [IntentFilter(new[] { SmsRetriever.SmsRetrievedAction })]
    public class SmsReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            try
            {

                if (intent.Action != SmsRetriever.SmsRetrievedAction)
                {
                    return;
                }

                var extras = intent.Extras;
                if (extras is null)
                {
                    return;
                }
                // Success and Timeout are the only codes given extras. Any other status code still
                // sends the broadcast, empty, which OTPUpdateReceiver reads as a null code with no
                // timeout.
                var status = (Android.Gms.Common.Apis.Statuses)extras.Get(SmsRetriever.ExtraStatus);
                Intent intent1 = new Intent("com.dorvanor.ipchealth.otp_update_broadcast");
                switch (status.StatusCode)
                {
                    case Android.Gms.Common.Apis.CommonStatusCodes.Success:
                        var message = (string)extras.Get(SmsRetriever.ExtraSmsMessage);
                        // Takes the first run of digits in the message: "Your code is 482913,
                        // valid 5 min" yields "482913". A message with no digits yields an empty
                        // string.
                        var onlynumbers = Regex.Match(message, @"\d+").Value;
                        intent1.PutExtra("readOtp", onlynumbers);
                        intent1.PutExtra("otptimeout", false);
                        break;
                    case Android.Gms.Common.Apis.CommonStatusCodes.Timeout:
                        intent1.PutExtra("readOtp", string.Empty);
                        intent1.PutExtra("otptimeout", true);
                        break;
                }
                LocalBroadcastManager.GetInstance(context).SendBroadcast(intent1);
            }
            catch (Exception)
            {
            }
        }
    }
}
