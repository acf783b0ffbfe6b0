/*
 * Receives a product's progress as an integer, keyed by the product id.
 */
namespace ZalnoFen.Helper
{
    public interface IProgressHandler
    {
        void UpdateProductProgress(int productId, int progress);
    }

}
