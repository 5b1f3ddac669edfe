// Stand-in for Android's layout inflater: builds views from the shipped layout XML (Resources/layout/NAME.xml).
// Element names: Android's simple names (android.widget/android.view/android.webkit), full Java names of support
// classes (android.support.v4.widget.DrawerLayout), full C# names of the app's own views (PribeVio.AL.IC_TreeView).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Host
{
    internal static class Inflater
    {
        static readonly Dictionary<string, Type> _types = new Dictionary<string, Type>();
        static readonly string[] Packages = { "Android.Widget.", "Android.Views.", "Android.Webkit." };

        /// <summary>The attributes of a layout element, as custom views get them in their (Context, IAttributeSet) constructor.</summary>
        sealed class Attributes : Java.Lang.Object, IAttributeSet
        {
        }

        internal static View Inflate(Context context, int layout, ViewGroup root, bool attach)
        {
            // For these numbers the stub returns a bare TextView, or a CheckedTextView for
            // SimpleListItemMultipleChoice, with id Text1, instead of inflating the platform
            // layout as Android does.
            if (layout >> 16 == 0x0109)
                return layout == Android.Resource.Layout.SimpleListItemMultipleChoice
                    ? new CheckedTextView(context) { Id = Android.Resource.Id.Text1 }
                    : new TextView(context) { Id = Android.Resource.Id.Text1 };
            XElement x = ResTable.Xml("layout", layout);
            if (x.Name.LocalName != "merge")
                return Build(context, x);
            if (root == null || !attach)
                throw new InvalidOperationException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
            foreach (XElement c in x.Elements())
                root.AddView(Build(context, c));
            return root;
        }

        static View Build(Context context, XElement e)
        {
            string name = e.Name.LocalName;
            View v;
            if (name == "include")
            {
                v = Inflate(context, ResTable.Ref((string)e.Attribute("layout")), null, false);
                Apply(v, e);
                return v;
            }
            if (name == "view")
                name = (string)e.Attribute("class");
            Type t = ViewType(name, e.HasElements);
            ConstructorInfo c = t.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            // Android's inflater throws without a (Context, IAttributeSet) constructor; this stub
            // falls back to the (Context) one and passes an empty attribute set.
            v = (View)(c != null ? c.Invoke(new object[] { context, new Attributes() }) : Activator.CreateInstance(t, context));
            Apply(v, e);
            ViewGroup g = v as ViewGroup;
            if (g != null)
                foreach (XElement child in e.Elements().Where(ch => ch.Name.LocalName != "requestFocus"))
                    g.AddView(Build(context, child));
            return v;
        }

        static Type ViewType(string name, bool container)
        {
            lock (_types)
            {
                Type t;
                if (_types.TryGetValue(name, out t))
                    return t;
                Assembly stub = typeof(View).Assembly;
                IEnumerable<string> names = name.Contains('.')
                    ? new[] { name, string.Join(".", name.Split('.').Select(s => char.ToUpperInvariant(s[0]) + s.Substring(1))) }
                    : Packages.Select(p => p + name);
                t = names.Select(n => (Launcher.App == null ? null : Launcher.App.GetType(n)) ?? stub.GetType(n)).FirstOrDefault(x => x != null);
                if (t == null)
                {
                    // Where Android throws InflateException for an unknown class, this stub logs
                    // the name and substitutes a plain view.
                    Console.Error.WriteLine("layout: no view class " + name + ", shown as " + (container ? "LinearLayout" : "View"));
                    t = container ? typeof(LinearLayout) : typeof(View);
                }
                return _types[name] = t;
            }
        }

        /// <summary>The standard attributes the app relies on.</summary>
        static void Apply(View v, XElement e)
        {
            string s;
            if ((s = ResTable.Attr(e, "id")) != null)
                v.Id = ResTable.Ref(s);
            if ((s = ResTable.Attr(e, "visibility")) != null)
                v.Visibility = s == "gone" ? ViewStates.Gone : s == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            if ((s = ResTable.Attr(e, "enabled")) != null)
                v.Enabled = s != "false";
            TextView t = v as TextView;
            if (t != null && (s = ResTable.Attr(e, "text")) != null)
                t.Text = ResTable.Text(s);
            if (t != null && (s = ResTable.Attr(e, "hint")) != null)
                t.Hint = ResTable.Text(s);
            string[] sides = { "drawableLeft", "drawableTop", "drawableRight", "drawableBottom" };
            if (t != null && sides.Any(d => ResTable.Attr(e, d) != null))
            {
                Drawable[] d = sides.Select(n => ResTable.Attr(e, n) == null ? null : new Drawable()).ToArray();
                t.SetCompoundDrawables(d[0], d[1], d[2], d[3]);
            }
            if (v is CompoundButton && (s = ResTable.Attr(e, "checked")) != null)
                ((CompoundButton)v).Checked = s == "true";
            if (v is LinearLayout && (s = ResTable.Attr(e, "orientation")) != null)
                ((LinearLayout)v).Orientation = s == "vertical" ? Orientation.Vertical : Orientation.Horizontal;
            if ((s = ResTable.Attr(e, "entries")) != null)
            {
                string[] items = ResTable.Array(s.Substring(s.IndexOf('/') + 1));
                if (v is Spinner)
                {
                    ArrayAdapter<string> a = new ArrayAdapter<string>(v.Context, Android.Resource.Layout.SimpleSpinnerItem, items);
                    a.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                    ((Spinner)v).Adapter = a;
                }
                else if (v is ListView)
                    ((ListView)v).Adapter = new ArrayAdapter<string>(v.Context, Android.Resource.Layout.SimpleListItem1, items);
            }
        }
    }
}
