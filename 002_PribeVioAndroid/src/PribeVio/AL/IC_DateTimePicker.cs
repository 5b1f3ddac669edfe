/*
 * Opens a dialog with one text field for the value. On Set the text is parsed and OnDateTimeSet is
 * raised with the caller's ResourceID; on Cancel the event is raised with Cancelled true. Because
 * the ResourceID comes back, one handler can serve several fields.
 */
using System;
using System.Globalization;

using Android.App;
using Android.Widget;

namespace PribeVio.AL
{
    /// <summary>
    /// Asks the user for a date (and time); an empty value clears the date
    /// </summary>
    public class IC_DateTimePicker
    {
        public class DateTimeSetEventArgs : EventArgs
        {
            public int ResourceID { get; set; }
            public DateTime Date { get; set; }
            public bool Cancelled { get; set; }
        }

        public delegate void DateTimeSet(object sender, DateTimeSetEventArgs e);
        public event DateTimeSet OnDateTimeSet = delegate { };

        private Activity _activity;
        private int _resourceID;
        private string _date;

        /// <param name="resourceID">the caller's tag for the value being picked, handed back in the event</param>
        /// <param name="date">the current value, empty when none</param>
        /// <param name="defaultNull">start empty when there is no value yet</param>
        public IC_DateTimePicker(Activity activity, int resourceID, string date, bool defaultNull = false)
        {
            _activity = activity;
            _resourceID = resourceID;
            // Without a value the field opens with today's date in yyyy-MM-dd, unless defaultNull
            // asks for it to open empty.
            _date = string.IsNullOrEmpty(date) && !defaultNull ? DateTime.Now.ToString("yyyy-MM-dd") : date;
        }

        public void Show()
        {
            Dialog dialog = new Dialog(_activity);
            dialog.SetTitle("Set Date");
            dialog.SetContentView(Resource.Layout.ic_datetimepicker);

            EditText txtDate = dialog.FindViewById<EditText>(Resource.Id.txtDateTimePicker);
            txtDate.Text = _date ?? string.Empty;

            dialog.FindViewById<Button>(Resource.Id.btnDateTimeSet).Click += (sender, e) =>
            {
                // Stays DateTime.MinValue when the field is left blank, which is how a cleared
                // date reaches the handler with Cancelled false.
                DateTime date = DateTime.MinValue;
                // Parsed with the invariant culture, so the same text means the same date on every
                // device locale; unparsable text keeps the dialog open and shows a hint.
                if (txtDate.Text.Trim().Length > 0 && !DateTime.TryParse(txtDate.Text.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                {
                    Toast.MakeText(_activity, "Please enter a date as yyyy-MM-dd", ToastLength.Short).Show();
                    return;
                }
                dialog.Dismiss();
                OnDateTimeSet(this, new DateTimeSetEventArgs() { ResourceID = _resourceID, Date = date });
            };
            dialog.FindViewById<Button>(Resource.Id.btnDateTimeCancel).Click += (sender, e) =>
            {
                dialog.Dismiss();
                // Date is left at its default here, so handlers should check Cancelled before
                // reading it.
                OnDateTimeSet(this, new DateTimeSetEventArgs() { ResourceID = _resourceID, Cancelled = true });
            };

            dialog.Show();
        }
    }
}
