/*
 * Offers a menu without a title of actions for one child asset chosen by long-press in the child
 * list: disassociate from the parent, move, record an unable-to-inspect result, scrap, transfer,
 * edit or cancel. Each button first dismisses the dialog, and dismissal unlocks the screen
 * orientation that ChildAssetAdapter locked before showing it. Move, transfer and edit start other
 * activities whose results come back to the overview's OnActivityResult. Disassociate saves
 * through an update agent, then refreshes the overview's child list and auto-syncs the child.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

using Core.BL;

using PribeVio.AL;
using PribeVio.AL.DataManagers;

namespace PribeVio.Screens {
    public partial class act_asset_overview {
		private class LongClickDialog : DialogFragment {
			private int itemUID;
			private Android.App.Activity _activity;

			public LongClickDialog(Android.App.Activity activity, int itemUID) {
				this.itemUID = itemUID;
				_activity = activity;
			}

			/// <summary>
			/// Runs for every way the dialog closes, including the Dismiss calls in the button
			/// handlers, so each close releases the orientation lock.
			/// </summary>
			public override void OnDismiss(IDialogInterface dialog) {
				IC_Common_Android.UnlockScreenOrientation(_activity);
				base.OnDismiss(dialog);
			}

			public override void OnCreate(Bundle savedInstanceState) {
				base.OnCreate(savedInstanceState);
			}

			public override Dialog OnCreateDialog(Bundle savedInstanceState) {
				Dialog dialog = base.OnCreateDialog(savedInstanceState);
				dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
				return dialog;
			}

			public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
				// All seven buttons come from the same longClickButton layout and differ only in
				// text and click handler. They are shown in the order Disassociate, Move, UTI,
				// Scrap, Transfer, Edit, Cancel, which differs from the order they are built in.
				View view = inflater.Inflate(Resource.Layout.long_click_layout, null);
				LinearLayout layout = view.FindViewById<LinearLayout>(Resource.Id.linearLayout_Child);
				View btnDisassociate = inflater.Inflate(Resource.Layout.longClickButton, null);
				View btnUTI = inflater.Inflate(Resource.Layout.longClickButton, null);
				View btnScrap = inflater.Inflate(Resource.Layout.longClickButton, null);
				View btnChangeLocation = inflater.Inflate(Resource.Layout.longClickButton, null);
				View btnChangeOwner = inflater.Inflate(Resource.Layout.longClickButton, null);
				View btnEdit = inflater.Inflate(Resource.Layout.longClickButton, null);
				View btnCancel = inflater.Inflate(Resource.Layout.longClickButton, null);

				TextView txt = btnDisassociate.FindViewById<TextView>(Resource.Id.txt_child);
				txt.Text = "Disassociate";
				txt.Click += btn_remove_Click;

				TextView txtUTI = btnUTI.FindViewById<TextView>(Resource.Id.txt_child);
				txtUTI.Text = "Record UTI (Unable to Inspect)";
				txtUTI.Click += btn_uti_Click;

				TextView txt2 = btnScrap.FindViewById<TextView>(Resource.Id.txt_child);
				txt2.Text = "Scrap";
				txt2.Click += btn_scrap_Click;

				TextView txt3 = btnChangeLocation.FindViewById<TextView>(Resource.Id.txt_child);
				txt3.Text = "Move";
				txt3.Click += btn_location_Click;

				TextView txt4 = btnChangeOwner.FindViewById<TextView>(Resource.Id.txt_child);
				txt4.Text = "Transfer";
				txt4.Click += btn_owner_Click;

				TextView txt5 = btnEdit.FindViewById<TextView>(Resource.Id.txt_child);
				txt5.Text = "Edit Asset";
				txt5.Click += btn_edit_Click;

				TextView txt6 = btnCancel.FindViewById<TextView>(Resource.Id.txt_child);
				txt6.Text = "Cancel";
				txt6.Click += btn_cancel_Click;

				layout.AddView(btnDisassociate);
				layout.AddView(btnChangeLocation);
				layout.AddView(btnUTI);
				layout.AddView(btnScrap);
				layout.AddView(btnChangeOwner);
				layout.AddView(btnEdit);

				layout.AddView(btnCancel);
				return view;
			}

			/// <summary>
			/// The agent is initialised and awaited before the completion handler is attached and
			/// RemoveAssetFromParent is called, so the save completion reaches
			/// agent_OnSaveAssetComplete.
			/// </summary>
			private async void btn_remove_Click(object sender, EventArgs e) {
				Dismiss();
				var item = new MyItemManager().GetItemByItemUID(itemUID);
				AssetUpdateDialog dialog = new AssetUpdateDialog(_activity);
				MobileAssetDataSource myDataSource = new MobileAssetDataSource(MyDBConnection.database);
				MobileAssetUpdateAgent agent = new MobileAssetUpdateAgent(item, dialog, myDataSource);

				await agent.InitilizeAgent();

				agent.OnSaveAssetComplete += agent_OnSaveAssetComplete;

				agent.RemoveAssetFromParent();
			}

			/// <summary>
			/// Reloads the child rows, then rebinds and redraws the list on the UI thread. Only a
			/// successful save triggers a light auto-sync, and it syncs this dialog's child asset.
			/// </summary>
			private async void agent_OnSaveAssetComplete(object sender, MobileAssetUpdateAgent.SaveAssetCompleteEventArgs e) {
				await ((act_asset_overview)_activity).ReloadChildAssets();
				_activity.RunOnUiThread(() => {
					((act_asset_overview)_activity).LoadChildAssetsListView();
					((act_asset_overview)_activity).ChildrenListView.InvalidateViews();
				});

				if (e.Successful) {
					_activity.RunOnUiThread(() => {
						((act_asset_overview)_activity).autosyncItem(itemUID, useFullAssetSync: false);
					});
				}

			}

			/// <summary>
			/// Edit uses request code 2, which the default branch of OnActivityResult matches; that
			/// branch rebuilds the details tab and reloads the children.
			/// </summary>
			private void btn_edit_Click(object sender, EventArgs e) {
				Dismiss();

				Intent intent = new Intent(_activity, typeof(act_asset_create_edit_v2));
				intent.PutExtra("ItemUID", itemUID);
				intent.PutExtra("ClientUID", ((act_asset_overview)_activity)._clientUID);
				_activity.StartActivityForResult(intent, 2);
			}

			private void btn_cancel_Click(object sender, EventArgs e) {
				Dismiss();
			}

			/// <summary>
			/// Transfer passes TransferMode 0 and Move passes 1 to the same change-owner screen;
			/// both come back with request code 9.
			/// </summary>
			private void btn_owner_Click(object sender, EventArgs e) {
				Dismiss();

				Intent intent = new Intent(_activity, typeof(act_change_owner));
				intent.PutExtra("TransferMode", 0);
				intent.PutExtra("ItemUID", itemUID);
				_activity.StartActivityForResult(intent, 9);
			}

			private void btn_location_Click(object sender, EventArgs e) {
				Dismiss();

				Intent intent = new Intent(_activity, typeof(act_change_owner));
				intent.PutExtra("TransferMode", 1);
				intent.PutExtra("ItemUID", itemUID);
				_activity.StartActivityForResult(intent, 9);
			}

			/// <summary>
			/// Scrap and UTI are handed to shared helpers that take the overview activity and the
			/// child's ItemUID.
			/// </summary>
			private void btn_scrap_Click(object sender, EventArgs e) {
				Dismiss();
				IC_Common_Android.PerformScrap(_activity, itemUID);
			}

			private void btn_uti_Click(object sender, EventArgs e) {
				Dismiss();
				IC_Common_Android.PerformUTI(_activity, itemUID);
			}
		}
	}
}
