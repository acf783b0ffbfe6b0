// Stand-in (Mono.Android): Android.Content.IntentFilter, matched by action.
using System.Collections.Generic;

namespace Android.Content
{
    public class IntentFilter : Java.Lang.Object
    {
        readonly List<string> actions = new List<string>();

        public IntentFilter()
        {
        }

        public IntentFilter(string action)
        {
            AddAction(action);
        }

        public void AddAction(string action)
        {
            actions.Add(action);
        }

        /// <summary>
        /// Checks the action only; Android also matches categories and data.
        /// </summary>
        internal bool Matches(Intent intent)
        {
            return intent.Action != null && actions.Contains(intent.Action);
        }
    }
}
