// Stand-in (Mono.Android): Android.Views.LayoutInflater, building the stand-in view tree from the app's layout XML
// (element name to view type by short name, Java name or the app's own type; android:id from the app's Resource.Id;
// <include> and <merge>).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.StandIn;
using Android.Util;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        static readonly object gate = new object();
        static Dictionary<string, Type> viewTypes;

        internal LayoutInflater(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public static LayoutInflater FromContext(Context context)
        {
            return new LayoutInflater(context);
        }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            // Both simple list item layouts become a plain TextView with id Text1, whereas
            // Android's single-choice item is a CheckedTextView.
            if (resource == Android.Resource.Layout.SimpleListItem1 || resource == Android.Resource.Layout.SimpleListItemSingleChoice)
            {
                var item = new Android.Widget.TextView(Context) { Id = Android.Resource.Id.Text1 };
                return Attach(item, root, attachToRoot);
            }
            string path = ResourceTable.FileOf(resource);
            if (path == null)
            {
                throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + resource.ToString("x"));
            }
            var element = XDocument.Load(path).Root;
            if (element.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot)
                {
                    throw new Android.Views.InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                }
                AddChildren(element, root);
                return root;
            }
            var view = Create(element, root);
            return Attach(view, root, attachToRoot);
        }

        static View Attach(View view, ViewGroup root, bool attachToRoot)
        {
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        void AddChildren(XElement element, ViewGroup parent)
        {
            foreach (var child in element.Elements())
            {
                string name = child.Name.LocalName;
                // requestFocus and tag children are skipped; Android gives focus to the parent or
                // sets a keyed tag on it.
                if (name == "requestFocus" || name == "tag")
                {
                    continue;
                }
                if (name == "include")
                {
                    Include(child, parent);
                    continue;
                }
                parent.AddView(Create(child, parent));
            }
        }

        /// <summary>
        /// Only the include tag's android:id and android:visibility reach the included view;
        /// Android also applies its layout_width, layout_height and other layout attributes.
        /// </summary>
        void Include(XElement include, ViewGroup parent)
        {
            string layout = (string)include.Attribute("layout");
            int id = ResourceTable.IdOf("Layout", layout.Substring(layout.IndexOf('/') + 1));
            var included = XDocument.Load(ResourceTable.FileOf(id)).Root;
            if (included.Name.LocalName == "merge")
            {
                AddChildren(included, parent);
                return;
            }
            var view = Create(included, parent);
            var attrs = new XmlAttributeSet(include);
            int includeId = IdFrom(attrs.GetAttributeValue(ResourceTable.AndroidNs, "id"));
            if (includeId != -1)
            {
                view.Id = includeId;
            }
            string visibility = attrs.GetAttributeValue(ResourceTable.AndroidNs, "visibility");
            if (visibility != null)
            {
                view.Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            }
            parent.AddView(view);
        }

        View Create(XElement element, ViewGroup parent)
        {
            string name = element.Name.LocalName == "view" ? (string)element.Attribute("class") : element.Name.LocalName;
            var type = ViewType(name) ?? throw new Android.Views.InflateException("Binary XML file: Error inflating class " + name);
            var attrs = new XmlAttributeSet(element);
            // With no (Context, IAttributeSet) constructor the view is built from the Context
            // alone, where Android's inflater fails.
            var withAttrs = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            View view = withAttrs != null
                ? (View)withAttrs.Invoke(new object[] { Context, attrs })
                : (View)Activator.CreateInstance(type, Context);
            view.Id = IdFrom(attrs.GetAttributeValue(ResourceTable.AndroidNs, "id"));
            // Each view gets MarginLayoutParams from its own size attributes, even a rootless top
            // view, which Android leaves without them, and under any parent, where Android asks
            // the parent for its own kind.
            view.LayoutParameters = new ViewGroup.MarginLayoutParams(
                Size(attrs.GetAttributeValue(ResourceTable.AndroidNs, "layout_width")),
                Size(attrs.GetAttributeValue(ResourceTable.AndroidNs, "layout_height")));
            if (view is ViewGroup group)
            {
                AddChildren(element, group);
            }
            return view;
        }

        int Size(string value)
        {
            switch (value)
            {
                // A missing size counts as wrap_content, where Android throws for a missing
                // layout_width or layout_height.
                case null:
                case "wrap_content":
                    return ViewGroup.LayoutParams.WrapContent;
                case "match_parent":
                case "fill_parent":
                    return ViewGroup.LayoutParams.MatchParent;
                default:
                    return (int)Android.Content.Res.Resources.Dimension(value, Context.Resources.DisplayMetrics);
            }
        }

        internal static int IdFrom(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return -1;
            }
            if (value.StartsWith("@android:id/"))
            {
                string name = string.Concat(value.Substring(12).Split('_').Select(p => char.ToUpperInvariant(p[0]) + p.Substring(1)));
                var field = typeof(Android.Resource.Id).GetField(name);
                return field == null ? -1 : (int)field.GetValue(null);
            }
            string idName = value.Substring(value.IndexOf('/') + 1);
            int id = ResourceTable.IdOf("Id", idName);
            return id == 0 ? -1 : id;
        }

        /// <summary>A view type by its short name (TextView), its Java name (androidx.recyclerview.widget.RecyclerView)
        /// or the app's own type name.</summary>
        internal static Type ViewType(string name)
        {
            lock (gate)
            {
                if (viewTypes == null || (!viewTypes.ContainsKey(name) && !viewTypes.ContainsKey(name.ToLowerInvariant())))
                {
                    viewTypes = ScanViewTypes();
                }
                if (viewTypes.TryGetValue(name, out var type) || viewTypes.TryGetValue(name.ToLowerInvariant(), out type))
                {
                    return type;
                }
                int dot = name.LastIndexOf('.');
                return dot >= 0 && viewTypes.TryGetValue(name.Substring(dot + 1), out type) ? type : null;
            }
        }

        static Dictionary<string, Type> ScanViewTypes()
        {
            var assemblies = new List<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
            for (int i = 0; i < assemblies.Count; i++)
            {
                if (assemblies[i].IsDynamic || !assemblies[i].GetReferencedAssemblies().Any(r => r.Name == "Mono.Android" || r.Name == "AndroidX"))
                {
                    continue;
                }
                foreach (var reference in assemblies[i].GetReferencedAssemblies())
                {
                    if (assemblies.All(a => a.GetName().Name != reference.Name))
                    {
                        try
                        {
                            assemblies.Add(Assembly.Load(reference));
                        }
                        catch (System.IO.IOException)
                        {
                        }
                    }
                }
            }
            var map = new Dictionary<string, Type>();
            foreach (var assembly in assemblies.Where(a => a == typeof(View).Assembly || a.GetReferencedAssemblies().Any(r => r.Name == "Mono.Android")))
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }
                foreach (var type in types.Where(t => !t.IsAbstract && typeof(View).IsAssignableFrom(t)))
                {
                    // Android.Widget.TextView is android.widget.TextView; AndroidX.X.Widget.Y is androidx.x.widget.Y;
                    // Google.Android.Material.X.Y is com.google.android.material.x.Y; the app's own type by its full name.
                    string ns = type.Namespace ?? string.Empty;
                    string java = ns.StartsWith("Google.Android.Material") ? "com." + ns.ToLowerInvariant() : ns.ToLowerInvariant();
                    map[(java + "." + type.Name).ToLowerInvariant()] = type;
                    map[(ns + "." + type.Name).ToLowerInvariant()] = type;
                    // A bare short name goes to the lowest-ranked type (Android.Widget first, the
                    // app's own last), so RecyclerView resolves here, while Android tries only
                    // android.widget, android.webkit, android.app and android.view for bare names.
                    if (!map.TryGetValue(type.Name, out var existing) || Rank(type) < Rank(existing))
                    {
                        map[type.Name] = type;
                    }
                }
            }
            return map;
        }

        static int Rank(Type type)
        {
            string ns = type.Namespace ?? string.Empty;
            return ns.StartsWith("Android.Widget") ? 0 : ns.StartsWith("Android.") ? 1 : ns.StartsWith("AndroidX.") ? 2 : ns.StartsWith("Google.") ? 3 : 4;
        }

        sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
        {
            readonly XElement element;

            public XmlAttributeSet(XElement element)
            {
                this.element = element;
            }

            public string GetAttributeValue(string namespaceUri, string name)
            {
                var attribute = element.Attribute(XName.Get(name, namespaceUri ?? string.Empty))
                    ?? element.Attributes().FirstOrDefault(a => a.Name.LocalName == name);
                return attribute?.Value;
            }
        }
    }
}
