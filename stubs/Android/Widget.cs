// Stand-in for android.widget (Android.Widget): text, buttons, check boxes, lists and spinners that keep their
// state and raise the app's events; adapters produce rows through the app's own GetView; toasts go to the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Host;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Views.Animations;

namespace Android.Widget
{
    public class TextView : View
    {
        // the stand-in draws nothing: a compound drawable takes this many pixels at its side
        const int DrawableSize = 48;

        string _text = "";
        IInputFilter[] _filters = new IInputFilter[0];
        Drawable[] _drawables = new Drawable[4];

        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public string Text
        {
            get { return _text; }
            set
            {
                string old = _text;
                string text = value ?? "";
                foreach (InputFilterLengthFilter f in _filters.OfType<InputFilterLengthFilter>())
                    if (text.Length > f.Max)
                        text = text.Substring(0, f.Max);
                BeforeTextChanged?.Invoke(this, new TextChangedEventArgs(old, 0, old.Length, text.Length));
                _text = text;
                TextChanged?.Invoke(this, new TextChangedEventArgs(text, 0, old.Length, text.Length));
            }
        }

        public string Hint { get; set; }
        public GravityFlags Gravity { get; set; }
        public InputTypes InputType { get; set; } = InputTypes.ClassText;
        public IMovementMethod MovementMethod { get; set; }
        /// <summary>
        /// Counts only the lines split at '\n', with no wrapping, unlike Android, where the count
        /// comes from the laid-out text, so long lines that wrap add lines there.
        /// </summary>
        public int LineCount { get { return _text.Split('\n').Length; } }
        public Layout Layout { get { return new Layout(); } }

        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<TextChangedEventArgs> BeforeTextChanged;

        public void SetFilters(IInputFilter[] filters) { _filters = filters ?? new IInputFilter[0]; }
        public void SetTextColor(Color color) { }
        public void SetTypeface(Typeface tf, TypefaceStyle style) { }
        public void SetCompoundDrawables(Drawable left, Drawable top, Drawable right, Drawable bottom) { _drawables = new[] { left, top, right, bottom }; }
        public Drawable[] GetCompoundDrawables() { return (Drawable[])_drawables.Clone(); }
        /// <summary>
        /// Only the drawable's fixed size is counted here, unlike Android, where total padding also
        /// includes the view's own padding and the drawable padding.
        /// </summary>
        public int TotalPaddingLeft { get { return _drawables[0] == null ? 0 : DrawableSize; } }
        public int TotalPaddingTop { get { return _drawables[1] == null ? 0 : DrawableSize; } }
        public int TotalPaddingRight { get { return _drawables[2] == null ? 0 : DrawableSize; } }
        public int TotalPaddingBottom { get { return _drawables[3] == null ? 0 : DrawableSize; } }
        /// <summary>
        /// Ignored here, so LineCount still counts every '\n', unlike Android, where single-line
        /// mode keeps the text on one line.
        /// </summary>
        public void SetSingleLine(bool singleLine) { }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public EditText(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        /// <summary>
        /// Does nothing here, unlike Android, which moves the cursor and throws when the index is
        /// outside the text.
        /// </summary>
        public void SetSelection(int index) { }
    }

    /// <summary>A text field that offers its adapter's rows in a drop-down; a picked row's text becomes the field's.</summary>
    public class AutoCompleteTextView : EditText
    {
        public AutoCompleteTextView(Context context) : base(context) { }
        public AutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public IListAdapter Adapter { get; set; }
        internal bool IsPopupShowing { get; private set; }
        public void ShowDropDown() { IsPopupShowing = Adapter != null; }

        internal void Pick(int position)
        {
            Text = Adapter.GetItem(position).ToString();
            IsPopupShowing = false;
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class CheckedTextView : TextView
    {
        public CheckedTextView(Context context) : base(context) { }
        public bool Checked { get; set; }
    }

    public abstract class CompoundButton : Button
    {
        bool _checked;

        protected CompoundButton(Context context) : base(context) { }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value)
                    return;
                _checked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
                OnCheckedChanged();
            }
        }

        /// <summary>After the app's listener, like the widget listener a RadioGroup puts on its buttons.</summary>
        internal virtual void OnCheckedChanged()
        {
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        internal override void OnClickAction()
        {
            Checked = !Checked;
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }

        internal override void OnClickAction()
        {
            Checked = true;
        }

        /// <summary>A RadioGroup keeps one of its buttons checked: checking one, by a tap or by the app, unchecks the others.</summary>
        internal override void OnCheckedChanged()
        {
            if (Checked && Parent is RadioGroup)
                foreach (RadioButton r in Parent.Children.OfType<RadioButton>().Where(r => r != this))
                    r.Checked = false;
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public Drawable Drawable { get; private set; }
        /// <summary>
        /// Stores a new blank Drawable whatever the resource id, unlike Android, which loads the
        /// drawable that the resource names.
        /// </summary>
        public void SetImageResource(int resId) { Drawable = new Drawable(); }
        public void SetImageDrawable(Drawable drawable) { Drawable = drawable; }
        public void SetImageBitmap(Bitmap bm) { Drawable = new Drawable(); }
        public void SetAdjustViewBounds(bool adjustViewBounds) { }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        /// <summary>
        /// Stores any value, unlike Android, where progress is clamped to the range from zero to
        /// the bar's maximum.
        /// </summary>
        public int Progress { get; set; }
    }

    public abstract class AbsSeekBar : ProgressBar
    {
        protected AbsSeekBar(Context context) : base(context) { }
    }

    public class SeekBar : AbsSeekBar
    {
        public SeekBar(Context context) : base(context) { }
        /// <summary>
        /// Nothing in this stub raises this event, unlike Android, which raises it when the user
        /// lets go of the thumb.
        /// </summary>
        public event EventHandler<StopTrackingTouchEventArgs> StopTrackingTouch;

        public class StopTrackingTouchEventArgs : EventArgs
        {
        }
    }

    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Orientation Orientation { get; set; }
    }

    public class TableLayout : LinearLayout
    {
        public TableLayout(Context context) : base(context) { }
    }

    public class TableRow : LinearLayout
    {
        public TableRow(Context context) : base(context) { }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context) { }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
    }

    public class AbsoluteLayout : ViewGroup
    {
        public AbsoluteLayout(Context context) : base(context) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public void SmoothScrollTo(int x, int y) { }
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
    }

    /// <summary>Shows one child at a time.</summary>
    public class ViewAnimator : FrameLayout
    {
        public ViewAnimator(Context context) : base(context) { }
        /// <summary>
        /// Stores any value, unlike Android, which wraps an index past the last child to the first
        /// and a negative index to the last.
        /// </summary>
        public int DisplayedChild { get; set; }
        public Animation InAnimation { get; set; }
        public Animation OutAnimation { get; set; }
        public void ShowNext() { DisplayedChild = (DisplayedChild + 1) % Math.Max(1, Children.Count); }
        public void ShowPrevious() { DisplayedChild = (DisplayedChild + Children.Count - 1) % Math.Max(1, Children.Count); }
        internal override bool ShowsChild(View child) { return Children.IndexOf(child) == DisplayedChild; }
    }

    public class ViewFlipper : ViewAnimator
    {
        public ViewFlipper(Context context) : base(context) { }
    }

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        readonly string _text;

        Toast(string text) { _text = text; }

        public static Toast MakeText(Context context, string text, ToastLength duration) { return new Toast(text); }
        public static Toast MakeText(Context context, int resId, ToastLength duration) { return new Toast(ResTable.String(resId)); }

        public void Show()
        {
            Launcher.OnToast(_text);
        }
    }

    #region adapters

    public interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter
    {
    }

    public interface ISpinnerAdapter : IAdapter
    {
        View GetDropDownView(int position, View convertView, ViewGroup parent);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        internal event Action Changed;

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            return GetView(position, convertView, parent);
        }

        public void NotifyDataSetChanged()
        {
            Changed?.Invoke();
        }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }

        public override Java.Lang.Object GetItem(int position)
        {
            return Java.Lang.Object.Box(this[position]);
        }
    }

    /// <summary>Rows from a list of objects, each shown as its ToString in the layout's TextView.</summary>
    public class ArrayAdapter : BaseAdapter
    {
        internal readonly List<object> Items = new List<object>();
        readonly int _resource;
        int _dropDownResource;

        public ArrayAdapter(Context context, int textViewResourceId)
        {
            Context = context;
            _resource = _dropDownResource = textViewResourceId;
        }

        public ArrayAdapter(Context context, int textViewResourceId, IList objects) : this(context, textViewResourceId)
        {
            foreach (object o in objects)
                Items.Add(o);
        }

        public Context Context { get; }
        public override int Count { get { return Items.Count; } }
        public override Java.Lang.Object GetItem(int position) { return Java.Lang.Object.Box(Items[position]); }
        public override long GetItemId(int position) { return position; }
        public int GetPosition(Java.Lang.Object item) { return Items.FindIndex(o => Equals(o, Java.Lang.Object.Unbox(item))); }
        public void SetDropDownViewResource(int resource) { _dropDownResource = resource; }
        public virtual void Add(Java.Lang.Object @object) { Items.Add(Java.Lang.Object.Unbox(@object)); NotifyDataSetChanged(); }
        public virtual void AddAll(ICollection collection) { foreach (object o in collection) Items.Add(Java.Lang.Object.Unbox(o as Java.Lang.Object) ?? o); NotifyDataSetChanged(); }
        public virtual void AddAll(params Java.Lang.Object[] items) { AddAll((ICollection)items); }

        public override View GetView(int position, View convertView, ViewGroup parent) { return Row(_resource, position, convertView); }
        public override View GetDropDownView(int position, View convertView, ViewGroup parent) { return Row(_dropDownResource, position, convertView); }

        View Row(int resource, int position, View convertView)
        {
            View v = convertView ?? LayoutInflater.From(Context).Inflate(resource, null, false);
            // Searches the row for its first TextView when the root is not one, unlike Android,
            // which throws when no text field id was given and the root is not a TextView.
            TextView t = v as TextView ?? (TextView)v.Find(x => x is TextView);
            t.Text = Convert.ToString(Items[position]);
            return v;
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId) : base(context, textViewResourceId) { }
        public ArrayAdapter(Context context, int textViewResourceId, T[] objects) : base(context, textViewResourceId, objects) { }
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId, objects.ToList()) { }
    }

    public class SimpleAdapter : BaseAdapter
    {
        /// <summary>
        /// Always empty and shows no rows, unlike Android, whose SimpleAdapter shows one row for
        /// each map in its data.
        /// </summary>
        public override int Count { get { return 0; } }
        public override Java.Lang.Object GetItem(int position) { return null; }
        public override long GetItemId(int position) { return position; }
        public override View GetView(int position, View convertView, ViewGroup parent) { return null; }
    }

    #endregion

    #region adapter views

    /// <summary>A view that shows an adapter's rows; the rows are made through the adapter when the host looks.</summary>
    public abstract class AdapterView : ViewGroup
    {
        internal readonly List<View> Rows = new List<View>();
        IAdapter _adapter;

        protected AdapterView(Context context) : base(context) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        internal IAdapter RawAdapter
        {
            get { return _adapter; }
            set
            {
                BaseAdapter b = _adapter as BaseAdapter;
                if (b != null)
                    b.Changed -= DataChanged;
                _adapter = value;
                b = value as BaseAdapter;
                if (b != null)
                    b.Changed += DataChanged;
                Rows.Clear();
                DataChanged();
            }
        }

        internal virtual void DataChanged()
        {
        }

        public virtual int SelectedItemPosition { get { return -1; } }
        public Java.Lang.Object SelectedItem { get { int p = SelectedItemPosition; return p < 0 || _adapter == null || p >= _adapter.Count ? null : _adapter.GetItem(p); } }
        public Java.Lang.Object GetItemAtPosition(int position) { return _adapter.GetItem(position); }

        /// <summary>Makes the rows through the adapter's GetView, reusing the views made last time.</summary>
        internal virtual List<View> MakeRows()
        {
            int n = _adapter == null ? 0 : _adapter.Count;
            for (int i = 0; i < n; i++)
            {
                View old = i < Rows.Count ? Rows[i] : null;
                View row = _adapter.GetView(i, old, this);
                if (row.Parent == null)
                    row.Parent = this;
                if (i < Rows.Count)
                    Rows[i] = row;
                else
                    Rows.Add(row);
            }
            Rows.RemoveRange(n, Rows.Count - n);
            return Rows;
        }

        internal override IEnumerable<View> Tree()
        {
            return base.Tree().Concat(Rows.ToArray().SelectMany(r => r.Tree()));
        }

        internal override View Find(Func<View, bool> match)
        {
            return base.Find(match) ?? Rows.ToArray().Select(r => r.Find(match)).FirstOrDefault(v => v != null);
        }

        internal void RaiseItemClick(int position)
        {
            View row = position < Rows.Count ? Rows[position] : null;
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, row, position, _adapter.GetItemId(position)));
            if (ItemClick == null && row != null)
                row.PerformClick();
        }

        internal void RaiseItemLongClick(int position)
        {
            if (position < Rows.Count)
                Rows[position].PerformLongClick();
        }

        internal void RaiseItemSelected(int position)
        {
            if (position >= 0)
                ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, null, position, _adapter.GetItemId(position)));
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        protected AdapterView(Context context) : base(context) { }

        public virtual T Adapter
        {
            get { return (T)RawAdapter; }
            set { RawAdapter = value; }
        }
    }

    public enum ChoiceMode { None = 0, Single = 1, Multiple = 2 }

    public abstract class AbsListView : AdapterView<IListAdapter>
    {
        internal readonly HashSet<int> CheckedPositions = new HashSet<int>();

        protected AbsListView(Context context) : base(context) { }

        public ChoiceMode ChoiceMode { get; set; }
        internal bool IsItemChecked(int position) { return CheckedPositions.Contains(position); }
        public void InvalidateViews() { }
        public void SmoothScrollToPosition(int position) { }

        public void SetItemChecked(int position, bool value)
        {
            // Positions are stored even when ChoiceMode is None, unlike Android, which ignores the
            // call in that mode.
            if (ChoiceMode == ChoiceMode.Single)
                CheckedPositions.Clear();
            if (value)
                CheckedPositions.Add(position);
            else
                CheckedPositions.Remove(position);
        }

        internal override List<View> MakeRows()
        {
            List<View> rows = base.MakeRows();
            if (ChoiceMode != ChoiceMode.None)
                for (int i = 0; i < rows.Count; i++)
                {
                    CheckedTextView c = rows[i] as CheckedTextView;
                    if (c != null)
                        c.Checked = CheckedPositions.Contains(i);
                }
            return rows;
        }
    }

    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
        public int DividerHeight { get; set; }
    }

    public class GridView : AbsListView
    {
        public GridView(Context context) : base(context) { }
    }

    public abstract class AbsSpinner : AdapterView<ISpinnerAdapter>
    {
        int _selected = -1, _reported = -1;

        protected AbsSpinner(Context context) : base(context) { }

        public override int SelectedItemPosition { get { return _selected; } }

        public void SetSelection(int position)
        {
            _selected = position;
            Looper.Post(Report);
        }

        internal override void DataChanged()
        {
            int n = RawAdapter == null ? 0 : RawAdapter.Count;
            if (_selected >= n || (_selected < 0 && n > 0))
                SetSelection(n > 0 ? 0 : -1);
        }

        /// <summary>Like Android's next layout pass: tells the app of a selection it has not been told of yet.</summary>
        void Report()
        {
            if (_reported == _selected)
                return;
            _reported = _selected;
            RaiseItemSelected(_selected);
        }

        /// <summary>The one row a closed spinner shows.</summary>
        internal override List<View> MakeRows()
        {
            Rows.Clear();
            if (_selected >= 0 && RawAdapter != null && _selected < RawAdapter.Count)
            {
                View row = RawAdapter.GetView(_selected, null, this);
                row.Parent = row.Parent ?? this;
                Rows.Add(row);
            }
            return Rows;
        }
    }

    public class Spinner : AbsSpinner
    {
        public Spinner(Context context) : base(context) { }
    }

    #endregion
}
