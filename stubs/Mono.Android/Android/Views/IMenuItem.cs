// Stand-in (Mono.Android): Android.Views.IMenuItem.
using Android.Graphics.Drawables;

namespace Android.Views
{
    public interface IMenuItem
    {
        int ItemId { get; }

        /// <summary>
        /// A string here; Android's TitleFormatted is an ICharSequence.
        /// </summary>
        string TitleFormatted { get; }

        View ActionView { get; }

        bool IsChecked { get; }

        IMenuItem SetTitle(string title);

        IMenuItem SetIcon(int iconRes);

        IMenuItem SetIcon(Drawable icon);

        IMenuItem SetChecked(bool check);
    }
}
