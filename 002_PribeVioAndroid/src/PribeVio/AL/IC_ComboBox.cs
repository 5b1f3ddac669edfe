/*
 * Extends AutoCompleteTextView so that a tap opens the full list of choices set by SetAdaptor.
 * Every text change is re-raised as cmboxTextChanged with the box as sender.
 */
using System;

using Android.Content;
using Android.Text;
using Android.Util;
using Android.Widget;

namespace PribeVio.AL
{
    /// <summary>
    /// A text field whose value may be typed or picked from a list of choices
    /// </summary>
    public class IC_ComboBox : AutoCompleteTextView
    {
        private int _maxLength;
        private string[] _choices;

        public event EventHandler cmboxTextChanged = delegate { };

        public int MaxLength
        {
            get { return _maxLength; }
            set
            {
                _maxLength = value;
                // Replaces the whole filter array, so any other input filter set earlier is
                // dropped and only the length limit stays.
                SetFilters(new IInputFilter[] { new InputFilterLengthFilter(value) });
            }
        }

        public IC_ComboBox(Context context) : base(context)
        {
            TextChanged += (sender, e) => cmboxTextChanged(this, EventArgs.Empty);
            Click += (sender, e) => ShowDropDown();
        }

        public IC_ComboBox(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            TextChanged += (sender, e) => cmboxTextChanged(this, EventArgs.Empty);
            Click += (sender, e) => ShowDropDown();
        }

        public void SetAdaptor(string[] choices)
        {
            _choices = choices;
            // Typing narrows the offered choices as AutoCompleteTextView does.
            Adapter = new ArrayAdapter<string>(Context, Android.Resource.Layout.SimpleDropDownItem1Line, _choices);
        }
    }
}
