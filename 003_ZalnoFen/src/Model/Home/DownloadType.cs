/*
 * Whether a download is course content, 0, or a course asset, 1.
 */
namespace ZalnoFen.Model.Home
{
    public enum DownloadType
    {
        courseContent = 0, courseAsset = 1
    }
}
