using Android.Content;
using ZalnoFen;
using static ZalnoFen.App;
using Microsoft.AppCenter.Analytics;
using System;
using System.Collections.Generic;

namespace lorvora.Droid.Controllers
{
    /// <summary>
    /// Lazily created shared wrapper that sends App Center events; creation is not synchronised.
    /// </summary>
    public class AnalyticsManager
    {
        static AnalyticsManager instance;

        public AnalyticsManager()
        {
        }

        public static AnalyticsManager GetInstance()
        {
            if (instance == null)
                instance = new AnalyticsManager();
            return instance;
        }
        public void Track(String name, Dictionary<String, String> events = null)
        {
            Analytics.TrackEvent(name, events);
        }

        /// <summary>
        /// Types of the events that LogEvent records.
        /// </summary>
        public enum EventType
        {
            Exam
        }

        Context _context;
        bool _courseLaunchCompleted;

        public void SetContext(Context context)
        {
            _context = context;
        }

        /// <summary>
        /// Records an error or notice: its type (or the product it concerns), message and source.
        /// </summary>
        public void LogEvent(string eventName, int type, string message, string source)
        {
            Track(eventName, new Dictionary<string, string>() { { "type", type.ToString() }, { "message", message }, { "source", source } });
        }

        public void LogEvent(string eventName, EventType type, string message, string source)
        {
            LogEvent(eventName, (int)type, message, source);
        }

        public void LogEvent(string eventName, LogLevelAnalytics level, string message, string source)
        {
            LogEvent(eventName, (int)level, message, source);
        }

        public void LogDownloadEvent(string eventName, int productId, string error = null)
        {
            var events = new Dictionary<string, string>() { { AnalyticsKey.ProductId, productId.ToString() } };
            if (error != null)
            {
                events.Add(AnalyticsKey.ErrorCode, error);
            }
            Track(eventName, events);
        }

        /// <summary>
        /// Opening a course starts a launch and its first completed page load ends it; a launch
        /// ends also when the course closes.
        /// </summary>
        public void LogCourseLaunchEvent(string eventName, int productId)
        {
            if (eventName == AnalyticsKey.Course.Open || eventName == AnalyticsKey.Course.Close)
            {
                _courseLaunchCompleted = false;
            }
            else if (eventName == AnalyticsKey.Course.OpenCompleted)
            {
                _courseLaunchCompleted = true;
            }
            Track(eventName, new Dictionary<string, string>() { { AnalyticsKey.ProductId, productId.ToString() } });
        }

        /// <summary>
        /// True once the course opened last has finished its first page load.
        /// </summary>
        public bool GetCourseLaunchBoolean()
        {
            return _courseLaunchCompleted;
        }
    }
}
