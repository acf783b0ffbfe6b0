// Stand-in (AndroidX, Material): Google.Android.Material.BottomNavigation.BottomNavigationMenuView, one item view per menu item.
using Android.Content;
using Android.Views;

namespace Google.Android.Material.BottomNavigation
{
    public class BottomNavigationMenuView : ViewGroup
    {
        readonly BottomNavigationView owner;

        internal BottomNavigationMenuView(Context context, BottomNavigationView owner)
            : base(context)
        {
            this.owner = owner;
        }

        internal void Fill()
        {
            RemoveAllViews();
            for (int i = 0; i < owner.Menu.Size(); i++)
            {
                AddView(new BottomNavigationItemView(Context, owner, owner.Menu.GetItem(i)));
            }
        }
    }
}
