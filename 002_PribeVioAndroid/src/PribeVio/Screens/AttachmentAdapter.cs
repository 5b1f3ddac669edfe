/*
 * Binds a list of attached file records to rows of a list view, showing each file's modified time,
 * original name and description. Tapping a row hands the file to the hosting act_asset_overview,
 * which opens it and keeps the returned temporary path for later cleanup.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;

using Core.BL;

namespace PribeVio.Screens {
    public partial class act_asset_overview {
		public class AttachmentAdapter : BaseAdapter<File> {
			private List<File> attachments;
			private Android.App.Activity a;

			public AttachmentAdapter(Android.App.Activity context, List<File> attachments) {
				a = context;
				this.attachments = attachments;
			}

			public override long GetItemId(int position) {
				return position;
			}

			public override File this[int position] {
				get { return attachments[position]; }
			}

			public override int Count {
				get { return attachments.Count; }
			}

			/// <summary>
			/// A new row is inflated on every call and convertView is not reused, so each view gets
			/// exactly one Click handler.
			/// </summary>
			public override View GetView(int position, View convertView, ViewGroup parent) {
				View view = convertView;

				view = a.LayoutInflater.Inflate(Resource.Layout.attachment_cell, null);
				if (attachments[position].ModifiedDate != default(DateTime)) {
					// Shifts the stored time by the device's current UTC offset before display;
					// for example 10:00 with an offset of +02:00 is shown as 12:00. A value equal
					// to default(DateTime) shows dashes instead.
					DateTime offsetModifedTime = ((DateTime)attachments[position].ModifiedDate).Add(DateTimeOffset.Now.Offset);
					view.FindViewById<TextView>(Resource.Id.txtModifiedDate).Text = offsetModifedTime.ToString("yyyy-MM-dd HH:mm:ss");
				} else {
					view.FindViewById<TextView>(Resource.Id.txtModifiedDate).Text = "----";
				}
				
				view.FindViewById<TextView>(Resource.Id.txtFileName).Text = attachments[position].OrigFileName;
				view.FindViewById<TextView>(Resource.Id.txt).Text = attachments[position].Description;

				// The returned path is stored in TempFilePath, and OnResume deletes that file when
				// the user comes back to the screen.
				view.Click += (object sender, EventArgs e) => {
					act_asset_overview instance = a as act_asset_overview;
					instance.TempFilePath = instance.ShowAttachmentFromPublicFolder(attachments[position]);
				};

				return view;
			}
		}
	}
}
