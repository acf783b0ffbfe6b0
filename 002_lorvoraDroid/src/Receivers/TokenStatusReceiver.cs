/*
 * Turns token-event broadcasts into an ITokenReceived call with the parsed status, defaulting to
 * ERROR when no status extra is present. The instance must be built with a listener, since
 * OnReceive calls it directly.
 */
using System;
using Android.App;
using Android.Content;
using ZalnoFen.Enumerations;
using lorvora.Droid.Interface;
namespace lorvora.Droid.Receivers
{
    [BroadcastReceiver(Exported = false)]
    [IntentFilter(new string[] { "com.dorvanor.ipchealth.token_event" })]
    public class TokenStatusReceiver : BroadcastReceiver
    {
        private ITokenReceived _listener;

        public TokenStatusReceiver()
        {
        }

        public TokenStatusReceiver(ITokenReceived listener)
        {
            _listener = listener;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            if (intent.Action != null)
            {
                APIResponseStatus status = APIResponseStatus.ERROR;
                if (intent.HasExtra("status"))
                {
                    // The extra must be an exact APIResponseStatus member name, because Enum.Parse
                    // throws on any other string.
                    status = (APIResponseStatus)Enum.Parse(typeof(APIResponseStatus), intent.GetStringExtra("status"));
                }
                _listener.OnTokenReceived(status);
            }
        }
    }
}
