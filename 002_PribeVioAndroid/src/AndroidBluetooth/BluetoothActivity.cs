/*
 * Connects an Android activity to an RFID tag reader and turns each tag read into a row in a
 * shared list. The reader is either a paired Bluetooth device or a built-in reader held by the
 * application. OnCreate gets the default Bluetooth adapter and the built-in reader. OnResume
 * either re-attaches handlers to a reader that is already connected, or picks a device (by
 * remembered name, by last selection, or from a picker dialog) and calls createNewReader. OnPause
 * detaches the handlers and pauses the reader. Every read, from either reader, goes through
 * mReader_OnTagRead, which looks the chip up as an asset, records its inspection status, plays
 * alerts chosen by bit flags in mReaderConfig, and raises OnTagStoreUpdated for subclasses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Database;
using Android.Bluetooth;
using Android.Content.PM;
using AppExtension;
using Core.BL;
using Core.BL.Authentication;
using PribeVio.AL;
using PribeVio.AL.DataManagers;
using IC_Bluetooth;
using ZXing.Net.Mobile.Android;
using ZXing;
using Resource = PribeVio.Resource;
using Result = Android.App.Result;

namespace AndroidBluetooth
{
	[Activity(Label = "BluetoothActivity")]
	public class BluetoothActivity : ScannerActivity
	{
		/// <summary>
		/// One row per distinct EPC read. It is created on the first read, and mReader_OnTagRead
		/// uses it as its lock object.
		/// </summary>
		public List<TagRowView> mTagDataStore;


		private const String TAG = "BluetoothActivity";
		/// <summary>
		/// Static, so it is shared by every instance of this activity in the process. It is set
		/// when a reader reaches CONNECTED, and OnResume uses it to find a bonded device with that
		/// name.
		/// </summary>
		protected static string LastConnectedReaderName;

		protected BluetoothDevice mDevice;
		/// <summary>
		/// When set, OnResume reconnects to this device without showing the picker. createNewReader
		/// reads this field's Name rather than mDevice, so callers set both together.
		/// </summary>
		protected BluetoothDevice mLastSelectedDevice;

		protected SelectDeviceDialog mDialog;
		protected BluetoothAdapter mAdapter;
		private const int ENABLE_REQUEST_CODE = -99;

		/// <summary>
		/// Bit flags packed into mReaderConfig. Each is a distinct power of two, so one int holds
		/// all seven; for example, UNASSIGNED_ALERT_ON together with NEW_TAG_ALERT is 1 | 64 = 65.
		/// </summary>
		protected const int UNASSIGNED_ALERT_ON = 1;
		protected const int UNASSIGNED_TO_TOP = 2;
		protected const int UNASSIGNED_FORMATTING_ON = 4;

		protected const int UNINSPECTED_ALERT_ON = 8;
		protected const int UNINSPECTED_TO_TOP = 16;
		protected const int UNINSPECTED_FORMATTING_ON = 32;

		protected const int NEW_TAG_ALERT = 64;

		/// <summary>
		/// The literal 0 converts implicitly to the enum, so this asks for the Roles member whose
		/// numeric value is 0.
		/// </summary>
		protected override Core.BL.Authentication.EmployeeRoles.Roles MinimumEmployeeRoleToAccess
		{
			get { return 0; }
		}

		protected PribeVio.AL.AlienAHRReader _alienReader { get; set; }

		/// <summary>
		/// Stored on the application object, so a connected reader outlives this activity and is
		/// seen by every activity that derives from it. Setting it to null clears it for all of
		/// them.
		/// </summary>
		protected AndroidReader BluetoothReader
		{
			get { return (Application as PribeVioApplication).BluetoothReader; }
			set { (Application as PribeVioApplication).BluetoothReader = value; }
		}

		protected AndroidReader.ChargingState mChargingState;
		protected int mBatteryPercent;

		protected bool mBluetoothEnabled;

		private DateTime mGreenCutoff;

		/// <summary>
		/// Each bool property below reads and writes one bit of mReaderConfig. The setter ORs the
		/// bit in or ANDs with its complement, leaving the other bits alone. For example, with
		/// mReaderConfig = 5 (alert plus formatting), setting this to false gives 5 &amp; ~1 = 4.
		/// </summary>
		protected bool mWarnOnUnassignedScan
		{
			get { return (mReaderConfig & UNASSIGNED_ALERT_ON) == UNASSIGNED_ALERT_ON; }

			set
			{
				if (value == true)
					mReaderConfig |= UNASSIGNED_ALERT_ON;
				else
					mReaderConfig &= ~UNASSIGNED_ALERT_ON;
			}
		}

		/// <summary>
		/// Backed by NEW_TAG_ALERT (64). mReader_OnTagRead uses it to play the assigned-tag sound.
		/// </summary>
		protected bool mWarnOnAssignedScan
		{
			get { return (mReaderConfig & NEW_TAG_ALERT) == NEW_TAG_ALERT; }

			set
			{
				if (value == true)
					mReaderConfig |= NEW_TAG_ALERT;
				else
					mReaderConfig &= ~NEW_TAG_ALERT;
			}
		}
		protected bool mUnassignedToTop
		{
			get { return (mReaderConfig & UNASSIGNED_TO_TOP) == UNASSIGNED_TO_TOP; }

			set
			{
				if (value == true)
					mReaderConfig |= UNASSIGNED_TO_TOP;
				else
					mReaderConfig &= ~UNASSIGNED_TO_TOP;
			}
		}


		protected bool mUnassignedFormattingEnabled
		{
			get { return (mReaderConfig & UNASSIGNED_FORMATTING_ON) == UNASSIGNED_FORMATTING_ON; }

			set
			{
				if (value == true)
					mReaderConfig |= UNASSIGNED_FORMATTING_ON;
				else
					mReaderConfig &= ~UNASSIGNED_FORMATTING_ON;
			}
		}

		protected bool mReqInspectionAlertEnabled
		{
			get { return (mReaderConfig & UNINSPECTED_ALERT_ON) == UNINSPECTED_ALERT_ON; }

			set
			{
				if (value == true)
					mReaderConfig |= UNINSPECTED_ALERT_ON;
				else
					mReaderConfig &= ~UNINSPECTED_ALERT_ON;
			}
		}

		protected bool mInspectedFormattingtEnabled
		{
			get { return (mReaderConfig & UNINSPECTED_FORMATTING_ON) == UNINSPECTED_FORMATTING_ON; }

			set
			{
				if (value == true)
					mReaderConfig |= UNINSPECTED_FORMATTING_ON;
				else
					mReaderConfig &= ~UNINSPECTED_FORMATTING_ON;
			}
		}

		protected bool mReqInspectedToTop
		{
			get { return (mReaderConfig & UNINSPECTED_TO_TOP) == UNINSPECTED_TO_TOP; }

			set
			{
				if (value == true)
					mReaderConfig |= UNINSPECTED_TO_TOP;
				else
					mReaderConfig &= ~UNINSPECTED_TO_TOP;
			}
		}

		/// <summary>
		/// Starts at 0, so every alert, sort and formatting flag is off until a subclass sets it.
		/// </summary>
		protected int mReaderConfig=0;
		/// <summary>
		/// ItemUIDs that already have a populated row. A second chip on the same asset therefore
		/// gets a bare row unless IsModeRemoveChips is set.
		/// </summary>
		protected List<int> mItemUIDs;

		/// <summary>
		/// Each event starts with an empty delegate, so it can be raised without a null check.
		/// </summary>
		protected event EventHandler OnReaderConnected = delegate { };
		protected event EventHandler OnReaderDisconnected = delegate { };

		protected event TagStoreUpdated OnTagStoreUpdated = delegate { };
		public bool IsModeRemoveChips { get; set; }

		/// <summary>
		/// Raised with a null sender and null args when a child asset is read during bulk activity.
		/// </summary>
		protected event EventHandler OnParentChildAssetFound = delegate { };

		protected class TagStoreUpdatedEventArgs : EventArgs
		{
			public TagRowView Row;
		}

		protected delegate void TagStoreUpdated(object sender, TagStoreUpdatedEventArgs e);

		/// <summary>
		/// Detaches the same three handlers that OnResume attaches. Removing through a new delegate
		/// instance works because delegate equality compares the target and the method. The battery
		/// timer is disposed here and replaced by setNewBatteryTimer in OnResume. Exceptions are
		/// swallowed so that base.OnPause still runs.
		/// </summary>
		protected override void OnPause()
		{
			try
			{
				if (BluetoothReader != null)
				{
					BluetoothReader.OnStateChanged -= new AndroidReader.StateChanged(mReader_OnStateChanged);
					BluetoothReader.OnTagRead -= new AndroidReader.TagRead(mReader_OnTagRead);
					BluetoothReader.OnReaderError -= new AndroidReader.ReaderError(mReader_OnReaderError);

					BluetoothReader.pause();
					BluetoothReader.mBatteryTimer.Dispose();
				}

				if (mDialog != null)
					mDialog.Dismiss();
			}
			catch (Exception e)
			{
			}
			base.OnPause();
		}

		/// <summary>
		/// Checks are made in this order. With no radio, nothing happens. A reader that is already
		/// connected is resumed and re-wired, and OnReaderConnected is raised. If the adapter is
		/// off, or direct connect is disabled (unless IgnoreDirectConnectSetting is set), or
		/// mNfcIntentCreated is set, the flag is cleared and the method returns. Otherwise a device
		/// is chosen.
		/// </summary>
		protected override void OnResume()
		{
			base.OnResume();
			if (mAdapter == null)
				return; //no BT radio

			if (BluetoothReader != null && BluetoothReader.IsConnected)
			{
				BluetoothReader.resume();
				BluetoothReader.setNewBatteryTimer();

				BluetoothReader.OnTagRead += new AndroidReader.TagRead(mReader_OnTagRead);
				BluetoothReader.OnStateChanged += new AndroidReader.StateChanged(mReader_OnStateChanged);
				BluetoothReader.OnReaderError += new AndroidReader.ReaderError(mReader_OnReaderError);
				OnReaderConnected(this, null);
				return;
			}

			if (!mAdapter.IsEnabled || !(IC_Settings.DirectBtConnectEnabled || IgnoreDirectConnectSetting) || mNfcIntentCreated)
			{
				mNfcIntentCreated = false;
				return;				
			}

			if (!mAdapter.IsEnabled)
			{
				Intent enableIntent = new Intent(BluetoothAdapter.ActionRequestEnable);
				StartActivityForResult(enableIntent, ENABLE_REQUEST_CODE);
			}
			else
			{
				if (mLastSelectedDevice == null)
				{
					if (mAdapter.BondedDevices.Count > 0)
					{
						// Lets first try remembering the last conversation there was
						if (!String.IsNullOrEmpty(LastConnectedReaderName))
						{
							// Matches bonded devices by name; if several share the name, the first
							// is used.
							var foundDevice = mAdapter.BondedDevices.Where(x => x.Name == LastConnectedReaderName).FirstOrDefault();
							if (foundDevice != null)
							{
								mDevice = mLastSelectedDevice = foundDevice;
								createNewReader();
							}
							else
							{
								// Both are cleared so that the picker below is shown.
								mLastSelectedDevice = null;
								mDevice = null;
							}
						}

						// ok, we dont remember.  Lets ask them
						if (mDevice == null)
						{
							// The choice comes back through mDialog_OnDeviceSelected, which sets
							// both device fields and calls createNewReader.
							mDialog = new SelectDeviceDialog(this, mAdapter.BondedDevices.ToList());
							mDialog.OnDeviceSelected += new SelectDeviceDialog.DeviceSelected(mDialog_OnDeviceSelected);
							mDialog.Show(FragmentManager, "SelectDeviceDialog");
						}
					}
					else
					{
						string msg = mBluetoothEnabled ? "You do not have any remote devices paired" : "Bluetooth is turned off";

						RunOnUiThread(() =>
							{
								Toast.MakeText(this, msg, ToastLength.Short).Show();
							});

						OnReaderDisconnected(this, null);
					}
				}
				else
				{
					// Reuses the device picked earlier, so no picker appears on later resumes.
					mDevice = mLastSelectedDevice;
					createNewReader(); // don't need to prompt them for choosing
				}
			}
		}

		private void mReader_OnReaderError(object sender, AndroidReader.ReaderErrorEventArgs e)
		{
			// Error state isn't handled						
		}

		/// <summary>
		/// Maps each connection state to a toast. NONE raises OnReaderDisconnected. CONNECTED
		/// subscribes to tag reads, requests a battery update, remembers the reader's name for
		/// later resumes and raises OnReaderConnected. LISTEN shows nothing. RunOnUiThread posts
		/// the toasts to the UI thread whichever thread raised the event.
		/// </summary>
		private void mReader_OnStateChanged(object sender, IC_BluetoothService.StateChangedEventArgs e)
		{
			String msg = string.Empty;
			switch (e.State)
			{
				case IC_BluetoothService.ConnectionState.NONE:
					msg = "No Connected Reader";
					OnReaderDisconnected(this, null);
                    Log.d(TAG, "Disconnected");
					break;
				case IC_BluetoothService.ConnectionState.CONNECTING:
					msg = "Connecting...";
					break;
				case IC_BluetoothService.ConnectionState.CONNECTED:
					msg = "Reader Connected";
					// Tag reads from a newly created reader are subscribed only here, once the
					// link reports CONNECTED.
					BluetoothReader.OnTagRead += new AndroidReader.TagRead(mReader_OnTagRead);
					BluetoothReader.requestBatteryDataUpdate();
					LastConnectedReaderName = BluetoothReader.getName();
					OnReaderConnected(this, null);
					break;
				case IC_BluetoothService.ConnectionState.LISTEN:
					break;
			}

			if (e.State != IC_BluetoothService.ConnectionState.LISTEN)
			{
				RunOnUiThread(() =>
					{
						Toast.MakeText(this, msg, ToastLength.Short).Show();
					});

				// A non-empty reason from the reader is shown as a second toast after the state
				// message.
				if (!String.IsNullOrEmpty(e.Reason))
				{
					RunOnUiThread(() =>
						{
							Toast.MakeText(this, e.Reason, ToastLength.Short).Show();
						});
				}
			}
		}

		/// <summary>
		/// When the built-in reader recognises the key as its scan trigger, only the first press
		/// (RepeatCount 0) subscribes and starts a bulk scan. Auto-repeats from a held key are
		/// ignored, so the handler is not added twice. The key is always passed on to base.
		/// </summary>
		public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
		{
			if (_alienReader != null && _alienReader.ScanButtonPressed((int)e.KeyCode))
			{
				if (e.RepeatCount == 0 && _alienReader != null)
				{
					_alienReader.OnTagRead += _alienReader_onTagRead;
					_alienReader.startBulkScan();
				}
			}
			return base.OnKeyDown(keyCode, e);
		}

		/// <summary>
		/// Forwards to the shared handler, so reads from both kinds of reader build rows the same
		/// way.
		/// </summary>
		private void _alienReader_onTagRead(object sender, AndroidReader.TagDataEventArgs e)
		{
			mReader_OnTagRead(sender,e);
		}

		/// <summary>
		/// The release of the trigger key undoes OnKeyDown: it unsubscribes and stops the scan.
		/// </summary>
		public override bool OnKeyUp([GeneratedEnum] Keycode keyCode, KeyEvent e)
		{
			if (_alienReader != null && _alienReader.ScanButtonPressed((int)e.KeyCode))
			{
				if (e.RepeatCount == 0)
				{
					_alienReader.OnTagRead -= _alienReader_onTagRead;
					_alienReader.stopScan();
				}
			}
			return base.OnKeyUp(keyCode, e);
		}

		/// <summary>
		/// Set around each playSound call. Only the assigned-tag branch checks it, and skips its
		/// sound while it is set.
		/// </summary>
		bool mPlayingAudio;
		protected bool mBulkActivity;

		/// <summary>
		/// Finds or creates the row for the EPC under the lock, looks up the asset only for a new
		/// EPC, and raises one OnTagStoreUpdated per read, new or repeated. Both lists are created
		/// on first use.
		/// </summary>
		private void mReader_OnTagRead(object sender, AndroidReader.TagDataEventArgs e)
		{
			if (mTagDataStore == null)
				mTagDataStore = new List<TagRowView>();

			if (mItemUIDs == null)
				mItemUIDs = new List<int>();

			TagRowView foundTag = null;

			lock (mTagDataStore)
			{

				// In case the reader is reading so fast we get multiple callbacks
				foundTag = mTagDataStore.Where(x => x.ChipID == e.EPC).FirstOrDefault();

				if (foundTag == null) //New EPC we have not seen before, create
				{

					foundTag = new TagRowView();
					foundTag.ChipID = e.EPC;
					MyBasicAssetsViewManager myManager = new MyBasicAssetsViewManager();
					vw_BasicAsset assetByChip = myManager.GetBasicAssetByChipID(e.EPC);
					if (assetByChip != null)
					{
						// Only the first chip read for an asset fills the row, unless remove mode
						// is on. Later chips of that asset get a row that keeps only its ChipID,
						// and that ChipID then becomes its AssetNumber.
						if (!mItemUIDs.Contains(assetByChip.ItemUID) || IsModeRemoveChips)
						{
							// A child asset during bulk activity (outside remove mode) produces no
							// row, because this return comes before the Add below. Subscribers are
							// told through OnParentChildAssetFound instead.
							if (assetByChip.ParentItemUID != null && mBulkActivity && !IsModeRemoveChips)//child asset only in bulk mode
							{
								mTagDataStore.Remove(foundTag);
								OnParentChildAssetFound(null, null);
								return;
							}
							else
							{
								if (!mItemUIDs.Contains(assetByChip.ItemUID))
								{
									mItemUIDs.Add(assetByChip.ItemUID);
								}
							}
							// In remove mode the columns shift. AssetNumber shows the EPC,
							// Description the asset number, CategoryDesc the asset description,
							// and ChipID is emptied.
							if (IsModeRemoveChips)
							{
								foundTag.AssetNumber = e.EPC;
								foundTag.Description = assetByChip.AssetNumber;
								foundTag.CategoryDesc = assetByChip.Description;
								foundTag.ChipID = string.Empty;
								foundTag.ItemUID = (int)assetByChip.ItemUID;
								foundTag.myTagAssignment = TagRowView.TagAssignment.ASSIGNED;
								foundTag.ReadCount = 0;
								foundTag.LocationDesc = assetByChip.LocationDescription;
								foundTag.LocationLongDesc = assetByChip.LocationLongDescription;
							}
							else
							{
								foundTag.AssetNumber = assetByChip.AssetNumber;
								foundTag.Description = assetByChip.Description;
								foundTag.CategoryDesc = assetByChip.CategoryDescription;
								foundTag.ChipID = e.EPC;
								foundTag.ItemUID = (int)assetByChip.ItemUID;
								foundTag.myTagAssignment = TagRowView.TagAssignment.ASSIGNED;
								foundTag.ReadCount = 0;
								foundTag.LocationDesc = assetByChip.LocationDescription;
								foundTag.LocationLongDesc = assetByChip.LocationLongDescription;
							}

							// Certification status: a date before Now gives PAST_DUE and
							// NOT_INSPECTED, a date within 28 days gives DUE_SOON, and anything
							// later gives OK. For example, a date 10 days ahead is DUE_SOON, while
							// one exactly 28 days ahead fails the strict < test and is OK.
							if (assetByChip.NextCertDate != null)
							{
								foundTag.myInspectedStatus = TagRowView.InspectedStatus.INSPECTED;

								foundTag.NextCertDate = assetByChip.NextCertDate.Value.ToString("yyyy-MM-dd");

								if (assetByChip.NextCertDate < foundTag.Now)
								{
									foundTag.NextCertStatus = TagRowView.ScheduledInspStatus.PAST_DUE;
									foundTag.myInspectedStatus = TagRowView.InspectedStatus.NOT_INSPECTED;
								}
								else if (assetByChip.NextCertDate < foundTag.Now.AddDays(28))
								{
									foundTag.NextCertStatus = TagRowView.ScheduledInspStatus.DUE_SOON;
								}
								else
								{
									foundTag.NextCertStatus = TagRowView.ScheduledInspStatus.OK;
								}
							}


							// Uses the same thresholds as the cert date. A NOT_INSPECTED result
							// set above is never raised back to INSPECTED, so a past-due value on
							// either date marks the row NOT_INSPECTED.
							if (assetByChip.NextInspectionDate != null)
							{
								if (foundTag.myInspectedStatus != TagRowView.InspectedStatus.NOT_INSPECTED)
									foundTag.myInspectedStatus = TagRowView.InspectedStatus.INSPECTED;

								foundTag.NextInspDate = assetByChip.NextInspectionDate.Value.ToString("yyyy-MM-dd");

								if (assetByChip.NextInspectionDate < foundTag.Now)
								{
									foundTag.NextInspStatus = TagRowView.ScheduledInspStatus.PAST_DUE;
									foundTag.myInspectedStatus = TagRowView.InspectedStatus.NOT_INSPECTED;
								}
								else if (assetByChip.NextInspectionDate < foundTag.Now.AddDays(28))
								{
									foundTag.NextInspStatus = TagRowView.ScheduledInspStatus.DUE_SOON;
								}
								else
								{
									foundTag.NextInspStatus = TagRowView.ScheduledInspStatus.OK;
								}
							}
						}
					}

					if (String.IsNullOrEmpty(foundTag.AssetNumber)) //will pass this down to the TagRow view for determining bg color
						foundTag.AssetNumber = foundTag.ChipID;

					mTagDataStore.Add(foundTag);

				}

				// New rows are filled with ReadCount 0 before this line, so the first read gives 1
				// and each repeat of the same EPC adds one.
				foundTag.ReadCount++;
			}

			// Only the first matching branch plays. An assigned but uninspected tag with both
			// NEW_TAG_ALERT and the inspection alert on gets only the assigned sound. The built-in
			// reader plays the sound when it exists; otherwise the Bluetooth reader does.
			if (foundTag.myTagAssignment == TagRowView.TagAssignment.UNASSIGNED && mWarnOnUnassignedScan)
			{
				mPlayingAudio = true;
				if (_alienReader != null)
				{
					_alienReader.playSound(_alienReader.SOUNDS_TAG_UNASSIGNED, 1, 1);
				}
				else
				{
					BluetoothReader.playSound(BluetoothReader.SOUNDS_TAG_UNASSIGNED, 1, 1);
				}
				mPlayingAudio = false;
			}
            else if (foundTag.myTagAssignment == TagRowView.TagAssignment.ASSIGNED && mWarnOnAssignedScan)
			{
				if (!mPlayingAudio)
				{
					mPlayingAudio = true;
					if (_alienReader != null)
					{
						_alienReader.playSound(_alienReader.SOUNDS_TAG_ASSIGNED, 1, 1);
					}
					else
					{
						BluetoothReader.playSound(BluetoothReader.SOUNDS_TAG_ASSIGNED, 1, 1);
					}
					mPlayingAudio = false;
				}
			}
			else if (foundTag.myInspectedStatus == TagRowView.InspectedStatus.NOT_INSPECTED && mReqInspectionAlertEnabled)
			{
				mPlayingAudio = true;
				if (_alienReader != null)
				{
					_alienReader.playSound(_alienReader.SOUNDS_TAG_UNASSIGNED, 1, 1);
				}
				else
				{
					BluetoothReader.playSound(BluetoothReader.SOUNDS_TAG_UNASSIGNED, 1, 1);
				}
				mPlayingAudio = false;
			}

			// Raised outside the lock. Row is the same object held in mTagDataStore.
			OnTagStoreUpdated(this, new TagStoreUpdatedEventArgs() { Row = foundTag });
		} // end tagRead

		/// <summary>
		/// Subclasses can set this so that OnResume connects even when DirectBtConnectEnabled is
		/// off.
		/// </summary>
		protected bool IgnoreDirectConnectSetting = false;

		/// <summary>
		/// A null Device, which occurs when no list entry matches the tapped address, is ignored.
		/// </summary>
		private void mDialog_OnDeviceSelected(object sender, SelectDeviceDialog.DialogClosedEventArgs e)
		{
			if (e.Device != null)
			{
				mDevice = mLastSelectedDevice = e.Device;
				createNewReader();
			}
		}

		/// <summary>
		/// Only a successful result for the enable request sets mBluetoothEnabled. All results
		/// still reach base.
		/// </summary>
		protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
		{
			switch ((Result) resultCode)
			{
				case Result.Ok:
					if (requestCode == ENABLE_REQUEST_CODE)
						mBluetoothEnabled = true;
					break;

				case Result.FirstUser:
					break;

				case Result.Canceled:
					break;
			}
			base.OnActivityResult(requestCode, resultCode, data);
		}

		/// <summary>
		/// Opens the management dialog, whose answers arrive in
		/// bluetoothConnectionDialog_OnResponseReceived.
		/// </summary>
		public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
		{
			switch (item.ItemId)
			{
				// Initiate a manual connection
				case Resource.Id.MenuId_ManageBtConnection:
					BluetoothConnectionDialog btDialog = new BluetoothConnectionDialog(this);
					btDialog.OnResponseReceived += new BluetoothConnectionDialog.BluetoothDialogResponceReceived(bluetoothConnectionDialog_OnResponseReceived);
					btDialog.Show(FragmentManager, TAG);
					break;
			}
			return base.OnOptionsItemSelected(item);
		}

		/// <summary>
		/// Without a Bluetooth adapter, batch reading is switched off in the global settings. With
		/// one, mBluetoothEnabled becomes true whether or not the radio is on.
		/// </summary>
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			mAdapter = BluetoothAdapter.DefaultAdapter;
			if (mAdapter == null)
			{
				IC_Settings.BatchReaderEnabled = false;
			}
			else
			{
				mBluetoothEnabled = true;
			}

			// May be null. The key handlers and the tag-read sound choice check it before use.
			_alienReader = (Application as PribeVioApplication).AlienReader;
            // For example, a setting of 30 gives a moment 30 days before OnCreate ran.
            mGreenCutoff = DateTime.Now.AddDays(-IC_Settings.NumberDaysForGreenInsp);
		} // end OnCreate

		/// <summary>
		/// With no device chosen, this shows the picker, or, when nothing is paired, a toast
		/// followed by OnReaderDisconnected. With a device, it disconnects any current reader, maps
		/// the device name to a reader type and wires the state and error handlers. Tag reads are
		/// wired later, in the CONNECTED case.
		/// </summary>
		public void createNewReader()
		{
			if (mDevice == null)
			{
				if (mAdapter.BondedDevices.Count > 0)
				{
					mDialog = new SelectDeviceDialog(this, mAdapter.BondedDevices.ToList());
					mDialog.OnDeviceSelected += new SelectDeviceDialog.DeviceSelected(mDialog_OnDeviceSelected);
					mDialog.Show(FragmentManager, "SelectDeviceDialog");
					return;
				}
				else
				{
					string msg = mBluetoothEnabled ? "You do not have any remote devices paired" : "You do not have any remote devices paired";

					RunOnUiThread(() =>
					{
						Toast.MakeText(this, msg, ToastLength.Short).Show();
					});
				}
				// Reached only when nothing is paired, since the picker branch returns.
				OnReaderDisconnected(this, null);
			}
			else
			{
				if (BluetoothReader != null)
				{
					if (BluetoothReader.IsConnected || BluetoothReader.IsConnecting)
					{
						BluetoothReader.disconnect();
					}
				}

				AndroidReader.PribeVioRecognizedDevice deviceType = AndroidReader.getPribeVioRecognizedDevice(mLastSelectedDevice.Name);
				switch (deviceType)
				{
					case AndroidReader.PribeVioRecognizedDevice.UNRECOGNIZED:
						this.BluetoothReader = null;
						// Forgetting the device means OnResume will not reuse it directly next
						// time.
						mDevice = mLastSelectedDevice = null;
						break;
					case AndroidReader.PribeVioRecognizedDevice.TSL1128:
						this.BluetoothReader = new AndroidTslReader(this, mAdapter, mLastSelectedDevice);
						break;
					default:
						this.BluetoothReader = null;
						break;
				}

				// Covers both the unrecognised case and the default case, so the only type that
				// gets past here is TSL1128.
				if (this.BluetoothReader == null)
				{
					OnReaderDisconnected(this, null);
					RunOnUiThread(() => Toast.MakeText(this, "Device not recognized", ToastLength.Short).Show());
					return;
				}

				BluetoothReader.OnStateChanged += new AndroidReader.StateChanged(mReader_OnStateChanged);
				BluetoothReader.OnReaderError += new AndroidReader.ReaderError(mReader_OnReaderError);
			}
		}

		#region BT Menu Options

		/// <summary>
		/// Clears the application-wide reader after disconnecting. The reader must be non-null; the
		/// dialog handler checks this before calling.
		/// </summary>
		protected void bluetoothManualDisconnect()
		{
			BluetoothReader.disconnect();
			BluetoothReader = null;
		}

		/// <summary>
		/// CONNECT saves the setting and creates a reader unless one is already connected or
		/// connecting. DISCONNECT saves the setting and tears the reader down, swallowing any
		/// error. DISMISSED does nothing.
		/// </summary>
		protected void bluetoothConnectionDialog_OnResponseReceived(BluetoothConnectionDialog sender, BluetoothConnectionDialog.BluetoothManagementDialogEventArgs e)
		{
			switch (e.Response)
			{
				case BluetoothConnectionDialog.BluetoothManagementDialogResponse.CONNECT:
					IC_Settings.DirectBtConnectEnabled = true;
					if (BluetoothReader == null)
					{
						createNewReader();
						return;
					}

					if (BluetoothReader.IsConnected || BluetoothReader.IsConnecting)
						return;

					createNewReader();
					break;

				case BluetoothConnectionDialog.BluetoothManagementDialogResponse.DISCONNECT:
					IC_Settings.DirectBtConnectEnabled = false;
					if (BluetoothReader == null)
						return;

					try
					{
						bluetoothManualDisconnect();
					}
					catch (Exception e2)
					{
					}
					return;

				case BluetoothConnectionDialog.BluetoothManagementDialogResponse.DISMISSED:
					return;

			} // end switch
		} //end manage bt radio

		#endregion //end BT Menu options


		/// <summary>
		/// Lists bonded devices. A tap on a row raises OnDeviceSelected. The dialog's own handler
		/// is added in the constructor before the activity's, and multicast delegates run in
		/// subscription order, so the dialog records the device and dismisses itself before the
		/// activity handles the choice.
		/// </summary>
		protected class SelectDeviceDialog : DialogFragment
		{
            public event DeviceSelected OnDeviceSelected = delegate { };
			protected BluetoothDevice mmDevice;

			BluetoothActivity mActivity;
			List<BluetoothDevice> mDeviceList;

			public class DialogClosedEventArgs : EventArgs
			{
				public BluetoothDevice Device;
			}
			public delegate void DeviceSelected(object sender, DialogClosedEventArgs e);

			/*
			 * Close self then dispatch to main activity event handler
			 */
			private void SelectDeviceDialog_OnDeviceSelected(object sender, DialogClosedEventArgs e)
			{
				mmDevice = e.Device;
				Dismiss();
			}

			public SelectDeviceDialog(BluetoothActivity activity, List<BluetoothDevice> deviceList)
			{
				mActivity = activity;
				mDeviceList = deviceList;
				OnDeviceSelected += new DeviceSelected(SelectDeviceDialog_OnDeviceSelected);
			}

			public override Dialog OnCreateDialog(Bundle savedInstanceState)
			{
				base.OnCreateDialog(savedInstanceState);
				Dialog fDialog = new Dialog(mActivity) as Dialog;
				fDialog.RequestWindowFeature((int)WindowFeatures.NoTitle);

				View fView = mActivity.LayoutInflater.Inflate(Resource.Layout.DeviceListDialog, null);

				fDialog.SetContentView(fView);

				fView.FindViewById<Button>(Resource.Id.DeviceListDialog_ButtonScan);
				// The adapter gets this dialog so that row clicks can raise its OnDeviceSelected
				// event.
				fView.FindViewById<ListView>(Resource.Id.DeviceListDialog_ListView).Adapter = new DeviceAdapter(mActivity, this, mDeviceList);

				return fDialog;
			}

			// Touch Close handler
			public override void OnDismiss(IDialogInterface dialog)
			{
				base.OnDismiss(dialog);
			}

			private void btnScan_Click(object sender, EventArgs e)
			{
				((sender as Button)).Text = "Scanning...";
				((sender as Button)).Enabled = false;

				BluetoothAdapter adapter = mActivity.mAdapter;
				if (!adapter.IsDiscovering)
					adapter.StartDiscovery();
			}// end btnScan_Click

			/// <summary>
			/// Builds one row per device from the list passed in by the dialog. A click on a row
			/// resolves the device by the address shown in that row.
			/// </summary>
			private class DeviceAdapter : BaseAdapter<BluetoothDevice>
			{
				private List<BluetoothDevice> mDeviceList;
				private Activity mActivity;
				private SelectDeviceDialog mDialog;
				private System.Threading.Thread t;

				private void run(BluetoothAdapter adapter, Button btnScan)
				{
					while (adapter.IsDiscovering)
					{
						mDeviceList = adapter.BondedDevices.ToList();
						System.Threading.Thread.Sleep(1000);
					}
					btnScan.Text = "Scan";
					btnScan.Enabled = true;
				}

				public DeviceAdapter(Activity activity, SelectDeviceDialog dialog, List<BluetoothDevice> deviceList)
				{
					mDeviceList = deviceList;
					mActivity = activity;
					mDialog = dialog;
				}

				public override BluetoothDevice this[int position]
				{
					get { return mDeviceList[position]; }
				}

				public override int Count
				{
					get { return mDeviceList.Count; }
				}

				/// <summary>
				/// The position itself serves as the id.
				/// </summary>
				public override long GetItemId(int position)
				{
					return position;
				}

				/// <summary>
				/// Each call inflates a new row and attaches a click handler to it, so every
				/// handler belongs to exactly one view.
				/// </summary>
				public override View GetView(int position, View convertView, ViewGroup parent)
				{
					View v = mActivity.LayoutInflater.Inflate(Resource.Layout.DeviceList_Row, null);
					v.FindViewById<TextView>(Resource.Id.DeviceListRow_TextViewName).Text = mDeviceList[position].Name;
					v.FindViewById<TextView>(Resource.Id.DeviceListRow_TextViewAddress).Text = mDeviceList[position].Address;
					v.Click += new EventHandler(v_Click);

					return v;
				}

				/// <summary>
				/// Reads the address back from the row's text to find the device. FirstOrDefault
				/// returns null when nothing matches. Being nested, this class may raise the
				/// enclosing dialog's event directly.
				/// </summary>
				private void v_Click(object sender, EventArgs e)
				{
					View row = sender as View;
					string selectedDeviceAddress = row.FindViewById<TextView>(Resource.Id.DeviceListRow_TextViewAddress).Text;

					BluetoothDevice selectedDevice = mDeviceList.Where(x => x.Address == selectedDeviceAddress).FirstOrDefault();
					DialogClosedEventArgs d = new DialogClosedEventArgs() { Device = selectedDevice };

					mDialog.OnDeviceSelected(this, d);
				}
			} // end DeviceAdapter

		} // end SelectDeviceDialog

		protected class BluetoothConnectionDialog : DialogFragment
		{
			public event BluetoothDialogResponceReceived OnResponseReceived = delegate { };

			public BluetoothConnectionDialog(BluetoothActivity activity)
			{
				// Lets the user close the dialog with back or an outside tap.
				Cancelable = true;
			}

			/// <summary>
			/// Raises DISMISSED after every dismissal. Because each button raises its own response
			/// and then calls Dismiss, the listener receives, for example, CONNECT followed by
			/// DISMISSED; the activity's handler ignores the second.
			/// </summary>
			public override void Dismiss()
			{
				base.Dismiss();
				OnResponseReceived(this, new BluetoothManagementDialogEventArgs() { Response = BluetoothManagementDialogResponse.DISMISSED });
			}

			public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
			{
				Dialog.SetTitle("Manage BT Connection");

				View view = inflater.Inflate(Resource.Layout.BluetoothManagementDialog, null);

				view.FindViewById<TextView>(Resource.Id.BluetoothManagementDialog_TextView_Info1).Text = "Enable/Disable direct connections to an PribeVio-approved bluetooth reader. " +
																															"Turning the connection off will prevent the further connection attempts.";

				view.FindViewById<TextView>(Resource.Id.BluetoothManagementDialog_TextView_Info2).Text = "This will not affect readers that act as a Human Interface Device (HID).\n" +
																															"Bluetooth must be turned on in device settings to connect to a reader.";

				view.FindViewById<TextView>(Resource.Id.BluetoothManagementDialog_Textview_Power_Title).Text = "Output Power Level";


				view.FindViewById<Button>(Resource.Id.BluetoothManagementDialog_Button_Connect).Text = "Connect directly to a paired reader";
				view.FindViewById<Button>(Resource.Id.BluetoothManagementDialog_Button_Connect).Click += (object sender, EventArgs e) =>
				{
					OnResponseReceived(this, new BluetoothManagementDialogEventArgs() { Response = BluetoothManagementDialogResponse.CONNECT });
					Dismiss();
				};


				view.FindViewById<Button>(Resource.Id.BluetoothManagementDialog_Button_Disconnect).Text = "Turn off direct bluetooth connection";
				view.FindViewById<Button>(Resource.Id.BluetoothManagementDialog_Button_Disconnect).Click += (object sender, EventArgs e) =>
				{
					OnResponseReceived(this, new BluetoothManagementDialogEventArgs() { Response = BluetoothManagementDialogResponse.DISCONNECT });
					Dismiss();
				};

				view.FindViewById<Button>(Resource.Id.BluetoothManagementDialog_Button_OK).Text = "Done";
				view.FindViewById<Button>(Resource.Id.BluetoothManagementDialog_Button_OK).Click += (object sender, EventArgs e) =>
				{
					OnResponseReceived(this, new BluetoothManagementDialogEventArgs() { Response = BluetoothManagementDialogResponse.DISMISSED });
					Dismiss();
				};

				// The seek bar starts at the stored power level, and releasing it applies the new
				// level.
				view.FindViewById<SeekBar>(Resource.Id.BluetoothManagementDialog_SeekBar_Power).Progress = IC_Settings.BatchReaderPowerLevel;
				view.FindViewById<SeekBar>(Resource.Id.BluetoothManagementDialog_SeekBar_Power).StopTrackingTouch += BluetoothConnectionDialog_StopTrackingTouch;

				return view;
			}//end onCreateView

			/// <summary>
			/// On release, the progress is saved to settings first and then applied to each reader
			/// that exists. If the host is missing or is not a BluetoothActivity, c is null and the
			/// NullReferenceException is caught after the setting was saved.
			/// </summary>
			void BluetoothConnectionDialog_StopTrackingTouch(object sender, SeekBar.StopTrackingTouchEventArgs e)
			{
				try
				{

					var seekBar = sender as SeekBar;
					var c = Activity as BluetoothActivity;

					IC_Settings.BatchReaderPowerLevel = seekBar.Progress;
					if (c.BluetoothReader != null)
					{
						c.BluetoothReader.PowerLevel = seekBar.Progress;
					}

					if (c._alienReader != null)
					{
						c._alienReader.SetReaderPower(seekBar.Progress);
					}
				}
				catch (NullReferenceException ex)
				{
				}
			}

			public delegate void BluetoothDialogResponceReceived(BluetoothConnectionDialog sender, BluetoothManagementDialogEventArgs e);

			public class BluetoothManagementDialogEventArgs : EventArgs
			{
				public BluetoothManagementDialogResponse Response;
			}

			/// <summary>
			/// Sent to OnResponseReceived: CONNECT and DISCONNECT by their buttons, DISMISSED by
			/// Done and by every Dismiss.
			/// </summary>
			public enum BluetoothManagementDialogResponse
			{
				DISMISSED,
				CONNECT,
				DISCONNECT
			}
		} // end BluetoothConnectionDialog

	}// end BT Activity
} // end namespace
