// Stand-in device: prints what the stand-in's screen shows, and finds the views on it.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.StandIn;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;

namespace Device
{
    /// <summary>The windows of the top activity and those above it, each view a line indented by its depth.</summary>
    public static class Screen
    {
        static int outsideShown;

        /// <summary>The shown windows from the bottom up: the top activity's and those opened after it.</summary>
        public static List<ScreenWindow> Shown()
        {
            var windows = Host.Windows.Where(w => !(w.Owner is Activity a) || !a.IsFinishing).ToList();
            int top = windows.FindLastIndex(w => w.Owner == Host.TopActivity);
            return windows.Skip(System.Math.Max(0, top)).ToList();
        }

        /// <summary>The visible view with the id, in the topmost window that has one. An open dialog takes the taps: a view
        /// below it is not given, and <paramref name="underDialog"/> tells so.</summary>
        public static View Find(int id, out bool underDialog)
        {
            var windows = Shown();
            int dialog = windows.FindLastIndex(w => w.Kind == "dialog");
            for (int i = windows.Count - 1; i >= 0; i--)
            {
                var found = Find(windows[i].Content, id);
                if (found != null)
                {
                    underDialog = i < dialog;
                    return underDialog ? null : found;
                }
            }
            underDialog = false;
            return null;
        }

        static View Find(View view, int id)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
            {
                return null;
            }
            if (view.Id == id)
            {
                return view;
            }
            var group = view as ViewGroup;
            for (int i = 0; group != null && i < group.ChildCount; i++)
            {
                var found = Find(group.GetChildAt(i), id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>The screen as text; a toast is shown once.</summary>
        public static string Render()
        {
            var text = new StringBuilder();
            foreach (var (title, body) in StatusBar.Notifications)
            {
                text.AppendLine("== notification \"" + title + "\" \"" + body + "\"");
            }
            var windows = Shown();
            if (windows.Count == 0)
            {
                text.AppendLine("== (no window: the app is closed)");
            }
            foreach (var window in windows)
            {
                string name = window.Owner is Activity ? window.Owner.GetType().Name : null;
                text.Append("== ").Append(window.Kind);
                Append(text, name, window.Title == null ? null : "\"" + window.Title + "\"",
                    window.Message == null ? null : "message=\"" + window.Message + "\"");
                foreach (var button in window.Buttons)
                {
                    text.Append(' ').Append(button.Key).Append("=\"").Append(button.Value.label).Append('"');
                }
                text.AppendLine();
                var menu = (window.Owner as Activity)?.OptionsMenu;
                for (int i = 0; menu != null && i < menu.Size(); i++)
                {
                    var item = menu.GetItem(i);
                    text.Append("  menu");
                    Append(text, ResourceTable.NameOf(item.ItemId).name, "\"" + item.TitleFormatted + "\"", (item as MenuItem)?.Icon is string icon ? "icon=" + icon : null, item.IsChecked ? "[x]" : null);
                    text.AppendLine();
                }
                var content = window.Content as ViewGroup;
                for (int i = 0; content != null && i < content.ChildCount; i++)
                {
                    Print(text, content.GetChildAt(i), 1);
                }
            }
            // An intent for another app (a share, a link, the store) shows once, as that app opening.
            foreach (var sent in Host.OutsideIntents.Skip(outsideShown))
            {
                var intent = sent.Action == "android.intent.action.CHOOSER" && sent.Extras?.Get("android.intent.extra.INTENT") is Android.Content.Intent chosen ? chosen : sent;
                text.Append("== outside");
                Append(text, intent.Action, intent.Data == null ? null : "data=" + intent.Data, intent.Package == null ? null : "package=" + intent.Package,
                    intent.GetStringExtra(Android.Content.Intent.ExtraText) is string shared ? "text=\"" + shared.Replace("\n", "\\n") + "\"" : null);
                text.AppendLine();
            }
            outsideShown = Host.OutsideIntents.Count;
            Host.Windows.RemoveAll(w => w.Kind == "toast");
            return text.ToString();
        }

        static void Print(StringBuilder text, View view, int depth)
        {
            if (view.Visibility != ViewStates.Visible)
            {
                return;
            }
            text.Append(' ', depth * 2).Append(view.GetType().Name);
            string state = view.ToString();
            if (view is RecyclerView recycler)
            {
                state = "items=" + (recycler.GetAdapter()?.ItemCount ?? 0);
            }
            else if (view is ViewPager pager)
            {
                state = "page=" + pager.CurrentItem + "/" + (pager.Adapter?.Count ?? 0);
            }
            Append(text, ResourceTable.NameOf(view.Id).name, string.IsNullOrEmpty(state) ? null : state, view.Enabled ? null : "(disabled)");
            text.AppendLine();
            var group = view as ViewGroup;
            for (int i = 0; group != null && i < group.ChildCount; i++)
            {
                Print(text, group.GetChildAt(i), depth + 1);
            }
        }

        static void Append(StringBuilder text, params string[] parts)
        {
            foreach (var part in parts.Where(p => p != null))
            {
                text.Append(' ').Append(part);
            }
        }
    }
}
