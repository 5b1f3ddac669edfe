/*
 * Lets a user build and edit a list of chip IDs, then hand that list back to the activity that
 * opened this screen. Chip IDs arrive from the Bluetooth reader's tag store and from a
 * BluetoothTimer attached to the input field. Both sources pass through
 * act_chipid_v2_OnEpcDataReceived, which validates each ID, rejects chips already active on an
 * asset, and calls addChip. addChip and removeChip keep _chipIDs and _removedAutoTags in step, and
 * each change rebuilds the list adapter on the UI thread. Continue returns the list as the
 * "ChipID" extra with Result.Ok, and Cancel returns Result.Canceled.
 */
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidBluetooth;
using Core.BL;
using Core.BL.Authentication;
using PribeVio.AL;
using PribeVio.AL.DataManagers;
using static PribeVio.AL.IC_Common_Android;
using System;
using System.Collections.Generic;
using System.Linq;
using static PribeVio.AL.ScannerActivity;
using Resource = PribeVio.Resource;

namespace PribeVio.Screens
{
    [Activity(Label = "Edit ChipIDs", WindowSoftInputMode = SoftInput.AdjustPan)]
    public class act_chipid_v2 : BluetoothActivity
    {
        private const string TAG = "act_chipid_v2";

        private bool _allowReads = true;
        /// <summary>
        /// Read from the "ItemUID" extra in OnCreate, defaulting to 0 when absent.
        /// </summary>
        private int _itemUID;

        private IMenuItem mnuConnect;
        private IMenuItem mnuDisableBt;

        protected DateTime myTextStartTime;
        /// <summary>
        /// Stays null unless the intent supplies chips or a chip is added. The adapter holds this
        /// same list reference, so edits made here show up when the adapter is rebuilt.
        /// </summary>
        protected List<string> _chipIDs;
        /// <summary>
        /// IDs starting with "IC" that addChip or removeChip took out of _chipIDs. Save restores
        /// them if the list ends up empty.
        /// </summary>
        protected List<string> _removedAutoTags;

        protected GeneralProgressDialog _progressDialog;

        protected override EmployeeRoles.Roles MinimumEmployeeRoleToAccess => EmployeeRoles.Roles.InventoryAvailable;
        /// <summary>
        /// These view properties call FindViewById on every access rather than caching the view.
        /// </summary>
        private Button _btn_Save => FindViewById<Button>(Resource.Id.btn_Save);
        private Button _btn_Cancel => FindViewById<Button>(Resource.Id.btn_Cancel);

        protected LinearLayout InputLayout => FindViewById<LinearLayout>(Resource.Id.InputLayout);
        protected ListView InputListView => FindViewById<ListView>(Resource.Id.listview);
        protected TextView InputField => FindViewById<TextView>(Resource.Id.InputValue);

        /// <summary>
        /// The connect item turns on direct Bluetooth connection and creates a reader only when
        /// none exists, or when the existing one is neither connected nor connecting. This way a
        /// live or pending connection is not replaced.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int itemId = item.ItemId;
            if(itemId == Resource.Id.menu_mnuConnect)
            {
                IC_Settings.DirectBtConnectEnabled = true;

                try
                {
                    if (BluetoothReader == null)
                    {
                        createNewReader();
                    }
                    else if (!BluetoothReader.IsConnected && BluetoothReader.IsConnecting == false)
                    {
                        createNewReader();
                    }
                }
                catch (Exception)
                {

                }
            }

            return base.OnOptionsItemSelected(item);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            var inflater = new MenuInflater(this);
            inflater.Inflate(Resource.Menu.menu, menu);
            var mnu = menu.FindItem(Resource.Id.menu_mnuSettings);
            mnu.SetTitle("Menu");

            mnuConnect = menu.FindItem(Resource.Id.menu_mnuConnect);
            mnuConnect.SetTitle("Manage Bluetooth");

            return base.OnCreateOptionsMenu(menu);
        }


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.chipid_act_v2);

            OnEpcDataReceived += act_chipid_v2_OnEpcDataReceived;

            NfcAdaptorEnabled += act_chipid_v2_NfcAdaptorEnabled;
            NfcAdaptorDisabled += act_chipid_v2_NfcAdaptorDisabled;

            _btn_Cancel.Text = "Cancel";

            _btn_Save.Text = "Continue";

            _btn_Cancel.Click += _btn_Cancel_Click;
            _btn_Save.Click += _btn_Save_Click;

            myBlueToothTimer = new AL.ScannerActivity.BluetoothTimer(InputField, AL.ScannerActivity.BluetoothTimer.FieldTypeFlag.DISALLOW_KEYBOARD);
            myBlueToothTimer.BlueToothScanComplete += btTimer_BlueToothScanComplete;

            // A null input type keeps the soft keyboard from typing into the field, so text only
            // comes from scans.
            InputField.InputType = InputTypes.Null;
            InputField.Hint = "Scan Chips";

            var btn = FindViewById<ImageButton>(Resource.Id.btn_Clear);
            btn.Visibility = ViewStates.Gone;

            _itemUID = this.Intent.GetIntExtra("ItemUID", 0);

            // If any passed element is "NOCHIPID", the whole list is dropped and the screen starts
            // empty; for example, ["NOCHIPID"] becomes an empty list. A null or empty extra leaves
            // _chipIDs null and sets no adapter.
            var passedInChips = this.Intent.GetStringArrayExtra("ChipID");
            if(passedInChips != null && passedInChips.Length > 0)
            {
                _chipIDs = passedInChips.ToList();

                if(passedInChips.Contains("NOCHIPID"))
                {
                    _chipIDs = new List<string>();
                }

                InputListView.Adapter = new InputViewListAdapter(this, _chipIDs);
            }

            OnReaderConnected += act_chipid_v2_OnReaderConnected;
            OnTagStoreUpdated += act_chipid_v2_OnTagStoreUpdated;
        }

        /// <summary>
        /// Re-applies the reader's current power level once a connection is made.
        /// </summary>
        private void act_chipid_v2_OnReaderConnected(object sender, EventArgs e)
        {
            var power = BluetoothReader.PowerLevel;
            BluetoothReader.setOutputPower(power);
        }

        private void act_chipid_v2_OnTagStoreUpdated(object sender, TagStoreUpdatedEventArgs e)
        {
            try
            {
                //We have to do this because SetListener spawns a Task
                //which is executed in parallel with within the BackgroundThreadScanner() method
                //If mTagDataStore is wiped out before AddTag() attempts to use it. 
                //It will throw an exception, in which case we lose the chipid.

                //Now that it has been updated by AddTag, 
                //wipe it out here to prevent a potential compare later on.

                //Get the ChipID of the latest triggered tag, on the BT class level.
                string chipID = mTagDataStore.FirstOrDefault().ChipID;

                //Reset the BT class tag store
                mTagDataStore = new List<TagRowView>();

                // The tag-store chip goes through the same validation and duplicate checks as
                // scanner input, using a null sender.
                act_chipid_v2_OnEpcDataReceived(null, new EpcDataReceivedEventArgs { EPC = chipID });

                RunOnUiThread(() =>
                {
                    InputField.Text = string.Empty;
                });

            }
            catch (Exception ex)
            {
                Log.e(TAG, $"", ex);
            }
        }

        /// <summary>
        /// BAD_READ and SCANNER_NOT_RESET results only clear the input field. Every other result
        /// forwards its EPC to validation and then clears the field for the next scan.
        /// </summary>
        private void btTimer_BlueToothScanComplete(object sender, BluetoothTimer.BlueToothScanEventArgs e)
        {
            if (e.Result == BluetoothTimer.ScanResult.BAD_READ)
            {
                RunOnUiThread(() =>
                {
                    //The IVF tried to get us to trigger twice because
                    //it has 2 of the chip. In this case, and in the case the user hat
                    //multiple of the same chip in this row, suppress this trigger, 
                    //but also clear input value so that user does not have a fallow input.
                    InputField.Text = string.Empty;
                });

                //bail out, because this was not a discrete chipID
                return;
            }
            else if (e.Result == BluetoothTimer.ScanResult.SCANNER_NOT_RESET)
            {
                RunOnUiThread(() =>
                {
                    InputField.Text = string.Empty;
                });

                //bail out, because this was not a discrete chipID
                return;
            }

            act_chipid_v2_OnEpcDataReceived(null, new EpcDataReceivedEventArgs { EPC = e.EPC });

            RunOnUiThread(() =>
            {
                InputField.Text = string.Empty;
            });
        }

        private void act_chipid_v2_NfcAdaptorDisabled(object sender, EventArgs e)
        {
            RunOnUiThread(() =>
            {
                InputField.SetCompoundDrawables(null, null, null, null);
            });
        }

        /// <summary>
        /// The drawable is loaded and sized to 60 by 60 before switching to the UI thread.
        /// SetCompoundDrawables needs explicit bounds to draw anything.
        /// </summary>
        private void act_chipid_v2_NfcAdaptorEnabled(object sender, EventArgs e)
        {
            Drawable img = Resources.GetDrawable(Resource.Drawable.nfcwaves);
            img.SetBounds(0, 0, 60, 60);

            RunOnUiThread(() =>
            {
                InputField.SetCompoundDrawables(img, null, null, null);
            });
        }

        /// <summary>
        /// With a null list, the chip becomes the only entry and no "IC" handling runs. A chip
        /// already in the list changes nothing. Otherwise "NOCHIPID" and every "IC" ID are removed
        /// first. For example, ["IC100","A5"] plus "B7" gives ["A5","B7"], with IC100 remembered in
        /// _removedAutoTags.
        /// </summary>
        private void addChip(string chipID)
        {
            if (_chipIDs == null)
                _chipIDs = new List<string> { chipID };
            else
            {
                if(_chipIDs.Contains(chipID) == false)
                {
                    if (_chipIDs.Contains("NOCHIPID"))
                    {
                        _chipIDs.Remove("NOCHIPID");
                    }

                    var existingAutoTags = _chipIDs
                        .Where( x => x.StartsWith("IC")).ToList();

                    if(existingAutoTags != null && existingAutoTags.Count > 0)
                    {
                        if(_removedAutoTags == null)
                        {
                            _removedAutoTags = new List<string>();
                        }

                        foreach(var t in existingAutoTags)
                        {
                            _removedAutoTags.Add(t);
                            _chipIDs.Remove(t);
                        }
                    }

                    _chipIDs.Add(chipID);
                }
            }

            // Callers include reader and timer callbacks, so the adapter swap is posted to the UI
            // thread. It runs even when the list did not change.
            RunOnUiThread(() =>
            {
                InputListView.Adapter = new InputViewListAdapter(this, _chipIDs);
            });
        }

        /// <summary>
        /// An "IC" ID cannot be removed when it is the only entry; ["IC100"] minus "IC100" shows a
        /// toast and stays unchanged. An "IC" ID removed from a longer list is remembered. For
        /// example, ["IC100","A5"] minus "IC100" leaves ["A5"].
        /// </summary>
        private void removeChip(string chipID)
        {
            if (_chipIDs != null)
            {
                if(_chipIDs.Contains(chipID))
                {
                    if (_chipIDs.Count == 1 &&
                        chipID.StartsWith("IC"))
                    {
                        notifyUserOfError("You may not remove this chipID without adding a new one first");
                    }
                    else
                    {
                        if (chipID.StartsWith("IC"))
                        {
                            if (_removedAutoTags == null)
                            {
                                _removedAutoTags = new List<string>();
                            }

                            _removedAutoTags.Add(chipID);
                        }
                        _chipIDs.Remove(chipID);
                    }
                }
            }

            RunOnUiThread(() =>
            {
                InputListView.Adapter = new InputViewListAdapter(this, _chipIDs);
            });
        }

        /// <summary>
        /// ChipIsValid reports its failure text through errorMsg, which is shown as a toast. Valid
        /// chips are then looked up on items, and only a record with status "A" blocks the add. A
        /// missing record or any other status lets the chip through.
        /// </summary>
        private void act_chipid_v2_OnEpcDataReceived(object sender, EpcDataReceivedEventArgs e)
        {
            _allowReads = false;

            string errorMsg = string.Empty;

            if (IC_SharedFunctions.ChipIsValid(e.EPC, ref errorMsg))
            {
                //Check to make sure it's not already on an asset

                var chipOnItem = new MyChipsOnItemsManager().GetChipsOnItemByChipUID(e.EPC);

                if(chipOnItem != null && chipOnItem.Status == "A")
                {
                    notifyUserOfError("This chipID is already assigned to an Asset.");
                }
                else
                {
                    addChip(e.EPC);
                }
            }
            else
            {
                notifyUserOfError(errorMsg);
            }

            _allowReads = true;
        }

        /// <summary>
        /// Toasts must be shown on the UI thread, and this method is reached from background
        /// callbacks.
        /// </summary>
        private void notifyUserOfError(string msg)
        {
            RunOnUiThread(() =>
            {
                Toast.MakeText(this, msg, ToastLength.Short).Show();
            });
        }

        /// <summary>
        /// An empty result is never returned. Remembered "IC" IDs are restored first, otherwise
        /// "NOCHIPID" is sent. For example, starting with ["IC100"], adding "B7", then removing
        /// "B7" returns ["IC100"].
        /// </summary>
        private void _btn_Save_Click(object sender, EventArgs e)
        {
            if(_chipIDs == null)
            {
                _chipIDs = new List<string>();
            }

            if(_chipIDs.Count == 0)
            {
                if(_removedAutoTags != null && _removedAutoTags.Count > 0)
                {
                    _chipIDs.AddRange(_removedAutoTags);
                }
                else
                {
                    _chipIDs.Add("NOCHIPID");
                }
            }

            var intent = new Intent(this, typeof(act_asset_create_edit_v2));
            intent.PutExtra("ChipID", _chipIDs.ToArray());
            // SetResult delivers this intent to whichever activity started this screen for a
            // result, once Finish runs.
            SetResult(Result.Ok, intent);

            Finish();
        }

        private void _btn_Cancel_Click(object sender, EventArgs e)
        {
            SetResult(Result.Canceled);
            Finish();
        }


        /// <summary>
        /// Shows each chip ID as a read-only row with a remove button that calls back into the
        /// owning activity.
        /// </summary>
        protected class InputViewListAdapter : BaseAdapter<string>
        {
            List<string> inputs;

            private act_chipid_v2 activity;

            public InputViewListAdapter(Activity activity, List<string> inputList) : base()
            {
                // Kept as act_chipid_v2 so row buttons can reach its private removeChip, which a
                // nested class is allowed to call.
                this.activity = activity as act_chipid_v2;

                inputs = inputList;
            }

            /// <summary>
            /// Row position doubles as the item id, because rows carry no other key.
            /// </summary>
            public override long GetItemId(int position)
            {
                return position;
            }

            public override string this[int position]
            {
                get
                {
                    return inputs[position];
                }
            }

            public override int Count
            {
                get
                {
                    return inputs.Count;
                }
            }

            /// <summary>
            /// A fresh row is inflated on every call and convertView is not reused. Each row
            /// therefore gets its remove handler attached exactly once.
            /// </summary>
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                string input = inputs[position];
                View view = ((Activity)activity).LayoutInflater.Inflate(Resource.Layout.v2_inputlist_item, null);

                var valNfc = view.FindViewById<TextView>(Resource.Id.InputValue);
                // The field is disabled so the chip ID can be seen but not edited in the list.
                valNfc.Enabled = false;
                view.FindViewById<TextView>(Resource.Id.InputValue).Text = input;

                var btnClear = view.FindViewById<ImageButton>(Resource.Id.btn_Clear);
                btnClear.Visibility = ViewStates.Gone;

                var btnRemove = view.FindViewById<ImageButton>(Resource.Id.DelInputBtn);
                btnRemove.Visibility = ViewStates.Visible;
                // The handler captures the ID string rather than the position, so removeChip
                // removes by value even after the list shifts.
                btnRemove.Click += (sender, e) =>
                {
                    activity.removeChip(input);
                };

                return view;
            }
        }
    }
}
