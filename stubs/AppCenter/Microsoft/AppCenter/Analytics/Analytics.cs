// Stand-in for App Center (Microsoft.AppCenter.Analytics.Analytics): each tracked event is written as a log line
// on standard error, with its properties.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            string data = properties == null ? string.Empty : " " + string.Join(", ", properties.Select(p => p.Key + "=" + p.Value));
            Console.Error.WriteLine("AppCenter Analytics: " + name + data);
        }
    }
}
