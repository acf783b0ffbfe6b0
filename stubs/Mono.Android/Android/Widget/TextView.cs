// Stand-in (Mono.Android): Android.Widget.TextView; text, hint and their change events (nothing is drawn).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.StandIn;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
    public class TextView : View
    {
        readonly List<ITextWatcher> watchers = new List<ITextWatcher>();
        string text = string.Empty;

        public TextView(Context context)
            : base(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            string value = attrs?.GetAttributeValue(ResourceTable.AndroidNs, "text");
            if (value != null)
            {
                text = ResourceTable.Resolve(value);
            }
            Hint = ResourceTable.Resolve(attrs?.GetAttributeValue(ResourceTable.AndroidNs, "hint"));
        }

        public string Text
        {
            get => text;
            set => SetText(value);
        }

        public Java.Lang.ICharSequence TextFormatted
        {
            get => new SpannableString(text);
            // Spans of the given text are dropped; only its characters are kept, unlike Android.
            set => SetText(value?.ToString());
        }

        public string Hint { get; set; }

        public InputTypes InputType { get; set; }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public event EventHandler<EditorActionEventArgs> EditorAction;

        public void SetText(string value)
        {
            value = value ?? string.Empty;
            string before = text;
            var old = new SpannableString(before);
            foreach (var watcher in watchers.ToArray())
            {
                watcher.BeforeTextChanged(old, 0, before.Length, value.Length);
            }
            text = value;
            var now = new SpannableStringBuilder(value);
            foreach (var watcher in watchers.ToArray())
            {
                watcher.OnTextChanged(now, 0, before.Length, value.Length);
            }
            TextChanged?.Invoke(this, new TextChangedEventArgs(value, 0, before.Length, value.Length));
            foreach (var watcher in watchers.ToArray())
            {
                watcher.AfterTextChanged(now);
            }
        }

        public void SetText(int resid)
        {
            SetText(Context.Resources.GetString(resid));
        }

        public void SetText(Java.Lang.ICharSequence value, BufferType type)
        {
            // The buffer type is ignored; the text is kept as a plain string.
            SetText(value?.ToString());
        }

        public void Append(string value)
        {
            // Goes through SetText, so watchers see the whole text replaced from 0, where Android
            // reports only the appended part.
            SetText(text + value);
        }

        public void Append(Java.Lang.ICharSequence value)
        {
            SetText(text + value);
        }

        public void SetHint(int resid)
        {
            Hint = Context.Resources.GetString(resid);
        }

        public void AddTextChangedListener(ITextWatcher watcher)
        {
            watchers.Add(watcher);
        }

        public void RemoveTextChangedListener(ITextWatcher watcher)
        {
            watchers.Remove(watcher);
        }

        /// <summary>
        /// This and the styling setters below do nothing here; Android applies them to how the text
        /// is drawn.
        /// </summary>
        public void SetTextColor(Color color)
        {
        }

        public void SetHintTextColor(Color color)
        {
        }

        public void SetTypeface(Typeface tf, TypefaceStyle style)
        {
        }

        public void SetTextSize(ComplexUnitType unit, float size)
        {
        }

        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom)
        {
        }

        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom)
        {
        }

        public override string ToString()
        {
            string shown = "\"" + text + "\"";
            return string.IsNullOrEmpty(Hint) ? shown : shown + " hint=\"" + Hint + "\"";
        }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, ImeAction actionId)
            {
                Handled = handled;
                ActionId = actionId;
            }

            public bool Handled { get; set; }

            public ImeAction ActionId { get; }
        }

        public enum BufferType
        {
            Normal = 0,
            Spannable = 1,
            Editable = 2,
        }
    }
}
