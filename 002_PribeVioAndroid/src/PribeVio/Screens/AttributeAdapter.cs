/*
 * Presents an asset's attribute rows as description and value pairs in a list view, backed
 * directly by the list passed in.
 */
using System.Collections.Generic;

using Android.Views;
using Android.Widget;

using Core.BL;

namespace PribeVio.Screens {
    public partial class act_asset_overview {
		public class AttributeAdapter : BaseAdapter<vw_AttributesByItem> {
			private List<vw_AttributesByItem> attributes;
			private Android.App.Activity a;

			public AttributeAdapter(Android.App.Activity context, List<vw_AttributesByItem> attributes) {
				a = context;
				this.attributes = attributes;
			}

			public override long GetItemId(int position) {
				return position;
			}

			public override vw_AttributesByItem this[int position] {
				get { return attributes[position]; }
			}

			public override int Count {
				get { return attributes.Count; }
			}

			public override View GetView(int position, View convertView, ViewGroup parent) {
				View view = convertView;

				// A recycled convertView is reused and only its two texts are overwritten, which
				// is enough because these rows carry no per-row handlers or colours.
				if (view == null) {
					view = a.LayoutInflater.Inflate(Resource.Layout.act_attribute_row, null);
				}

				view.FindViewById<TextView>(Resource.Id.txt_attributeDescription).Text = attributes[position].AttributeDescription;
				view.FindViewById<TextView>(Resource.Id.txt_attributeData).Text = attributes[position].AttributeData;

				return view;
			}
		}
	}
}
