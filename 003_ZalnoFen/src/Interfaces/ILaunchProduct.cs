/*
 * One launch method per kind of content, none with parameters, so each depends on state the
 * implementer already holds.
 */
namespace ZalnoFen.Interfaces
{
    public interface ILaunchProduct
    {
       void LaunchCourseOffline();
        void LaunchCourseOnline();
        void LaunchEpubEbook();
        void LaunchPdfEbook();
        void LaunchAudioEbook();
        void LaunchVideoEbook();
        void LaunchJounrals();
    }
}
