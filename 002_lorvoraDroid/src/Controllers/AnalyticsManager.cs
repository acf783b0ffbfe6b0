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
    }
}
