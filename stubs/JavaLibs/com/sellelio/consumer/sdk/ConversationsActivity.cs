// Stand-in for the Sellelio SDK's conversation screen: it only names the user the chat is for.
using Android.App;
using Android.OS;
using Android.Widget;

namespace com.sellelio.consumer.sdk
{
    public class ConversationsActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(new TextView(this) { Text = "Chat with support: " + Sellelio.GetInstance(this).GetUser().FirstName });
        }
    }
}
