/*
 * Relays the OTP broadcast from SmsReceiver to an IUpdateOtp listener, passing the code read and
 * whether retrieval timed out. OnReceive calls the listener directly, so the instance must be
 * built with one.
 */
using Android.App;
using Android.Content;
using lorvora.Droid.Interface;
using System;

namespace lorvora.Droid.Receivers
{
    [BroadcastReceiver(Exported = false)]
    [IntentFilter(new string[] { "com.dorvanor.ipchealth.otp_update_broadcast" })]
    public class OTPUpdateReceiver : BroadcastReceiver
    {
        IUpdateOtp _otpUpdateListner;

        public OTPUpdateReceiver()
        {

        }

        public OTPUpdateReceiver(IUpdateOtp listener)
        {
            this._otpUpdateListner = listener;
        }
        public override void OnReceive(Context context, Intent intent)
        {
            if (intent.Action != null && intent.Action.Equals("com.dorvanor.ipchealth.otp_update_broadcast"))
            {
                // Null if the extra is absent; on a timeout SmsReceiver sends an empty string
                // instead.
                var readotp = intent.GetStringExtra("readOtp");
                var istimeout = intent.GetBooleanExtra("otptimeout", false);

                _otpUpdateListner.UpdateOtp(readotp, istimeout);
            }
        }
    }
}
