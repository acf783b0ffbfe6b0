// Stand-in (Mono.Android): Android.Views.MenuInflater, reading the app's menu XML into a menu.
using System.Xml.Linq;
using Android.Content;
using Android.StandIn;

namespace Android.Views
{
    public class MenuInflater : Java.Lang.Object
    {
        readonly Context context;

        public MenuInflater(Context context)
        {
            this.context = context;
        }

        public void Inflate(int menuRes, IMenu menu)
        {
            Menu.Fill((Menu)menu, ResourceTable.FileOf(menuRes), context);
        }
    }
}
