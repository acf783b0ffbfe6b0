using System;
using ZalnoFen.Model;
using ZalnoFen.Model.Home;
using ZalnoFen.Model.Dashboard;
using ZalnoFen.Interfaces;
using ZalnoFen.Enumerations;

namespace ZalnoFen
{
    public interface IPublishEvent
    {
        /// <summary>
        /// Carries the overall status, which response kind finished, and an integer payload.
        /// </summary>
        void PublishSubscribedSyncEvents(APIResponseStatus status, ResponseType response, int data);

        /// <summary>
        /// downloadCode is a DownloadCode value, where 100 means done and negative values mean
        /// waiting, stopped or failed.
        /// </summary>
        void PublishDownloadProgress(DownloadCode downloadCode, int productId);

        void PublishFavouriteChange();

        void PublishExceptionEvent(String exceptionName, Exception e);

        /// <summary>
        /// A forced event: the session can no longer be refreshed, or the app must be updated.
        /// </summary>
        void PublishForcedEvent(ForcedEventTypes eventType, bool mandatory);
    }
}
