using ZalnoFen.Enumerations;

namespace lorvora.Droid.Interface
{
    /// <summary>
    /// Told by TokenStatusReceiver of the result of the start-up token fetch.
    /// </summary>
    public interface ITokenReceived
    {
        void OnTokenReceived(APIResponseStatus status);
    }
}
