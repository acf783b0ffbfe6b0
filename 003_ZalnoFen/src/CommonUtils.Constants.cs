using ZalnoFen.Enumerations;

namespace ZalnoFen
{
    public partial class CommonUtils
    {
        /// <summary>
        /// Click actions that the shelf adapters pass to IShelfItemClickListener.OnShelfItemClicked:
        /// 1 opens the content and 2 its details, as the base fragment reads them; 7 and 8 are the
        /// taps on a card's training plan and training program labels. Of the downloads tab, 21
        /// removes a download, 20 (re)starts one and 22 pauses one, the numbers the download service
        /// reads for starting (DOWNLOADFRESH) and stopping (CANCELDOWNLOADREQUESTED) a download.
        /// </summary>
        public const int VIEW_START_COURSE = 1;
        public const int VIEW_START_DETAILS = 2;
        public const int VIEW_COMPLETE = 7;
        public const int VIEW_EXTERNAL_COMPLETE = 8;
        public const int VIEW_ARCHIVE_COURSES = 21;
        public const int VIEW_PAUSE_DOWNLOAD = (int)DownloadCode.DOWNLOADFRESH;
        public const int VIEW_PAUSE_RESUME_DOWNLOAD = (int)DownloadCode.CANCELDOWNLOADREQUESTED;

        /// <summary>
        /// A product's DownloadStatus, as the Status enumeration stores it.
        /// </summary>
        public const int DOWNLOAD_STATUS_NOT_DOWNLOADED = (int)Status.DOWNLOAD;
        public const int DOWNLOAD_STATUS_QUEUED = (int)Status.WAITING;
        public const int DOWNLOAD_STATUS_DOWNLOADING = (int)Status.DOWNLOADING;
        public const int DOWNLOAD_STATUS_DOWNLOADED = (int)Status.READ;
        public const int DOWNLOAD_STATUS_PAUSED = (int)Status.PAUSED;

        /// <summary>
        /// The payload that asks a download card to rebind only its status.
        /// </summary>
        public const int PAYLOAD_REFRESH_DOWNLOAD_STATUS = 1;

        /// <summary>
        /// Row kinds of the leaderboard list.
        /// </summary>
        public const int HEADER_TYPE = 0;
        public const int SUBHEADER_TYPE = 1;
        public const int DEFAULT_TYPE = 2;

        /// <summary>
        /// Tabs of the assignments list: the user's own assignments, and those they may not take.
        /// </summary>
        public const int TAB_ASSIGNED = 1;
        public const int TAB_INELIGIBLE = 2;

        /// <summary>
        /// The ProductTypeId of a training program.
        /// </summary>
        public const int Training_Program_ID = (int)ProductType.trainingProgram;
    }
}
