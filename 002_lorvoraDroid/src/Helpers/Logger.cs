/*
 * Forwards each log call to App Center Analytics as a custom event with the given properties.
 */
using ZalnoFen;
using Microsoft.AppCenter.Analytics;
using System.Collections.Generic;

namespace lorvora.Droid.Helpers
{
    public class Logger : ILog
    {
        public void Log(string eventName, Dictionary<string, string> dataDictionary)
        {
            Analytics.TrackEvent(eventName, dataDictionary);
        }
    }
}
