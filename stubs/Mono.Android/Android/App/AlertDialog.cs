// Stand-in (Mono.Android): Android.App.AlertDialog; its buttons are clickable on the stand-in device's screen.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.StandIn;
using Android.Views;

namespace Android.App
{
    public class AlertDialog : Dialog
    {
        readonly Dictionary<string, (string label, EventHandler<DialogClickEventArgs> handler)> buttons = new Dictionary<string, (string, EventHandler<DialogClickEventArgs>)>();

        protected AlertDialog(Context context)
            : base(context)
        {
        }

        internal string Title { get; private set; }

        internal string Message { get; private set; }

        internal int Icon { get; private set; }

        public void SetTitle(string title)
        {
            Title = title;
        }

        public void SetTitle(int titleId)
        {
            Title = Context.Resources.GetString(titleId);
        }

        public void SetMessage(string message)
        {
            Message = message;
        }

        public void SetIcon(int iconId)
        {
            Icon = iconId;
        }

        public void SetView(View view)
        {
            SetContentView(view);
        }

        /// <summary>The positive button.</summary>
        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler)
        {
            SetButton("positive", text, handler);
        }

        /// <summary>The negative button.</summary>
        public void SetButton2(string text, EventHandler<DialogClickEventArgs> handler)
        {
            SetButton("negative", text, handler);
        }

        internal void SetButton(string which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            buttons[which] = (text, handler);
        }

        internal override void Describe(ScreenWindow screen)
        {
            screen.Title = Title;
            screen.Message = Message;
            foreach (var button in buttons)
            {
                var entry = button.Value;
                int code = button.Key == "positive" ? -1 : button.Key == "negative" ? -2 : -3;
                screen.Buttons[button.Key] = (entry.label, () =>
                {
                    entry.handler?.Invoke(this, new DialogClickEventArgs(code));
                    Dismiss();
                });
            }
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;

            public Builder(Context context)
            {
                dialog = new AlertDialog(context);
            }

            public Builder SetTitle(string title)
            {
                dialog.SetTitle(title);
                return this;
            }

            public Builder SetMessage(string message)
            {
                dialog.SetMessage(message);
                return this;
            }

            public Builder SetView(View view)
            {
                dialog.SetView(view);
                return this;
            }

            public Builder SetCancelable(bool cancelable)
            {
                dialog.SetCancelable(cancelable);
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.SetButton("positive", text, handler);
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.SetButton("negative", text, handler);
                return this;
            }

            /// <summary>
            /// Unlike Android, which builds a new dialog on each call, this stub returns the one
            /// dialog made in the Builder's constructor, so repeated calls give the same instance
            /// and setters called after Create still change it.
            /// </summary>
            public AlertDialog Create()
            {
                return dialog;
            }

            public AlertDialog Show()
            {
                dialog.Show();
                return dialog;
            }
        }
    }
}
