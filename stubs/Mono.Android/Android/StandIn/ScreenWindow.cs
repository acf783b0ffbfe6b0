// Stand-in (Mono.Android): one window on the stand-in device's screen (an activity, a dialog, a toast or a snackbar).
using System;
using System.Collections.Generic;
using Android.Views;

namespace Android.StandIn
{
    /// <summary>A window above the activities; dialogs keep their buttons so the device can click them.</summary>
    public class ScreenWindow
    {
        public ScreenWindow(string kind, object owner)
        {
            Kind = kind;
            Owner = owner;
        }

        /// <summary>activity, dialog, toast or snackbar.</summary>
        public string Kind { get; }

        public object Owner { get; }

        public string Title { get; set; }

        public string Message { get; set; }

        public View Content { get; set; }

        /// <summary>positive, negative or neutral (or an action label) to what a click does.</summary>
        public Dictionary<string, (string label, Action click)> Buttons { get; } = new Dictionary<string, (string, Action)>();
    }
}
