// Stand-in (Mono.Android): one item of the stand-in's menu.
using Android.Graphics.Drawables;

namespace Android.Views
{
    public class MenuItem : Java.Lang.Object, IMenuItem
    {
        public MenuItem(int id, string title)
        {
            ItemId = id;
            TitleFormatted = title;
        }

        public int ItemId { get; }

        /// <summary>
        /// A plain string here; in Mono.Android TitleFormatted is an ICharSequence.
        /// </summary>
        public string TitleFormatted { get; private set; }

        public View ActionView { get; internal set; }

        public bool IsChecked { get; private set; }

        /// <summary>The icon's resource or drawable name.</summary>
        public string Icon { get; internal set; }

        public IMenuItem SetTitle(string title)
        {
            TitleFormatted = title;
            return this;
        }

        public IMenuItem SetIcon(int iconRes)
        {
            Icon = Android.StandIn.ResourceTable.NameOf(iconRes).name;
            return this;
        }

        public IMenuItem SetIcon(Drawable icon)
        {
            Icon = icon?.Name;
            return this;
        }

        public IMenuItem SetChecked(bool check)
        {
            IsChecked = check;
            return this;
        }
    }
}
