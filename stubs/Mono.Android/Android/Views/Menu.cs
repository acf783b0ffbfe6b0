// Stand-in (Mono.Android): the stand-in's menu (options menus and bottom navigation), filled from the app's menu XML.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.StandIn;

namespace Android.Views
{
    public class Menu : Java.Lang.Object, IMenu
    {
        readonly List<MenuItem> items = new List<MenuItem>();

        internal event System.Action Changed;

        public Menu(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public IReadOnlyList<MenuItem> Items => items;

        public int Size() => items.Count;

        public IMenuItem FindItem(int id) => items.FirstOrDefault(i => i.ItemId == id);

        public IMenuItem GetItem(int index) => items[index];

        public void RemoveItem(int id)
        {
            items.RemoveAll(i => i.ItemId == id);
            Changed?.Invoke();
        }

        public void Clear()
        {
            items.Clear();
            Changed?.Invoke();
        }

        public MenuItem Add(int id, string title)
        {
            var item = new MenuItem(id, title);
            items.Add(item);
            Changed?.Invoke();
            return item;
        }

        internal static void Fill(Menu menu, string path, Context context)
        {
            if (path == null)
            {
                return;
            }
            // Every item element, including those inside submenus, is added flat to this menu,
            // whereas Android's inflater builds submenus and groups and also reads attributes such
            // as checked, visible and showAsAction.
            foreach (var element in XDocument.Load(path).Root.Descendants().Where(e => e.Name.LocalName == "item"))
            {
                string Attr(string name) => element.Attributes().FirstOrDefault(a => a.Name.LocalName == name)?.Value;
                var item = menu.Add(LayoutInflater.IdFrom(Attr("id")), ResourceTable.Resolve(Attr("title")));
                item.Icon = Attr("icon");
                string actionView = Attr("actionViewClass");
                if (actionView != null)
                {
                    var type = LayoutInflater.ViewType(actionView);
                    item.ActionView = type == null ? null : (View)Activator.CreateInstance(type, context);
                }
            }
        }
    }
}
