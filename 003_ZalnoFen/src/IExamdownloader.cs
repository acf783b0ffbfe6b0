/*
 * Reports whether an exam downloaded or that the network failed. When productId is left out, it is
 * -1.
 */
namespace ZalnoFen
{
    public interface IExamdownloader
    {
        void CheckExamDownloaded(bool issucces, int productId = -1);
        void NetworkConnectionError(int productId = -1);
    }
}
