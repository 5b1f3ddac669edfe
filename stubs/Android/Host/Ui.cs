// Stand-in for the user's hands and eyes on a device: what the host does to the screen (tap, type, pick a row,
// open the menu, answer a dialog, press back) and what it sees (the screen as text). Everything runs on the UI thread.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Android.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Android.Host
{
    /// <summary>
    /// Each action runs on the UI thread through Looper.Invoke and returns null on success or else
    /// an error message. Find takes the top dialog of the top activity, or else the activity, and
    /// builds the rows of its shown lists. It then matches a view by its exact id name, or else by
    /// id or trimmed text in any case, and takes the Nth shown match for NAME#N. Screen writes the
    /// activity, menus, tabs, views, dialogs and last toast as text, with at most 50 rows a list,
    /// and numbers shown views that share an id so that NAME#N reaches them. A sub-menu opened
    /// through Menu is searched by the next Menu and closed by Back, but only while its activity
    /// stays on top.
    /// </summary>
    public static class Ui
    {
        const int MaxRows = 50;

        /// <summary>The window the user can touch: the top dialog of the top activity, else the activity.</summary>
        static object Window()
        {
            Activity a = Launcher.Top;
            return (object)Launcher.Dialogs.LastOrDefault(d => d.Owner == a || d.Owner == null) ?? a;
        }

        static View Root(object window)
        {
            Dialog d = window as Dialog;
            return d != null ? d.Content : ((Activity)window).Content;
        }

        /// <summary>A shown view of the top window by id name, else by its text.</summary>
        static View Find(string name, out string error)
        {
            error = null;
            object w = Window();
            View root = w == null ? null : Root(w);
            if (root == null)
            {
                error = "nothing on screen";
                return null;
            }
            if (w is AdapterView == false)
                foreach (AdapterView l in root.Tree().OfType<AdapterView>().Where(x => x.Shown).ToList())
                    l.MakeRows();
            int n = 1, hash = name.LastIndexOf('#');
            if (hash > 0 && int.TryParse(name.Substring(hash + 1), out n))
                name = name.Substring(0, hash);
            else
                n = 1;
            // ids as Android matches them (exact case); by any case or by text only where no id has that name
            List<View> all = root.Tree().Where(v => v.Id != 0 && ResTable.Name(v.Id) == name).ToList();
            if (all.Count == 0)
                all = root.Tree().Where(v => (v.Id != 0 && string.Equals(ResTable.Name(v.Id), name, StringComparison.OrdinalIgnoreCase))
                    || (v is TextView && string.Equals(((TextView)v).Text.Trim(), name.Trim(), StringComparison.OrdinalIgnoreCase))).ToList();
            View found = all.Where(v => v.Shown).Skip(n - 1).FirstOrDefault();
            if (found == null)
                error = all.Count > 0 ? name + (n > 1 ? " #" + n : "") + " is not shown" : "no view " + name;
            return found;
        }

        static string Run(Func<string> f)
        {
            return Looper.Invoke(f);
        }

        public static string Click(string target)
        {
            return Run(() =>
            {
                string error;
                View v = Find(target, out error);
                if (v == null)
                {
                    Activity a = Launcher.Top;
                    ActionBar.Tab tab = a == null ? null : a.ActionBar.Tabs.FirstOrDefault(t => string.Equals(t.Text, target, StringComparison.OrdinalIgnoreCase));
                    if (tab == null)
                        return error;
                    tab.Select();
                    return null;
                }
                if (!v.Enabled)
                    return target + " is disabled";
                if (v is EditText)
                    v.RequestFocus();
                v.PerformClick();
                return null;
            });
        }

        /// <summary>The user clears the field and types text into it, one character at a time.</summary>
        public static string Type(string target, string text)
        {
            return Run(() =>
            {
                string error;
                TextView v = Find(target, out error) as TextView;
                if (v == null)
                    return error ?? target + " is not a text field";
                if (!v.Enabled)
                    return target + " is disabled";
                v.RequestFocus();
                if (v.Text.Length > 0)
                    v.Text = "";
                foreach (char c in text)
                    v.Text += c;
                return null;
            });
        }

        /// <summary>A finger drawn over the view through the points "X,Y" (down at the first, up at the last).</summary>
        public static string Touch(string target, string points)
        {
            return Run(() =>
            {
                string error;
                View v = Find(target, out error);
                if (v == null)
                    return error;
                List<float[]> xy = new List<float[]>();
                foreach (string p in points.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] n = p.Split(',');
                    float x, y;
                    if (n.Length != 2 || !float.TryParse(n[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                        || !float.TryParse(n[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                        return "touch ID X,Y [X,Y ...]";
                    xy.Add(new[] { x, y });
                }
                if (xy.Count == 0)
                    return "touch ID X,Y [X,Y ...]";
                for (int i = 0; i < xy.Count; i++)
                    v.DispatchTouch(new MotionEvent(i == 0 ? MotionEventActions.Down : MotionEventActions.Move, xy[i][0], xy[i][1]));
                v.DispatchTouch(new MotionEvent(MotionEventActions.Up, xy[xy.Count - 1][0], xy[xy.Count - 1][1]));
                return null;
            });
        }

        public static string Item(string target, int position, bool longClick)
        {
            return Run(() =>
            {
                string error;
                View found = Find(target, out error);
                AutoCompleteTextView c = found as AutoCompleteTextView;
                AdapterView v = found as AdapterView;
                if (v == null && (c == null || !c.IsPopupShowing))
                    return error ?? target + (c != null ? " shows no choices (tap it)" : " is not a list");
                IAdapter adapter = v != null ? v.RawAdapter : c.Adapter;
                int n = adapter == null ? 0 : adapter.Count;
                if (position < 0 || position >= n)
                    return target + " has no row " + position + " (" + n + " rows)";
                if (!found.Enabled)
                    return target + " is disabled";
                if (c != null)
                {
                    c.Pick(position);
                    return null;
                }
                AbsSpinner s = v as AbsSpinner;
                if (s != null)
                {
                    s.SetSelection(position);
                    return null;
                }
                v.MakeRows();
                AbsListView l = v as AbsListView;
                if (!longClick && l != null && l.ChoiceMode != ChoiceMode.None)
                    l.SetItemChecked(position, l.ChoiceMode == ChoiceMode.Single || !l.IsItemChecked(position));
                if (longClick)
                    v.RaiseItemLongClick(position);
                else
                    v.RaiseItemClick(position);
                return null;
            });
        }

        public static string Menu(string name)
        {
            return Run(() =>
            {
                Activity a = Launcher.Top;
                if (a == null)
                    return "no activity";
                if (string.Equals(name, "home", StringComparison.OrdinalIgnoreCase))
                {
                    a.OnOptionsItemSelected(new MenuItem(Android.Resource.Id.Home, "home"));
                    return null;
                }
                Android.Views.Menu open = OpenSubMenu;
                _subMenu = null;
                MenuItem item = MenuItem(open, name) ?? MenuItem(a.OptionsMenu, name);
                if (item == null)
                    return "no menu item " + name;
                if (!item.Enabled)
                    return name + " is disabled";
                a.OnOptionsItemSelected(item);
                if (item.SubMenu != null)
                {
                    _subMenu = item.SubMenu;
                    _subMenuOwner = a;
                }
                return null;
            });
        }

        /// <summary>The sub-menu that the user opened by its item (as on a device, after the item is reported to the activity).</summary>
        static Android.Views.Menu _subMenu;
        static Activity _subMenuOwner;

        static Android.Views.Menu OpenSubMenu { get { return _subMenuOwner == Launcher.Top ? _subMenu : null; } }

        static MenuItem MenuItem(Android.Views.Menu menu, string name)
        {
            return menu == null ? null : menu.Items.FirstOrDefault(i => i.Visible
                && (string.Equals(ResTable.Name(i.ItemId), name, StringComparison.OrdinalIgnoreCase) || string.Equals(i.Title, name, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>A dialog button: by its text, or positive/negative/neutral.</summary>
        public static string Dialog(string button)
        {
            return Run(() =>
            {
                Dialog d = Window() as Dialog;
                if (d == null)
                    return "no dialog";
                AlertDialog alert = d as AlertDialog;
                int which = Array.IndexOf(new[] { "positive", "negative", "neutral" }, button.ToLowerInvariant());
                if (alert != null)
                    foreach (KeyValuePair<int, KeyValuePair<string, Action>> b in alert.Buttons)
                        if (b.Key == -1 - which || string.Equals(b.Value.Key, button, StringComparison.OrdinalIgnoreCase))
                        {
                            alert.Press(b.Key);
                            return null;
                        }
                Button v = d.Content == null ? null : d.Content.Tree().OfType<Button>()
                    .FirstOrDefault(x => x.Shown && string.Equals(x.Text.Trim(), button, StringComparison.OrdinalIgnoreCase));
                if (v == null)
                    return "the dialog has no button " + button;
                if (!v.Enabled)
                    return button + " is disabled";
                v.PerformClick();
                return null;
            });
        }

        public static string Back()
        {
            return Run(() =>
            {
                if (OpenSubMenu != null)
                {
                    _subMenu = null;
                    return null;
                }
                Dialog d = Window() as Dialog;
                if (d != null)
                {
                    if (!d.Cancelable)
                        return "the dialog cannot be cancelled";
                    d.Cancel();
                    return null;
                }
                if (Launcher.Top == null)
                    return "no activity";
                Launcher.Top.OnBackPressed();
                return null;
            });
        }

        /// <summary>Waits until the UI thread is idle and no progress dialog is up; false after timeoutSeconds.</summary>
        public static bool Wait(int timeoutSeconds)
        {
            return Looper.WaitIdle(500, timeoutSeconds * 1000, () => Launcher.Dialogs.Any(d => d is ProgressDialog && d.IsShowing));
        }

        /// <summary>Waits until the screen shows text (e.g. a view's id or a dialog title); false after timeoutSeconds.</summary>
        public static bool WaitFor(string text, int timeoutSeconds)
        {
            for (DateTime end = DateTime.UtcNow.AddSeconds(timeoutSeconds); DateTime.UtcNow < end; System.Threading.Thread.Sleep(100))
                if (Screen().Contains(text))
                    return true;
            return false;
        }

        /// <summary>The screen as text: the activity, its menu and tabs, its views, open dialogs, the last toast.</summary>
        public static string Screen()
        {
            return Run(() =>
            {
                StringBuilder sb = new StringBuilder();
                Activity a = Launcher.Top;
                if (a == null)
                    return "no activity\n";
                sb.Append("activity ").Append(a is ExternalActivity ? "(external)" : a.GetType().Name).Append(" \"").Append(a.ActionBar.Title ?? a.Title).Append("\"\n");
                MenuLine(sb, "menu: ", a.OptionsMenu);
                MenuLine(sb, "submenu: ", OpenSubMenu);
                if (a.ActionBar.Tabs.Count > 0)
                    sb.Append("tabs: ").Append(string.Join(" ", a.ActionBar.Tabs.Select(t => t == a.ActionBar.SelectedTab ? "[" + t.Text + "]" : t.Text))).Append('\n');
                _ordinals = Ordinals(a.Content);
                Views(sb, a.Content, "  ");
                foreach (Dialog d in Launcher.Dialogs.Where(d => d.Owner == a || d.Owner == null).ToList())
                {
                    sb.Append(d is ProgressDialog ? "progress" : "dialog").Append(" \"").Append(d.TitleText).Append("\"\n");
                    AlertDialog alert = d as AlertDialog;
                    if (alert != null && alert.Message != null)
                        sb.Append("  ").Append(Quote(alert.Message)).Append('\n');
                    _ordinals = Ordinals(d.Content);
                    Views(sb, d.Content, "  ");
                    if (alert != null && alert.Buttons.Count > 0)
                        sb.Append("  buttons: ").Append(string.Join(" | ", alert.Buttons.Values.Select(b => b.Key))).Append('\n');
                }
                if (Launcher.LastToast != null)
                    sb.Append("toast: ").Append(Quote(Launcher.LastToast)).Append('\n');
                return sb.ToString();
            });
        }

        static void MenuLine(StringBuilder sb, string label, Android.Views.Menu menu)
        {
            if (menu != null && menu.Items.Any(i => i.Visible))
                sb.Append(label).Append(string.Join(", ", menu.Items.Where(i => i.Visible)
                    .Select(i => (ResTable.Name(i.ItemId) ?? "-") + " \"" + i.Title + "\"" + (i.Enabled ? "" : " (disabled)")))).Append('\n');
        }

        static Dictionary<View, int> _ordinals = new Dictionary<View, int>();

        /// <summary>Views that share an id with other shown views of a window: their place among them (NAME#2, ...).</summary>
        static Dictionary<View, int> Ordinals(View root)
        {
            Dictionary<View, int> d = new Dictionary<View, int>();
            if (root != null)
                foreach (IGrouping<int, View> g in root.Tree().Where(v => v.Id != 0 && v.Shown).GroupBy(v => v.Id).Where(g => g.Count() > 1))
                {
                    int i = 0;
                    foreach (View v in g)
                        d[v] = ++i;
                }
            return d;
        }

        static void Views(StringBuilder sb, View v, string indent)
        {
            if (v == null || !v.Shown && v.Parent != null)
                return;
            if (v.Visibility != ViewStates.Visible)
                return;
            AdapterView list = v as AdapterView;
            if (list != null)
            {
                List(sb, list, indent);
                return;
            }
            ViewGroup g = v as ViewGroup;
            if (g != null)
            {
                if ((g.HasClick || g is WebView) && g.Id != 0)
                    sb.Append(indent).Append(Describe(g)).Append('\n');
                foreach (View c in g.Children.ToList())
                    if (g.ShowsChild(c))
                        Views(sb, c, indent);
                return;
            }
            if (v.Id != 0 || (v is TextView && ((TextView)v).Text.Length > 0))
                sb.Append(indent).Append(Describe(v)).Append('\n');
            AutoCompleteTextView combo = v as AutoCompleteTextView;
            if (combo != null && combo.IsPopupShowing)
                for (int i = 0; i < combo.Adapter.Count && i < MaxRows; i++)
                    sb.Append(indent).Append("  [").Append(i).Append("] ").Append(RowText(combo.Adapter.GetView(i, null, null))).Append('\n');
        }

        static void List(StringBuilder sb, AdapterView list, string indent)
        {
            int n = list.RawAdapter == null ? 0 : list.RawAdapter.Count;
            sb.Append(indent).Append(Describe(list));
            AbsSpinner s = list as AbsSpinner;
            if (s != null)
            {
                sb.Append(" ").Append(s.SelectedItemPosition).Append(" of ").Append(n).Append('\n');
                ISpinnerAdapter a = (ISpinnerAdapter)list.RawAdapter;
                for (int i = 0; i < n && i < MaxRows; i++)
                    sb.Append(indent).Append(i == s.SelectedItemPosition ? " *[" : "  [").Append(i).Append("] ").Append(RowText(a.GetDropDownView(i, null, list))).Append('\n');
                return;
            }
            sb.Append(" ").Append(n).Append(" rows\n");
            List<View> rows = list.MakeRows();
            AbsListView l = list as AbsListView;
            for (int i = 0; i < rows.Count && i < MaxRows; i++)
                sb.Append(indent).Append(l != null && l.IsItemChecked(i) ? " *[" : "  [").Append(i).Append("] ").Append(RowText(rows[i])).Append('\n');
            if (rows.Count > MaxRows)
                sb.Append(indent).Append("  ... ").Append(rows.Count - MaxRows).Append(" more\n");
        }

        static string RowText(View row)
        {
            if (row == null)
                return "";
            return string.Join(" | ", row.Tree().Where(v => v.Visibility == ViewStates.Visible && !(v is ViewGroup) && (v is TextView || v.Id != 0))
                .Where(v => IsShownIn(v, row)).Select(v => v is TextView ? Short(v) : ResTable.Name(v.Id)).Where(t => t.Length > 0));
        }

        static bool IsShownIn(View v, View row)
        {
            for (View x = v; x != null && x != row; x = x.Parent)
                if (x.Visibility != ViewStates.Visible || (x.Parent != null && !x.Parent.ShowsChild(x)))
                    return false;
            return true;
        }

        static string Short(View v)
        {
            TextView t = (TextView)v;
            string s = t.Text.Trim();
            if (v is CompoundButton)
                s = (((CompoundButton)v).Checked ? "[x] " : "[ ] ") + s;
            else if (v is CheckedTextView)
                s = (((CheckedTextView)v).Checked ? "[x] " : "[ ] ") + s;
            return s.Replace("\n", " ").Trim();
        }

        static string Describe(View v)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(v.Id != 0 ? ResTable.Name(v.Id) ?? v.Id.ToString() : "-");
            int n;
            if (_ordinals.TryGetValue(v, out n))
                sb.Append('#').Append(n);
            sb.Append(' ').Append(v.GetType().Name);
            TextView t = v as TextView;
            if (t != null)
            {
                sb.Append(' ').Append(Quote(t.Text));
                if (t.Text.Length == 0 && !string.IsNullOrEmpty(t.Hint))
                    sb.Append(" hint=").Append(Quote(t.Hint));
            }
            if (v is CompoundButton)
                sb.Append(((CompoundButton)v).Checked ? " [x]" : " [ ]");
            if (v is CheckedTextView)
                sb.Append(((CheckedTextView)v).Checked ? " [x]" : " [ ]");
            if (v is ProgressBar)
                sb.Append(' ').Append(((ProgressBar)v).Progress);
            if (v is WebView)
                sb.Append(" url=").Append(((WebView)v).Url).Append(' ').Append(Quote(((WebView)v).PageText));
            if (!v.Enabled)
                sb.Append(" (disabled)");
            if (v.IsFocused)
                sb.Append(" (focused)");
            return sb.ToString();
        }

        static string Quote(string s)
        {
            return "\"" + (s ?? "").Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\"", "\\\"") + "\"";
        }
    }
}
