// Stand-in (Mono.Android): the stand-in device's status bar: the notifications the app has posted.
using System.Collections.Generic;
using System.Linq;
using Android.App;

namespace Android.StandIn
{
    public static class StatusBar
    {
        /// <summary>The title and text of each notification the app has posted and not cancelled.</summary>
        public static List<(string title, string text)> Notifications => NotificationManager.Instance.Active.Values.Select(n => (n.Title, n.Text)).ToList();
    }
}
