/*
 * Runs after the asset update agent reports a finished save, and writes the rest of the item's
 * edits before signalling completion. A progress dialog is shown first. Then edited attribute
 * values are updated or inserted, pending attachments are attached or deleted, and prefill files
 * are created or marked deleted. Finally the dialog is dismissed and OnSaveComplete is raised.
 * Changed attribute rows all get the same reader ID, employee ID and timestamp. The dialog helpers
 * post to the UI thread and swallow their own exceptions.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using PribeVio;
using PribeVio.AL;
using Core.BL;
using Core.DAL;

using static PribeVio.AL.IC_Common_Android;

using PribeVio.AL.DataManagers;

using Android;

using Android.Graphics;
using ParentChild;
using Square.Picasso;

using Android.Hardware.Usb;

namespace PribeVio.Screens
{
	public partial class act_asset_create_edit_v2 : LocationActivity, ActivityCompat.IOnRequestPermissionsResultCallback
	{

		async void _assetUpdateAgent_OnSaveAssetComplete(object sender, AssetUpdateAgent.SaveAssetCompleteEventArgs e)
		{
			_navigateToChooseChild = e.RequireNewAssetSelection;

			showProgressDialog();

			// NEED TO SAVE ATTRIBUTES TO DB
			int itemUID = _completeItem.Item.ItemUID;
			// The employee is looked up by the last logged-in user name, so rows are stamped with
			// that user's EmployeeID.
			int employeeID = new MyEmployeesManager().GetEmployeeByUsername(IC_Config.LastLoggedUserName).EmployeeID;
			string readerID = IC_Config.ReaderID;

			// The time and its offset are captured once so that every row saved in this pass
			// shares one timestamp; "zzz" gives the offset in a form such as "+02:00".
			var dataUpdatedDate = DateTime.Now;
			var dataUpdatedOffset = DateTime.Now.ToString("zzz");

			if (myExtendedItemsAttributes != null)
			{
				MyItemAttributesManager ItemAttributeMgr = new MyItemAttributesManager();

				foreach (var EIA in myExtendedItemsAttributes)
				{
					// A null result means there is no stored row for this ItemsAttributesID, so
					// the else branch inserts a new one.
					var AttributeExists = ItemAttributeMgr.GetItemAttributeByItemAttributeID(EIA.ItemsAttributesID);
					if (AttributeExists != null)
					{
						bool changed = false;

						// This is true when the value changed, when it went from null to a value,
						// or when it went from a value to null.
						if ((AttributeExists.Data != null && AttributeExists.Data != EIA.Data) ||
							 (AttributeExists.Data == null && EIA.Data != null))
						{
							AttributeExists.Data = EIA.Data;
							changed = true;
						}

						if ((AttributeExists.ImageID != EIA.ImageID) ||
							 (AttributeExists.ImageID == null && EIA.ImageID != null))
						{
							AttributeExists.ImageID = EIA.ImageID;
							changed = true;
						}

						if ((AttributeExists.Unit != null && AttributeExists.Unit != EIA.Unit) ||
							 (AttributeExists.Unit == null && EIA.Unit != null))
						{
							AttributeExists.Unit = EIA.Unit;
							changed = true;
						}

						// Only rows with a changed Data, ImageID or Unit are stamped and saved, so
						// unchanged attributes keep their earlier reader, employee and date.
						if (changed)
						{
							AttributeExists.ReaderID = readerID;
							AttributeExists.DataUpdatedDate = dataUpdatedDate;
							AttributeExists.DataUpdatedOffset = dataUpdatedOffset;
							AttributeExists.EmployeeID = employeeID;

							await ItemAttributeMgr.SaveItemAttribute(AttributeExists);
						}
					}
					else
					{
						// New rows are linked to the current item and start with status "A".
						var NewAttribute = new ItemAttribute
						{
							ItemUID = itemUID,
							AttributeID = EIA.AttributeID,
							Data = EIA.Data,
							ImageID = EIA.ImageID,
							Unit = EIA.Unit,
							ReaderID = readerID,
							EmployeeID = employeeID,
							SortOrder = EIA.SortOrder,
							DataUpdatedDate = dataUpdatedDate,
							DataUpdatedOffset = dataUpdatedOffset,
							Status = "A"
						};
						await ItemAttributeMgr.SaveItemAttribute(NewAttribute);
					}
					}
				}


			// Save attachments
			if (_attachments != null)
			{
				// Only the first collection in _attachments is walked, and only entries flagged
				// RequiresSave are attached to the item.
				foreach (IC_Attachment att in _attachments[0])
				{
					if (att.RequiresSave)
					{
						att.AttachToItem(itemUID);
					}
				}
			}

			// Delete Attachments
			if (_attachmentsToDelete != null)
			{
				foreach (IC_Attachment att in _attachmentsToDelete)
				{
					att.Delete();
				}
			}

			// Prefil files save
			// Save / Delete prefil files
			if (_prefillsFiles != null && _prefillsFiles.Count > 0)
			{
				foreach (var pf in _prefillsFiles)
				{
					if (pf.ItemFileSaveAction == PrefillItemFile.SaveAction.DELETE)
					{
						// A file with ItemUID 0 was never linked to an item, so it is skipped
						// rather than saved with status "D".
						if (pf.ItemFile.ItemUID != 0)
						{
							pf.ItemFile.Status = "D";
							new MyItemFilesManager().SaveItemFile(pf.ItemFile);
						}
					}

					else if (pf.ItemFileSaveAction == PrefillItemFile.SaveAction.CREATE)
					{
						// Newly created prefill files are linked to the current item before they
						// are saved.
						pf.ItemFile.ItemUID = itemUID;
						new MyItemFilesManager().SaveItemFile(pf.ItemFile);
					}
				}
			}




			dismissProgressDialog();

			// Completion is raised with null event args after all the saves above.
			OnSaveComplete(this, null);

		}


		/// <summary>
		/// Pairs an item file with the action to take on save; the handler ignores entries marked
		/// NONE.
		/// </summary>
		private class PrefillItemFile
		{
			public ItemFile ItemFile;
			public SaveAction ItemFileSaveAction;
			public enum SaveAction
			{
				CREATE,
				DELETE,
				NONE
			}
		}


		//Custom local class to store attributes that needs to be saved
		class ExtendedItemAttribute : ItemAttribute
		{
			public string Description;
			public string ValidationType;
			public List<AttributeDropDown> AttributeDropDowns;
			/// <summary>
			/// Holds the on-screen input view for this attribute.
			/// </summary>
			public View View;
		}


		#region progress dialog

		void showProgressDialog()
		{
			RunOnUiThread(() =>
			{
				try
				{
					// The dialog is created on first use and reused after that.
					if (_progressDialog == null)
						_progressDialog = new GeneralProgressDialog(this);

					_progressDialog.Show();

					writeDebugOutput(this.GetType().ToString(), "Showing ProgressDialog" );

				}
				catch (Exception)
				{
					// can't show warning because the exception happened when trying to show it... :)
				}

			});
		}


		void dismissProgressDialog()
		{
			try
			{
				// While _loadingItem is set the dialog stays open, so a load that is still running
				// keeps its progress indicator.
				if (!_loadingItem)
				{
					RunOnUiThread(() =>
					{
						_progressDialog.Dismiss();
					});

					writeDebugOutput(this.GetType().ToString(), "Dismissing ProgressDialog");

				}
			}
			catch (Exception)
			{
				// can't show warning because the exception happened when trying to show it... :)
			}
		}

		#endregion

		#region GUI
		void showSaveProgressPageDialog()
		{
			myPageDialog.Show();
		}

		void clearLayouts()
		{
			_attributesLayout.RemoveAllViews();
		}

		void showAttributesPlaceholder()
		{
			_txtAttributesPlaceholder.Text = "No Attributes for this Category";
			_txtAttributesPlaceholder.Visibility = Android.Views.ViewStates.Visible;
		}
		#endregion
		void dismissSaveProgressPageDialog()
		{
			myPageDialog.Dismiss();
		}

	}
}
