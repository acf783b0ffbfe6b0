namespace lorvora.Droid.Portal.Fragments
{
    /// <summary>
    /// Asked by the result and credit adapters to fetch a certificate and view or share it (index), with the product name for the file.
    /// </summary>
    public interface Icallback
    {
        void getPdf(int certificate, int index, string productname);
    }
}
