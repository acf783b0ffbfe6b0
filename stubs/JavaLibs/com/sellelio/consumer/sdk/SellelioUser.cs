// Stand-in for the Java side of com.sellelio.consumer.sdk.SellelioUser: the user the chat is for.
using Java.Interop;

namespace com.sellelio.consumer.sdk
{
    [JavaClass("com/sellelio/consumer/sdk/SellelioUser")]
    public class SellelioUser
    {
        public string FirstName { get; private set; }

        public SellelioUser SetFirstName(string firstName)
        {
            FirstName = firstName;
            return this;
        }
    }
}
