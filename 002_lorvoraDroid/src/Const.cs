/*
 * Groups string names and integer codes used across the Android project into one static class: an
 * intent filter action, extra and flag names, a notification channel name, preference names and
 * request codes.
 */
using Android.Views;

namespace lorvora.Droid
{
    public static class Const
    {
        public const string INTENT_FILTER_READ_OTP = "com.dorvanor.ipchealth.otp_update_broadcast";
        public const string READ_OTP = "readOtp";
        public const string OTP_TIMEOUT = "otptimeout";
        public const int PAYLOAD_DOWNLOAD = 1;
        public const string NOTIFICATION_CHANNEL = "ipcheath_download_channel";
        public const string DASH_TITLE_KEY = "defaultTitle";
        public const string FORCED_EVENT = "event_type";
        public const string MANDATORY_FLAG = "mandatory";

        
        /// <summary>
        /// Unlike the const members, these fields are static and writable, so any code can change
        /// them at runtime, and callers read the current value rather than a compiled-in copy.
        /// </summary>
        public static float ITEM_SPACING = 10;
        public static string DASH_TAB_PREFERENCE = "DashboardTabInfo";
        public static string DASH_SELECTION = "DashboardTabSelected";
        public const int ACTIVIYFORRESULT_CODE= 400;

        public static int USER_PHONE_NUMBER_HINT = 1001;
    }
}
