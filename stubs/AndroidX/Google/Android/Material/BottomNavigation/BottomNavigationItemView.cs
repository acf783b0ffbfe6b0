// Stand-in (AndroidX, Material): Google.Android.Material.BottomNavigation.BottomNavigationItemView; its id is its menu item's, a click selects it.
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Google.Android.Material.BottomNavigation
{
    public class BottomNavigationItemView : FrameLayout
    {
        internal BottomNavigationItemView(Context context, BottomNavigationView owner, IMenuItem item)
            : base(context)
        {
            ItemData = item;
            Id = item.ItemId;
            Clickable = true;
            Click += (s, e) => owner.Select(item);
        }

        public IMenuItem ItemData { get; }

        public void SetChecked(bool @checked)
        {
            ItemData.SetChecked(@checked);
        }

        /// <summary>
        /// Gives the quoted title, with [x] when checked, not Android's class, hash and flags.
        /// </summary>
        public override string ToString()
        {
            return "\"" + ItemData.TitleFormatted + "\"" + (ItemData.IsChecked ? " [x]" : string.Empty);
        }
    }
}
