namespace lorvora.Droid.Portal.Activities
{
    /// <summary>
    /// Receives the value that the form page hands to FormJavascriptInterface.
    /// </summary>
    public interface IHandleInfo
    {
        void processInfo(string value);
    }
}
