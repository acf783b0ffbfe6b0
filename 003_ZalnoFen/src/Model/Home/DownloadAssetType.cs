/*
 * Downloadable asset media: VIDEO 0, IMAGE 1 and AUDIO 2.
 */
namespace ZalnoFen.Model.Home
{
    public enum DownloadAssetType
    {
        VIDEO = 0, IMAGE = 1, AUDIO = 2
    }
}
