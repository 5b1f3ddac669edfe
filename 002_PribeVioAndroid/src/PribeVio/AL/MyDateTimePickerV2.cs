/*
 * Create builds the dialog without showing it, so the caller must show it. On Set the text is
 * parsed, checked against maxDate, reformatted with the same pattern and handed to listeners added
 * through AddOnChangeDateListener. Cancel only closes the dialog and raises nothing.
 */
using System;
using System.Globalization;

using Android.App;
using Android.Widget;

namespace PribeVio.AL
{
    /// <summary>
    /// Asks the user for a date, or a date and time, no later than a given date; hands the value back as text
    /// </summary>
    public class MyDateTimePickerV2
    {
        public class OnChangeDateEventArgs : EventArgs
        {
            public string value;
        }

        /// <summary>
        /// Private, so listeners can be added only through AddOnChangeDateListener and can never be
        /// removed.
        /// </summary>
        private event EventHandler<OnChangeDateEventArgs> OnChangeDate = delegate { };

        private Activity _activity;
        private string _format;
        private DateTime _date;
        private DateTime _maxDate;

        /// <param name="showTime">pick the time as well as the date</param>
        /// <param name="date">the value the picker opens with</param>
        /// <param name="maxDate">the latest value accepted</param>
        public MyDateTimePickerV2(Activity activity, bool showTime, DateTime date, DateTime maxDate)
        {
            _activity = activity;
            _format = showTime ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd";
            _date = date;
            _maxDate = maxDate;
        }

        public void AddOnChangeDateListener(EventHandler<OnChangeDateEventArgs> listener)
        {
            OnChangeDate += listener;
        }

        public Dialog Create(string title, bool cancelable)
        {
            Dialog dialog = new Dialog(_activity);
            dialog.SetTitle(title);
            // When false, the back key and outside taps don't close the dialog, leaving Set and
            // Cancel as the only ways out.
            dialog.SetCancelable(cancelable);
            dialog.SetContentView(Resource.Layout.ic_datetimepicker);

            EditText txtDate = dialog.FindViewById<EditText>(Resource.Id.txtDateTimePicker);
            txtDate.Text = _date.ToString(_format);

            dialog.FindViewById<Button>(Resource.Id.btnDateTimeSet).Click += (sender, e) =>
            {
                DateTime date;
                // The full parsed value, time included, is compared with _maxDate. A date typed
                // without a time parses as midnight, so with maxDate set to now, today's date
                // passes.
                if (!DateTime.TryParse(txtDate.Text.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out date) || date > _maxDate)
                {
                    Toast.MakeText(_activity, "Please enter a date as " + _format + ", not after " + _maxDate.ToString("yyyy-MM-dd"), ToastLength.Short).Show();
                    return;
                }
                dialog.Dismiss();
                // Reformatting with _format drops any time typed when showTime was false.
                OnChangeDate(this, new OnChangeDateEventArgs() { value = date.ToString(_format) });
            };
            dialog.FindViewById<Button>(Resource.Id.btnDateTimeCancel).Click += (sender, e) =>
            {
                dialog.Dismiss();
            };

            return dialog;
        }
    }
}
