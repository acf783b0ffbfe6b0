// Stand-in (AndroidX, Material): Google.Android.Material.BottomNavigation.BottomNavigationView; its menu (app:menu) shows as item
// views with the items' ids, and selecting one raises NavigationItemSelected.
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Google.Android.Material.BottomNavigation
{
    public class BottomNavigationView : FrameLayout
    {
        readonly Menu menu;
        readonly BottomNavigationMenuView menuView;
        int selectedItemId = -1;

        public BottomNavigationView(Context context)
            : this(context, null)
        {
        }

        public BottomNavigationView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            menu = new Menu(context);
            menuView = new BottomNavigationMenuView(context, this);
            AddView(menuView);
            string source = attrs?.GetAttributeValue("http://schemas.android.com/apk/res-auto", "menu");
            if (source != null)
            {
                new MenuInflater(context).Inflate(global::Android.StandIn.ResourceTable.IdOf("Menu", source.Substring(source.IndexOf('/') + 1)), menu);
            }
            menu.Changed += menuView.Fill;
            menuView.Fill();
            if (menu.Size() > 0)
            {
                selectedItemId = menu.GetItem(0).ItemId;
                menu.GetItem(0).SetChecked(true);
            }
        }

        public IMenu Menu => menu;

        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

        public int SelectedItemId
        {
            get => selectedItemId;
            set
            {
                var item = menu.FindItem(value);
                if (item != null)
                {
                    Select(item);
                }
            }
        }

        /// <summary>
        /// A disabled menu item is still selected and raises the event here, unlike Material, where
        /// the menu refuses an action on a disabled item.
        /// </summary>
        internal void Select(IMenuItem item)
        {
            var args = new NavigationItemSelectedEventArgs(true, item);
            NavigationItemSelected?.Invoke(this, args);
            if (args.Handled)
            {
                selectedItemId = item.ItemId;
                for (int i = 0; i < menu.Size(); i++)
                {
                    menu.GetItem(i).SetChecked(menu.GetItem(i) == item);
                }
            }
        }

        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(bool handled, IMenuItem item)
            {
                Handled = handled;
                Item = item;
            }

            public bool Handled { get; set; }

            public IMenuItem Item { get; }
        }
    }
}
