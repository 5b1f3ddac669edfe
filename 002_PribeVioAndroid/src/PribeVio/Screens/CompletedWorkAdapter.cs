/*
 * Shows the operation results recorded against an asset, newest first, as rows with date, result
 * badge, operation, performer and a chip label. Row taps are not handled here but raised through
 * OnOpResultSelected, which the overview activity subscribes to in order to open the completed
 * form. RestrictedView hides two table rows of each cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Graphics;
using Android.Views;
using Android.Widget;

using Core.BL;

using PribeVio.AL;

namespace PribeVio.Screens {
    public partial class act_asset_overview {
		public class CompletedWorkAdapter : BaseAdapter<vw_OpResultsByItem> {
			private List<vw_OpResultsByItem> opResultsSummaryList;
			private Android.App.Activity a;
			private List<string> _chips;

            public bool RestrictedView { get; set; }

			/// <summary>
			/// Starts with an empty handler, so the click lambda can raise the event without a null
			/// check even when nobody has subscribed.
			/// </summary>
			public event EventHandler<OpResultSelectedEventArgs> OnOpResultSelected = (object b, OpResultSelectedEventArgs c) => {
			};

			public CompletedWorkAdapter(Android.App.Activity context, List<vw_OpResultsByItem> opResultsSummaryList, List<string> chips) {
				a = context;
				// Positions refer to this sorted copy, so this[position] and the click handler see
				// the same order as the rows; the caller's list keeps its own order.
				this.opResultsSummaryList = opResultsSummaryList.OrderByDescending(x => x.CompletedDate).ToList();

				// With a null chips argument, _chips stays null and every row reads "No Chip".
				if (chips != null) {
					_chips = chips;
				}
			}

			public override long GetItemId(int position) {
				return position;
			}

			public override vw_OpResultsByItem this[int position] {
				get { return opResultsSummaryList[position]; }
			}

			public override int Count {
				get { return opResultsSummaryList.Count; }
			}

			public override View GetView(int position, View convertView, ViewGroup parent) {

				OpResultSummary opResults = new OpResultSummary() {
					OperationID = opResultsSummaryList[position].OperationID,
					Date = opResultsSummaryList[position].CompletedDate.ToString("yyyy-MM-dd"),
					Result = opResultsSummaryList[position].OperationResult,
					Description = opResultsSummaryList[position].OperationDescription,
					PerformedBy = opResultsSummaryList[position].Name,
					Alert = " -- "
				};

				string tmp_epc = string.Empty;
				if (_chips != null) {
					try {
						// Any chip string starting with "E0" marks the row "Chipped". The
						// "NOCHIPID" placeholder that the overview stores for unchipped assets
						// does not match, so such assets read "No Chip". The test runs over the
						// whole chip list, so every row of one adapter gets the same label.
						tmp_epc = _chips.Where(x => x.StartsWith("E0")).FirstOrDefault();
					} catch (Exception ex) {}
				}

				if (!string.IsNullOrEmpty(tmp_epc)) {
					opResults.Chip = "Chipped";
				} else {
					opResults.Chip = "No Chip";
				}

				View view = convertView;

				view = a.LayoutInflater.Inflate(Resource.Layout.latest_op_result_cell_row, null);
				view.FindViewById<TextView>(Resource.Id.tv_circle_date).Text = opResults.Date;
				view.FindViewById<TextView>(Resource.Id.tv_description).Text = opResults.Description;
				view.FindViewById<TextView>(Resource.Id.tv_circle_performedBy).Text = opResults.PerformedBy;
				view.FindViewById<TextView>(Resource.Id.tv_alert).Text = opResults.Alert;
				view.FindViewById<TextView>(Resource.Id.tv_chip).Text = opResults.Chip;

				TextView circle_result = view.FindViewById<TextView>(Resource.Id.tv_circle_result);
				circle_result.Text = opResults.Result;
				// The badge colour follows the trimmed result text. "UTI" is black on a
				// transparent background, "PASS" is white on dark green and "FAIL" is white on
				// dark red; any other value keeps the layout's defaults.
				switch (circle_result.Text.Trim()) {
					case "UTI":
						circle_result.SetBackgroundColor(Color.ParseColor("#00000000"));
						circle_result.SetTextColor(Color.Black);
						break;
					case "PASS":
						circle_result.SetBackgroundColor(PribeVioActivity.DARK_GREEN);
						circle_result.SetTextColor(Color.White);
						break;
					case "FAIL":
						circle_result.SetBackgroundColor(PribeVioActivity.DARK_RED);
						circle_result.SetTextColor(Color.White);
						break;
					default:

						break;
				}

				ImageView imgView = view.FindViewById<ImageView>(Resource.Id.imgBtn_link);
				imgView.SetImageResource(Resource.Drawable.arrow_right);

				if (opResults.Alert == "Alert") {
					imgView.Visibility = ViewStates.Visible;
				} else {
					imgView.Visibility = ViewStates.Invisible;
				}

				// position is captured per row, so the event carries the result from the sorted
				// list at the tapped index.
				view.Click += (object sender, EventArgs e) => {
					OpResultSelectedEventArgs args = new OpResultSelectedEventArgs() {
						OpResultView = opResultsSummaryList[position]
					};

					OnOpResultSelected(this, args);
				};

                if (RestrictedView) {
                    view.FindViewById<TableRow>(Resource.Id.tableRow1).Visibility = ViewStates.Gone;
                    view.FindViewById<TableRow>(Resource.Id.tableRow3).Visibility = ViewStates.Gone;
                }

				return view;
			}

			/// <summary>
			/// Carries the selected result row to OnOpResultSelected subscribers.
			/// </summary>
			public class OpResultSelectedEventArgs : EventArgs {
				public vw_OpResultsByItem OpResultView;
			}
		}
	}
}
