using ZalnoFen.Model.Home;
using lorvora.Droid.Portal.Fragments;

namespace lorvora.Droid.Interface
{
    /// <summary>
    /// Told by the download prompt which choice the user made for a product.
    /// </summary>
    public interface IDownloadsPrompt
    {
        void OnDownloadsPromptEvent(UserEvents userEvent, Product product);
    }
}
