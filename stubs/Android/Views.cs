// Stand-in for android.view (Android.Views): views keep their state and raise their events when the host acts on
// them; LayoutInflater builds views from the shipped layout XML; menus are inflated from the menu XML.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Host;
using Android.OS;
using Android.Util;
using Android.Views.Animations;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        ViewStates _visibility = ViewStates.Visible;

        public View(Context context)
        {
            Context = context;
        }

        public View(Context context, IAttributeSet attrs) : this(context)
        {
        }

        public View(Context context, IAttributeSet attrs, int defStyle) : this(context)
        {
        }

        public Context Context { get; internal set; }
        public int Id { get; set; }
        public ViewGroup Parent { get; internal set; }
        public Java.Lang.Object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Clickable { get; set; }
        public bool DrawingCacheEnabled { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public ViewStates Visibility { get { return _visibility; } set { _visibility = value; } }
        public int Width { get; internal set; }
        public int Height { get; internal set; }
        public int Left { get; internal set; }
        public int Top { get; internal set; }
        public int Right { get { return Left + Width; } }
        public int Bottom { get { return Top + Height; } }
        /// <summary>
        /// Measure does nothing here, so this is whatever Height was last set to, not the result of
        /// measuring as on Android.
        /// </summary>
        public int MeasuredHeight { get { return Height; } }
        /// <summary>
        /// This is always null; on Android a view that is attached to a window has a window token.
        /// </summary>
        public IBinder WindowToken { get { return null; } }
        public bool IsFocused { get; internal set; }

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<KeyEventArgs> KeyPress;
        public event EventHandler<FocusChangeEventArgs> FocusChange;

        internal bool HasClick { get { return Click != null; } }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        public View FindViewById(int id)
        {
            return Find(v => v.Id == id);
        }

        /// <summary>The first view of this tree (this included) that matches, depth first.</summary>
        internal virtual View Find(Func<View, bool> match)
        {
            return match(this) ? this : null;
        }

        /// <summary>This view and all views below it, in layout order.</summary>
        internal virtual IEnumerable<View> Tree()
        {
            yield return this;
        }

        /// <summary>Shown on screen: visible, and so are all its parents.</summary>
        internal bool Shown
        {
            get
            {
                for (View v = this; v != null; v = v.Parent)
                    if (v.Visibility != ViewStates.Visible || (v.Parent != null && !v.Parent.ShowsChild(v)))
                        return false;
                return true;
            }
        }

        internal bool PerformClick()
        {
            OnClickAction();
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        internal virtual void OnClickAction()
        {
        }

        internal bool PerformLongClick()
        {
            LongClickEventArgs e = new LongClickEventArgs(true);
            LongClick?.Invoke(this, e);
            return LongClick != null && e.Handled;
        }

        internal bool DispatchKey(KeyEvent e)
        {
            KeyEventArgs args = new KeyEventArgs(true, e.KeyCode, e);
            KeyPress?.Invoke(this, args);
            return KeyPress != null && args.Handled;
        }

        public bool RequestFocus()
        {
            Android.App.Activity a = Context as Android.App.Activity;
            if (a != null)
                a.SetFocus(this);
            return true;
        }

        internal void SetFocused(bool focused)
        {
            if (IsFocused == focused)
                return;
            IsFocused = focused;
            FocusChange?.Invoke(this, new FocusChangeEventArgs(true, focused));
        }

        public void ClearFocus()
        {
            Android.App.Activity a = Context as Android.App.Activity;
            if (a != null && a.CurrentFocus == this)
                a.SetFocus(null);
        }

        public float GetX() { return Left; }
        public float GetY() { return Top; }
        /// <summary>
        /// These drawing, padding, scrolling, animation and measuring calls do nothing here, unlike
        /// Android, where they change how the view is drawn or laid out.
        /// </summary>
        public void SetBackgroundColor(Color color) { }
        public void SetBackgroundResource(int resid) { }
        public void SetBackgroundDrawable(Drawable d) { }
        public void SetPadding(int left, int top, int right, int bottom) { }
        public void SetWillNotDraw(bool willNotDraw) { }
        public void ScrollTo(int x, int y) { }
        public void RefreshDrawableState() { }
        public void PostInvalidate() { }
        public void StartAnimation(Animation animation) { }
        public void Measure(int widthMeasureSpec, int heightMeasureSpec) { }
        protected virtual void OnDraw(Canvas canvas) { }
        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }
        public virtual bool OnTouchEvent(MotionEvent e) { return false; }

        /// <summary>A finger on the view: laid out first (across the display) if it never was, then the touch events.</summary>
        internal void DispatchTouch(MotionEvent e)
        {
            if (Width == 0)
            {
                Point size = new Point();
                new Display().GetSize(size);
                Width = size.X;
                Height = size.Y;
                OnLayout(true, Left, Top, Right, Bottom);
            }
            OnTouchEvent(e);
        }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }

        public class KeyEventArgs : EventArgs
        {
            public KeyEventArgs(bool handled, Keycode keyCode, KeyEvent e) { Handled = handled; KeyCode = keyCode; Event = e; }
            public bool Handled { get; set; }
            public Keycode KeyCode { get; }
            public KeyEvent Event { get; }
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool handled, bool hasFocus) { Handled = handled; HasFocus = hasFocus; }
            public bool Handled { get; set; }
            public bool HasFocus { get; }
        }

        public static class MeasureSpec
        {
            /// <summary>
            /// This returns size alone; Android packs the mode into the top two bits, so a spec
            /// made here carries no mode.
            /// </summary>
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) { return size; }
        }
    }

    public class ViewGroup : View
    {
        readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public virtual void AddView(View child)
        {
            // Android throws IllegalStateException with this message; here it is
            // InvalidOperationException.
            if (child.Parent != null)
                throw new InvalidOperationException("The specified child already has a parent.");
            child.Parent = this;
            child.LayoutParameters = child.LayoutParameters ?? new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            _children.Add(child);
        }

        public void RemoveAllViews()
        {
            foreach (View c in _children)
                c.Parent = null;
            _children.Clear();
        }

        internal IList<View> Children { get { return _children; } }

        /// <summary>Whether this container shows the child (a ViewAnimator or ViewPager shows one at a time).</summary>
        internal virtual bool ShowsChild(View child)
        {
            return true;
        }

        internal override View Find(Func<View, bool> match)
        {
            if (match(this))
                return this;
            foreach (View c in _children.ToArray())
            {
                View v = c.Find(match);
                if (v != null)
                    return v;
            }
            return null;
        }

        internal override IEnumerable<View> Tree()
        {
            yield return this;
            foreach (View c in _children.ToArray())
                foreach (View v in c.Tree())
                    yield return v;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;
            public LayoutParams() { }
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }
    }

    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
    public enum MeasureSpecMode { Unspecified = 0, Exactly = 0x40000000, AtMost = unchecked((int)0x80000000) }
    public enum WindowFeatures { NoTitle = 1 }
    [Flags] public enum GravityFlags { Left = 3, Right = 5, Center = 17 }
    [Flags] public enum SoftInput { StateHidden = 2, StateAlwaysHidden = 3, AdjustPan = 0x20 }
    [Flags] public enum WindowManagerFlags { KeepScreenOn = 0x80, Fullscreen = 0x400 }
    [Flags] public enum WindowManagerLayoutParamsChanges { None = 0 }
    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }

    public enum Keycode
    {
        Back = 4, Enter = 66, ShiftLeft = 59, F6 = 136, F7 = 137, F9 = 139,
        Numpad0 = 144, Numpad1, Numpad2, Numpad3, Numpad4, Numpad5, Numpad6, Numpad7, Numpad8, Numpad9,
        NumpadEnter = 160
    }

    public enum KeyEventActions { Down = 0, Up = 1 }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
        /// <summary>
        /// This is always 0, so a key that is held down never shows up as repeating.
        /// </summary>
        public int RepeatCount { get { return 0; } }
    }

    public sealed class MotionEvent : Java.Lang.Object
    {
        readonly float _x, _y;
        internal MotionEvent(MotionEventActions action, float x, float y) { Action = action; _x = x; _y = y; }
        public MotionEventActions Action { get; internal set; }
        /// <summary>
        /// There is always one pointer here, so multi-touch never occurs.
        /// </summary>
        public int PointerCount { get { return 1; } }
        public float GetX() { return _x; }
        public float GetY() { return _y; }
    }

    public class ContextThemeWrapper : ContextWrapper
    {
    }

    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    public class Display : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay { get { return this; } }
        /// <summary>
        /// The size is fixed at 720 by 1280; on Android this is the real display's size.
        /// </summary>
        public void GetSize(Point outSize) { outSize.X = 720; outSize.Y = 1280; }
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParamsChanges CopyFrom(WindowManagerLayoutParams o)
        {
            Width = o.Width;
            Height = o.Height;
            return WindowManagerLayoutParamsChanges.None;
        }
    }

    public class Window : Java.Lang.Object
    {
        internal Window(Context context) { DecorView = new FrameLayoutView(context); }
        public View DecorView { get; }
        public IWindowManager WindowManager { get; } = new Display();
        public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();
        /// <summary>
        /// Window flags and the layout size are ignored here; on Android they change the window,
        /// for example keeping the screen on or going full screen.
        /// </summary>
        public void AddFlags(WindowManagerFlags flags) { }
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) { }
        public void SetLayout(int width, int height) { }

        sealed class FrameLayoutView : ViewGroup
        {
            public FrameLayoutView(Context c) : base(c) { }
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context _context;

        internal LayoutInflater(Context context) { _context = context; }

        public static LayoutInflater From(Context context) { return new LayoutInflater(context); }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            View v = Inflater.Inflate(_context, resource, root, attachToRoot);
            if (root != null && attachToRoot)
            {
                if (v != root)
                    root.AddView(v);
                return root;
            }
            return v;
        }
    }

    public class MenuInflater : Java.Lang.Object
    {
        readonly Context _context;

        public MenuInflater(Context context) { _context = context; }

        public void Inflate(int menuRes, IMenu menu)
        {
            Add((Menu)menu, ResTable.Xml("menu", menuRes));
        }

        static void Add(Menu menu, XElement x)
        {
            foreach (XElement e in x.Elements())
            {
                if (e.Name.LocalName == "group")
                    Add(menu, e);
                if (e.Name.LocalName != "item")
                    continue;
                MenuItem item = new MenuItem(ResTable.Ref(ResTable.Attr(e, "id")), ResTable.Text(ResTable.Attr(e, "title")));
                item.Visible = ResTable.Attr(e, "visible") != "false";
                item.Enabled = ResTable.Attr(e, "enabled") != "false";
                menu.Items.Add(item);
                foreach (XElement sub in e.Elements().Where(s => s.Name.LocalName == "menu"))
                    Add(item.SubMenu = item.SubMenu ?? new Menu(), sub);
            }
        }
    }

    public interface IMenu
    {
        IMenuItem FindItem(int id);
    }

    public interface IMenuItem
    {
        int ItemId { get; }
        IMenuItem SetTitle(string title);
        IMenuItem SetVisible(bool visible);
        IMenuItem SetEnabled(bool enabled);
        IMenuItem SetActionView(View view);
    }

    /// <summary>An options menu: its items in order; FindItem looks in their sub-menus too.</summary>
    internal sealed class Menu : Java.Lang.Object, IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();

        public IMenuItem FindItem(int id)
        {
            return Items.FirstOrDefault(i => i.ItemId == id)
                ?? Items.Where(i => i.SubMenu != null).Select(i => i.SubMenu.FindItem(id)).FirstOrDefault(i => i != null);
        }
    }

    internal sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        internal MenuItem(int id, string title) { ItemId = id; Title = title; }
        public int ItemId { get; }
        internal string Title;
        internal bool Visible = true, Enabled = true;
        internal View ActionView;
        internal Menu SubMenu;
        public IMenuItem SetTitle(string title) { Title = title; return this; }
        public IMenuItem SetVisible(bool visible) { Visible = visible; return this; }
        public IMenuItem SetEnabled(bool enabled) { Enabled = enabled; return this; }
        public IMenuItem SetActionView(View view) { ActionView = view; return this; }
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags { None = 0 }

    public class InputMethodManager : Java.Lang.Object
    {
        /// <summary>
        /// No keyboard exists here, so this always reports success.
        /// </summary>
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) { return true; }
    }
}

namespace Android.Views.Animations
{
    public class Animation : Java.Lang.Object
    {
    }

    public static class AnimationUtils
    {
        /// <summary>
        /// The id is ignored and the animation is empty; StartAnimation is a no-op too, so nothing
        /// animates.
        /// </summary>
        public static Animation LoadAnimation(Context context, int id) { return new Animation(); }
    }
}
