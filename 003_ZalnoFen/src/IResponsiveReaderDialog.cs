/*
 * Asks the implementer to resume a user event for the given product id.
 */
namespace ZalnoFen
{
    public interface IResponsiveReaderDialog
    {
        void ResumeUserEvent(int productId);
    }
}
