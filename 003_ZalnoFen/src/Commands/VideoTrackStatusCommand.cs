/*
 * Carries a completion flag, media type and id, a duration, and a platform independence flag for
 * one media item.
 */
namespace ZalnoFen.Commands
{
    public class VideoTrackStatusCommand : BaseCommand
    {
        public bool isCompleted;
        public int mediaType;
        public int mediaId;
        public int duration;
        public bool platformIndependenceSupport;

        public VideoTrackStatusCommand()
        {
        }
    }
}
