/*
 * Builds a string map for each usage event and hands it, with a name, to AnalyticsManager.Track.
 * Capture starts every map with the current time. The screen and course methods add their
 * timeCapture text under "event" when it is not null. All but the screen method add the product id
 * as text.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using lorvora.Droid.Controllers;
using ZalnoFen;

namespace lorvora.Droid.Helpers
{
    /// <summary>
    /// Usage (KPI) events: when a screen or a course's details start and end, what the reader
    /// does in a book, and which buttons are pressed. Each is sent through AnalyticsManager with
    /// the time it was captured.
    /// </summary>
    public class KpiAnalyticsManager
    {
        static KpiAnalyticsManager instance;

        /// <summary>
        /// Created on the first call; every later call returns that same object.
        /// </summary>
        public static KpiAnalyticsManager GetInstance()
        {
            if (instance == null)
                instance = new KpiAnalyticsManager();
            return instance;
        }

        /// <summary>
        /// Only this method returns before Track runs: the map is built on the caller's thread,
        /// Track then runs on the thread pool, and the returned task ends when it does.
        /// </summary>
        public Task CaptureScreenEventAsync(string screenName, string timeCapture)
        {
            var events = Capture(timeCapture);
            return Task.Run(() => AnalyticsManager.GetInstance().Track(screenName, events));
        }

        public void CaptureCourseEvent(string screenName, int productId, string timeCapture)
        {
            var events = Capture(timeCapture);
            events.Add(AnalyticsKey.ProductId, productId.ToString());
            AnalyticsManager.GetInstance().Track(screenName, events);
        }

        public void bookEvent(string eventType, int productId)
        {
            var events = Capture(null);
            events.Add(AnalyticsKey.ProductId, productId.ToString());
            AnalyticsManager.GetInstance().Track(eventType, events);
        }

        public void buttonEvent(string buttonName, int productId)
        {
            var events = Capture(null);
            events.Add(AnalyticsKey.ProductId, productId.ToString());
            AnalyticsManager.GetInstance().Track(buttonName, events);
        }

        /// <summary>
        /// Time holds milliseconds since the Unix epoch in UTC, for example "1700000000000"; a null
        /// timeCapture leaves the map with just that one entry.
        /// </summary>
        Dictionary<string, string> Capture(string timeCapture)
        {
            var events = new Dictionary<string, string>() { { AnalyticsKey.Time, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString() } };
            if (timeCapture != null)
            {
                events.Add("event", timeCapture);
            }
            return events;
        }
    }
}
