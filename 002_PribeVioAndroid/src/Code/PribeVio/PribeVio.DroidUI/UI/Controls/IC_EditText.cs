using System;

using Android.Content;
using Android.Util;
using Android.Widget;

namespace PribeVio.AL
{
    /// <summary>
    /// A text field with drawables the user can touch (e.g. a clear icon)
    /// </summary>
    public class IC_EditText : EditText
    {
        public class DrawableTouchedEventArgs : EventArgs
        {
            public enum DrawableArea { LEFT, TOP, RIGHT, BOTTOM }

            public DrawableArea TouchedArea { get; set; }
        }

        /// <summary>
        /// raised when the user touches one of the field's drawables
        /// </summary>
        public event EventHandler<DrawableTouchedEventArgs> OnDrawableTouched = delegate { };

        public IC_EditText(Context context) : base(context)
        {
        }

        public IC_EditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
