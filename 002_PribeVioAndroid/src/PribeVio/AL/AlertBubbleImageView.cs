using Android.Content;
using Android.Widget;

namespace PribeVio.AL
{
    /// <summary>
    /// An action icon with a small text bubble (e.g. a count) over it; no bubble when the text is null
    /// </summary>
    public class AlertBubbleImageView : ImageView
    {
        public string AlertBubbleText { get; set; }

        /// <summary>
        /// Only the Context constructor exists, so this view is built in code rather than inflated
        /// from layout XML.
        /// </summary>
        public AlertBubbleImageView(Context context) : base(context)
        {
        }
    }
}
