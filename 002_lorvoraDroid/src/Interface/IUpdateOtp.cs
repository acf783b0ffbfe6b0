namespace lorvora.Droid.Interface
{
    /// <summary>
    /// Told by OTPUpdateReceiver of the code read from the SMS, or of the retriever's time-out.
    /// </summary>
    public interface IUpdateOtp
    {
        void UpdateOtp(string otp, bool timeout);
    }
}
