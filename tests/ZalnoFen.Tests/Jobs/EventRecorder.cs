/*
 * Keeps every log call and published event as a one-line text entry in a shared list and stamps
 * the time of the latest one. Tests read it back by prefix (Count) or exact match (Has).
 * BackendFixture.Quiesce compares LastEvent with the clock to tell when background work has gone
 * quiet.
 */
using System;
using System.Collections.Generic;
using ZalnoFen.Enumerations;

namespace ZalnoFen.Tests.Jobs
{
    /// <summary>
    /// The app's event sink and logger (PublishSyncEvents and Logger on the device): keeps what
    /// the core publishes and logs.
    /// </summary>
    public class EventRecorder : IPublishEvent, ILog
    {
        /// <summary>
        /// Every member below uses this list as its lock, so code that reads the list directly from
        /// outside shares no lock unless it takes this one itself.
        /// </summary>
        public readonly List<string> Events = new List<string>();

        /// <summary>
        /// Only the event name is kept and the data dictionary is dropped, so an entry reads like
        /// "log account/v1/searchTenants", which is the prefix the fixture counts.
        /// </summary>
        public void Log(string eventName, Dictionary<string, string> dataDictionary)
        {
            Add("log " + eventName);
        }

        /// <summary>How many log lines start with the text.</summary>
        public int Count(string prefix)
        {
            // Reads under the lock because the core adds entries from background threads while
            // tests poll.
            lock (Events)
            {
                return Events.FindAll(e => e.StartsWith(prefix)).Count;
            }
        }

        /// <summary>
        /// The int data argument is not recorded; the entry is the response type followed by the
        /// status.
        /// </summary>
        public void PublishSubscribedSyncEvents(APIResponseStatus status, ResponseType response, int data)
        {
            Add(response + " " + status);
        }

        public void PublishDownloadProgress(DownloadCode downloadCode, int productId)
        {
            Add("download " + productId + " " + downloadCode);
        }

        public void PublishFavouriteChange()
        {
            Add("favourite");
        }

        public void PublishExceptionEvent(string exceptionName, Exception e)
        {
            Add("exception " + exceptionName + " " + e.Message);
        }

        public void PublishForcedEvent(ForcedEventTypes eventType, bool mandatory)
        {
            Add("forced " + eventType + " " + mandatory);
        }

        /// <summary>
        /// Matches a whole entry only, unlike Count's prefix match.
        /// </summary>
        public bool Has(string entry)
        {
            lock (Events)
            {
                return Events.Contains(entry);
            }
        }

        /// <summary>When the core last logged or published anything.</summary>
        public DateTime LastEvent { get; private set; } = DateTime.UtcNow;

        /// <summary>
        /// Called for every log line and event, so LastEvent tracks any activity at all.
        /// </summary>
        private void Add(string entry)
        {
            lock (Events)
            {
                Events.Add(entry);
                // Set inside the same lock as the Add. Because the property also starts at
                // construction time, a new recorder counts as busy for Quiesce's first 200 ms.
                LastEvent = DateTime.UtcNow;
            }
        }
    }
}
