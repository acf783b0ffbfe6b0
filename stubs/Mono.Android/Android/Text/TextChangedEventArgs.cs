// Stand-in (Mono.Android): Android.Text.TextChangedEventArgs.
using System;
using System.Collections.Generic;

namespace Android.Text
{
    public class TextChangedEventArgs : EventArgs
    {
        /// <summary>
        /// before and after are dropped; Android's args expose them as BeforeCount and AfterCount.
        /// </summary>
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after)
        {
            Text = text;
            Start = start;
        }

        public IEnumerable<char> Text { get; }

        public int Start { get; }
    }
}
