// Stand-in for Android's resource table (aapt's R class and the packaged res/ folder): maps resource numbers of the
// app's generated Resource class to names, reads Resources/values, layout and menu XML shipped beside the app.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Host
{
    internal static class ResTable
    {
        internal static readonly XNamespace A = "http://schemas.android.com/apk/res/android";

        static readonly Dictionary<string, Dictionary<string, int>> _ids = new Dictionary<string, Dictionary<string, int>>();
        static readonly Dictionary<int, string> _names = new Dictionary<int, string>();
        static readonly Dictionary<string, string> _strings = new Dictionary<string, string>();
        static readonly Dictionary<string, string[]> _arrays = new Dictionary<string, string[]>();
        static readonly Dictionary<string, string> _values = new Dictionary<string, string>();
        static readonly Dictionary<string, XElement> _xml = new Dictionary<string, XElement>();
        static int _nextId = 0x7f7f0000;

        internal static string Dir;

        internal static void Init(Assembly app)
        {
            Dir = Path.GetDirectoryName(app.Location);
            Type r = app.GetTypes().Where(t => t.Name == "Resource" && t.GetNestedType("Layout") != null)
                .OrderBy(t => t.FullName == "PribeVio.Resource" ? 0 : 1).FirstOrDefault();
            Load(typeof(Android.Resource), "android:");
            if (r != null)
                Load(r, "");
            string values = Path.Combine(Dir, "Resources", "values");
            if (Directory.Exists(values))
                foreach (string f in Directory.GetFiles(values, "*.xml"))
                    foreach (XElement e in XDocument.Load(f).Root.Elements())
                    {
                        string name = (string)e.Attribute("name");
                        if (name == null)
                            continue;
                        if (e.Name.LocalName == "string")
                            _strings[name] = Unescape(e.Value);
                        else if (e.Name.LocalName.EndsWith("array"))
                            _arrays[name] = e.Elements("item").Select(i => Text(i.Value)).ToArray();
                        else
                            _values[e.Name.LocalName + "/" + name] = e.Value.Trim();
                    }
        }

        static void Load(Type r, string prefix)
        {
            foreach (Type kind in r.GetNestedTypes())
            {
                string k = prefix + kind.Name.ToLowerInvariant();
                if (!_ids.ContainsKey(k))
                    _ids[k] = new Dictionary<string, int>(StringComparer.Ordinal);
                foreach (FieldInfo f in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                {
                    int v = (int)f.GetValue(null);
                    _ids[k][f.Name] = v;
                    if (!_names.ContainsKey(v) || k.EndsWith("id"))
                        _names[v] = f.Name;
                }
            }
        }

        static string Unescape(string s)
        {
            return s.Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"");
        }

        /// <summary>The name a resource number stands for (the id name of a view, a layout's file name, ...).</summary>
        internal static string Name(int id)
        {
            string n;
            return _names.TryGetValue(id, out n) ? n : null;
        }

        /// <summary>The number of kind/name ("id", "layout", "android:id", ...); new ids get a fresh number.</summary>
        internal static int Id(string kind, string name)
        {
            Dictionary<string, int> d;
            int v;
            if (!_ids.TryGetValue(kind, out d))
                _ids[kind] = d = new Dictionary<string, int>(StringComparer.Ordinal);
            if (d.TryGetValue(name, out v))
                return v;
            // Android fixes all ids at build time; this stub hands out a new number for any
            // unknown "id" name, such as an "@+id/..." met only in layout XML, and gives 0 for
            // other kinds.
            if (kind != "id")
                return 0;
            d[name] = v = _nextId++;
            _names[v] = name;
            return v;
        }

        /// <summary>A reference such as "@+id/x", "@android:id/text1" as a number.</summary>
        internal static int Ref(string value)
        {
            if (string.IsNullOrEmpty(value) || value[0] != '@')
                return 0;
            string s = value.Substring(1).Replace("+", "");
            string android = s.StartsWith("android:") ? "android:" : "";
            s = s.Substring(android.Length);
            int slash = s.IndexOf('/');
            return Id(android + s.Substring(0, slash), s.Substring(slash + 1));
        }

        /// <summary>A text attribute: a literal, or "@string/name".</summary>
        internal static string Text(string value)
        {
            if (value == null)
                return null;
            if (value.StartsWith("@string/") || value.StartsWith("@android:string/"))
                return String(value.Substring(value.IndexOf('/') + 1));
            return Unescape(value);
        }

        internal static string String(string name)
        {
            string s;
            // An unknown string name comes back as the name itself ("ok" in any case as "OK"),
            // where Android's Resources.getString throws Resources.NotFoundException.
            return _strings.TryGetValue(name, out s) ? s : name.Equals("ok", StringComparison.OrdinalIgnoreCase) ? "OK" : name;
        }

        internal static string String(int id)
        {
            return String(Name(id) ?? id.ToString());
        }

        internal static string[] Array(string name)
        {
            string[] a;
            // An unknown array name gives an empty array here, where Android's getStringArray
            // throws Resources.NotFoundException.
            return _arrays.TryGetValue(name, out a) ? a : new string[0];
        }

        internal static string Value(string kind, int id)
        {
            string v;
            return _values.TryGetValue(kind + "/" + Name(id), out v) ? v : null;
        }

        /// <summary>Resources/&lt;folder&gt;/&lt;name&gt;.xml for a layout or menu number.</summary>
        internal static XElement Xml(string folder, int id)
        {
            string name = Name(id);
            if (name == null)
                throw new ArgumentException("no " + folder + " resource with number " + id);
            string key = folder + "/" + name;
            lock (_xml)
            {
                XElement x;
                if (_xml.TryGetValue(key, out x))
                    return x;
                string dir = Path.Combine(Dir, "Resources", folder);
                string file = Directory.Exists(dir) ? Directory.GetFiles(dir, "*.xml")
                    .FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase)) : null;
                if (file == null)
                    throw new FileNotFoundException("missing resource Resources/" + folder + "/" + name + ".xml");
                return _xml[key] = XDocument.Load(file).Root;
            }
        }

        internal static string Attr(XElement e, string name)
        {
            return (string)e.Attribute(A + name) ?? (string)e.Attribute(name);
        }
    }
}
