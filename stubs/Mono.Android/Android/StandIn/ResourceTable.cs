// Stand-in (Mono.Android): reads the app's resources for the stand-in device: ids and names from the app's generated
// lorvora.Droid.Resource class (found by reflection in the loaded assemblies), files and values from the Resources folder
// copied beside the app.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.StandIn
{
    public static class ResourceTable
    {
        public const string AndroidNs = "http://schemas.android.com/apk/res/android";

        static readonly object gate = new object();
        static Dictionary<int, (string kind, string name)> byId;
        static Dictionary<(string kind, string name), int> byName;
        static Dictionary<(string type, string name), XElement> values;
        static string folder;

        /// <summary>The app's Resources folder; by default the one beside the assembly that holds the Resource class.</summary>
        public static string Folder
        {
            get
            {
                Load();
                return folder;
            }
            set
            {
                folder = value;
                values = null;
            }
        }

        /// <summary>The generated class's name for a kind (Layout, Id, String...) and the id's name.</summary>
        public static (string kind, string name) NameOf(int id)
        {
            Load();
            return byId.TryGetValue(id, out var entry) ? entry : (null, null);
        }

        public static int IdOf(string kind, string name)
        {
            Load();
            return byName.TryGetValue((kind, name), out var id) ? id : 0;
        }

        /// <summary>The path of a file resource (layout, menu, drawable...) by its id.</summary>
        public static string FileOf(int id)
        {
            var (kind, name) = NameOf(id);
            if (name == null)
            {
                return null;
            }
            // Kinds other than these five, such as Xml or Color files, are sought in drawable
            // folders, whereas Android keeps those in folders of their own.
            string dir = kind switch
            {
                "Layout" => "layout",
                "Menu" => "menu",
                "Animation" => "anim",
                "Raw" => "raw",
                "Mipmap" => "mipmap",
                _ => "drawable",
            };
            var root = new DirectoryInfo(Folder ?? ".");
            if (!root.Exists)
            {
                return null;
            }
            // The first file whose name before any dot matches, ignoring case, in any folder
            // starting with the kind's folder name (layout-land as well as layout) wins, with no
            // choice by qualifier; Android instead picks the variant that fits the device
            // configuration.
            var match = root.GetDirectories(dir + "*").SelectMany(d => d.GetFiles())
                .FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f.Name).Split('.')[0], name, StringComparison.OrdinalIgnoreCase));
            return match?.FullName;
        }

        /// <summary>A value resource (string, color, dimen, bool, integer, string-array...) by its id.</summary>
        public static XElement ValueOf(int id)
        {
            var (kind, name) = NameOf(id);
            if (name == null)
            {
                throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
            }
            return Value(kind, name) ?? throw new Android.Content.Res.Resources.NotFoundException(kind + " " + name);
        }

        static XElement Value(string kind, string name)
        {
            LoadValues();
            string type = kind switch
            {
                "String" => "string",
                "Color" => "color",
                "Dimension" => "dimen",
                "Boolean" => "bool",
                "Integer" => "integer",
                "Array" => "array",
                _ => kind.ToLowerInvariant(),
            };
            if (values.TryGetValue((type, name), out var element))
            {
                return element;
            }
            return type == "array" ? values.Where(v => v.Key.name == name && v.Key.type.EndsWith("array")).Select(v => v.Value).FirstOrDefault() : null;
        }

        /// <summary>Follows @kind/name references (and @android:color/...) to the text of a value.</summary>
        public static string Resolve(string text)
        {
            for (int depth = 0; text != null && text.StartsWith("@") && depth < 10; depth++)
            {
                string reference = text.Substring(1);
                if (reference.StartsWith("android:color/"))
                {
                    var color = typeof(Android.Graphics.Color).GetProperty(Capitalize(reference.Substring(14)), BindingFlags.Public | BindingFlags.Static);
                    return color == null ? text : "#" + ((Android.Graphics.Color)color.GetValue(null)).ToArgb().ToString("X8");
                }
                int slash = reference.IndexOf('/');
                if (slash < 0)
                {
                    return text;
                }
                string type = reference.Substring(0, slash).TrimStart('+');
                LoadValues();
                if (!values.TryGetValue((type, reference.Substring(slash + 1)), out var element))
                {
                    return text;
                }
                text = element.Value;
            }
            return text;
        }

        static string Capitalize(string name)
        {
            return string.Concat(name.Split('_').Select(p => p.Length == 0 ? p : char.ToUpperInvariant(p[0]) + p.Substring(1)));
        }

        static void Load()
        {
            lock (gate)
            {
                if (byId != null)
                {
                    return;
                }
                var ids = new Dictionary<int, (string, string)>();
                var names = new Dictionary<(string, string), int>();
                Type resource = null;
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    resource = assembly.GetType("lorvora.Droid.Resource", false);
                    if (resource != null)
                    {
                        break;
                    }
                }
                foreach (var table in new[] { typeof(Android.Resource), resource })
                {
                    if (table == null)
                    {
                        continue;
                    }
                    foreach (var kind in table.GetNestedTypes())
                    {
                        foreach (var field in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                        {
                            int id = (int)field.GetValue(null);
                            ids.TryAdd(id, (kind.Name, field.Name));
                            names[(kind.Name, field.Name)] = id;
                        }
                    }
                }
                if (folder == null)
                {
                    var candidates = new List<string>();
                    if (resource != null && !string.IsNullOrEmpty(resource.Assembly.Location))
                    {
                        candidates.Add(Path.Combine(Path.GetDirectoryName(resource.Assembly.Location), "Resources"));
                    }
                    candidates.Add(Path.Combine(AppContext.BaseDirectory, "Resources"));
                    folder = candidates.FirstOrDefault(Directory.Exists) ?? candidates.Last();
                }
                byName = names;
                byId = ids;
            }
        }

        static void LoadValues()
        {
            Load();
            lock (gate)
            {
                if (values != null)
                {
                    return;
                }
                var map = new Dictionary<(string, string), XElement>();
                // Only the unqualified values folder is read, so values-night or values-fr never
                // apply; Android chooses values by locale and configuration.
                string dir = Path.Combine(folder, "values");
                if (Directory.Exists(dir))
                {
                    foreach (var file in Directory.GetFiles(dir, "*.xml"))
                    {
                        foreach (var element in XDocument.Load(file).Root.Elements())
                        {
                            string name = (string)element.Attribute("name");
                            if (name == null)
                            {
                                continue;
                            }
                            string type = element.Name.LocalName == "item" ? (string)element.Attribute("type") ?? "item" : element.Name.LocalName;
                            map[(type, name.Replace('.', '_'))] = element;
                        }
                    }
                }
                values = map;
            }
        }
    }
}
