/*
 * Lists the child assets of the asset on screen, one row per child, with optional highlighting of
 * recently inspected children and of one selected child. Tapping a row opens another overview for
 * that child, and long-pressing offers the LongClickDialog actions when the logged-in role is high
 * enough. After a chip scan the activity sets SelectedItemUID and uses GetPosition to scroll to
 * the matched row.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using Core.BL;
using Core.BL.Authentication;

using PribeVio.AL;

using Roles = Core.BL.Authentication.EmployeeRoles.Roles;

namespace PribeVio.Screens {
    public partial class act_asset_overview {
		public class ChildAssetAdapter : BaseAdapter<vw_ClientsItems> {
			/// <summary>
			/// ItemUID of the row drawn with activeRowBackground; it is 0 until set, so no row is
			/// marked unless an asset has that UID.
			/// </summary>
			private int _selectedItemUID;
			private List<vw_ClientsItems> childAssets;
			private Android.App.Activity a;
			private bool _meetsRoleReq;

			public int SelectedItemUID {
				get { return _selectedItemUID; }
				set { _selectedItemUID = value; }
			}

			/// <summary>
			/// Linear search by ItemUID that returns the first matching index, or -1 when none
			/// matches; setting i to Count ends the loop after the first hit.
			/// </summary>
			public int GetPosition(vw_ClientsItems clientsItem) {

				int _returnVal = -1;

				for (int i = 0; i < childAssets.Count; i++) {
					if (childAssets[i].ItemUID == clientsItem.ItemUID) {
						_returnVal = i;
						i = childAssets.Count;
					}
				}

				return _returnVal;
			}

			public ChildAssetAdapter(Android.App.Activity context, List<vw_ClientsItems> children) {
				a = context;
				childAssets = children;
				// The role is read once here; the activity builds a fresh adapter on each reload,
				// so a role change shows up on the next reload.
				_meetsRoleReq = IC_Config.LastLoggedUserRole >= Roles.Read;
			}

			public override long GetItemId(int position) {
				return position;
			}

			public override vw_ClientsItems this[int position] {
				get { return childAssets[position]; }
			}

			public override int Count {
				get { return childAssets.Count; }
			}

			public override View GetView(int position, View convertView, ViewGroup parent) {
				View view = convertView;
				vw_ClientsItems asset = childAssets[position];

				view = a.LayoutInflater.Inflate(Resource.Layout.child_row, null);

				if (IC_Settings.HighlightRecentlyInspected) {
					// A child is highlighted when its last certification or last inspection falls
					// within the past 28 days: a check 27 days ago qualifies, one 29 days ago does
					// not. Null dates never qualify.
					if ((asset.LastCertDate != null && asset.LastCertDate > DateTime.Now.AddDays(-28)) ||
						(asset.LastInspectionDate != null && asset.LastInspectionDate > DateTime.Now.AddDays(-28))) {
						int r = 153;
						int g = 255;
						int b = 51;
						view.FindViewById<LinearLayout>(Resource.Id.linearLayout_Child).SetBackgroundColor(new Color(r, g, b));
					}
				}

				view.FindViewById<TextView>(Resource.Id.txtAssetNumber).Text = asset.AssetNumber;
				view.FindViewById<TextView>(Resource.Id.txtCategory).Text = asset.CategoryDescription;
				view.FindViewById<TextView>(Resource.Id.txt).Text = asset.Description;
				view.FindViewById<TextView>(Resource.Id.txtLocation).Text = asset.LocationDescription;
				view.FindViewById<TextView>(Resource.Id.txtOwner).Text = asset.OwnerClientName;

				CheckBox checkbox = view.FindViewById<CheckBox>(Resource.Id.checkbox);
				checkbox.Visibility = ViewStates.Invisible;

				if (_selectedItemUID == asset.ItemUID) {

					view.SetBackgroundResource(Resource.Drawable.activeRowBackground);
				}

				view.Click += (object sender, EventArgs e) => { view_Click(asset.ItemUID); };

				if (_meetsRoleReq) {
					view.LongClick += (object sender, View.LongClickEventArgs e) => {
						// Orientation is locked before the dialog is shown;
						// LongClickDialog.OnDismiss unlocks it again.
						IC_Common_Android.LockScreenOrientation(a);

						LongClickDialog longClickDlg = new LongClickDialog(a, asset.ItemUID);
						longClickDlg.Show(a.FragmentManager, "options");
					};
				}


				return view;
			}

			/// <summary>
			/// Opens a new overview for the child with the parent screen's client and access mode;
			/// request code 8 routes its result through the default branch of OnActivityResult.
			/// </summary>
			private void view_Click(int itemUID) {
				Intent intent = new Intent(a, typeof(act_asset_overview));

				string tmpItemUID = itemUID.ToString();

				intent.PutExtra("ItemUID", itemUID);
				intent.PutExtra("ClientUID", ((act_asset_overview)a)._clientUID);
				intent.PutExtra("ActivityAccessMode", ((act_asset_overview)a)._activityState);

				a.StartActivityForResult(intent, 8);
			}
		}
	}
}
