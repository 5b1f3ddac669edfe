using System;

using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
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

        /// <summary>
        /// a touch that ends on one of the compound drawables raises OnDrawableTouched with its side
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            // Only the finger lifting counts, so a touch that starts elsewhere but ends over a
            // drawable still fires.
            if (e.Action == MotionEventActions.Up)
            {
                // Android returns the four drawables in the order left, top, right, bottom. A null
                // slot means that side has no drawable.
                Drawable[] drawables = GetCompoundDrawables();
                DrawableTouchedEventArgs.DrawableArea? area = null;

                // The hit zone is the whole padding band on that side, not just the drawable's
                // bounds. Sides are tried left, top, right, bottom and the first hit wins, so a
                // corner touch reports LEFT or TOP.
                if (drawables[0] != null && e.GetX() <= TotalPaddingLeft)
                {
                    area = DrawableTouchedEventArgs.DrawableArea.LEFT;
                }
                else if (drawables[1] != null && e.GetY() <= TotalPaddingTop)
                {
                    area = DrawableTouchedEventArgs.DrawableArea.TOP;
                }
                else if (drawables[2] != null && e.GetX() >= Width - TotalPaddingRight)
                {
                    area = DrawableTouchedEventArgs.DrawableArea.RIGHT;
                }
                else if (drawables[3] != null && e.GetY() >= Height - TotalPaddingBottom)
                {
                    area = DrawableTouchedEventArgs.DrawableArea.BOTTOM;
                }

                if (area != null)
                {
                    OnDrawableTouched(this, new DrawableTouchedEventArgs { TouchedArea = area.Value });
                }
            }

            // The base handler still gets every touch afterwards, so normal text handling is kept
            // alongside the event.
            return base.OnTouchEvent(e);
        }
    }
}
