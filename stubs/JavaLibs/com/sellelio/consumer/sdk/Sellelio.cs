// Stand-in for the Java side of the Sellelio support-chat SDK's com.sellelio.consumer.sdk.Sellelio: one instance
// per process that keeps the config it was initialised with and the user, and opens a plain chat screen.
using Android.Content;
using Java.Interop;

namespace com.sellelio.consumer.sdk
{
    [JavaClass("com/sellelio/consumer/sdk/Sellelio")]
    public sealed class Sellelio
    {
        static readonly object sync = new object();
        static Sellelio instance;

        SellelioConfig config;
        SellelioUser user;

        Sellelio()
        {
        }

        public static Sellelio GetInstance(Context context)
        {
            lock (sync)
            {
                return instance ?? (instance = new Sellelio());
            }
        }

        /// <summary>
        /// The config that Init was last given; null before Init.
        /// </summary>
        public SellelioConfig Config
        {
            get { return config; }
        }

        public void Init(SellelioConfig config)
        {
            this.config = config;
        }

        /// <summary>
        /// The user the chat is for: the one set, else one made on first call and kept, so that changes to it last.
        /// </summary>
        public SellelioUser GetUser()
        {
            lock (sync)
            {
                return user ?? (user = new SellelioUser());
            }
        }

        public Sellelio SetUser(SellelioUser user)
        {
            this.user = user;
            return this;
        }

        /// <summary>
        /// Opens the chat screen above the caller's.
        /// </summary>
        public static void ShowConversations(Context context)
        {
            context.StartActivity(new Intent(context, typeof(ConversationsActivity)));
        }
    }
}
