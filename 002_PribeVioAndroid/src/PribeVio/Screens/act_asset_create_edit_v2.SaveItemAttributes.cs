/*
 * Finishes saving an asset on the create/edit screen once the item record itself is saved: it
 * writes changed or new extended attributes, attaches or deletes attachments, and creates or
 * soft-deletes prefill item files. Then it closes the progress dialog and raises OnSaveComplete.
 * Existing attribute rows are rewritten only when Data, ImageID or Unit differ. Attributes with no
 * stored row become new active rows on the item. All attribute writes in one run share the same
 * reader, employee and timestamp.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Media;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Core.BL;
using PribeVio.AL.DataManagers;
using Android.Content.Res;
using Android.Text;
using Core.DAL;
using Android.Graphics;
using Android.Support.V4.App;
using PribeVio.AL;
using ZXing.Mobile;

namespace PribeVio.Screens
{
    [Activity(Label = "act_asset_create_edit", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
      WindowSoftInputMode = SoftInput.StateHidden)]
    public partial class act_asset_create_edit_v2 : PribeVio.AL.LocationActivity, ActivityCompat.IOnRequestPermissionsResultCallback
    {
        #region Nested Structs

        /// <summary>
        /// Its static view and AttributeID are shared by every instance, so only one picker target
        /// is recorded at a time. The constants tell which date or time field the open picker is
        /// editing.
        /// </summary>
        private struct PickerDialogResources
        {
            public static View view;
            public static int AttributeID;

            public const int INSERVICE = 0;
            public const int EXPIRY = 1;
            public const int OUTOFSERVICE = 2;
            public const int ITEM_ATTRIBUTE_DATE = 3;
            public const int ITEM_ATTRIBUTE_TIME = 4;
            public const int LASTCERTDATE = 5;
            public const int LASTINSPDATE = 6;
            public const int NEXTCERTDATE = 7;
            public const int NEXTINSPDATE = 8;
        }

		public enum ActivityMode
		{
			EDIT,
			CREATE,
			MULTI
		}

        #endregion

        #region Private Methods
        /// <summary>
        /// This relies on the item already being saved, because its ItemUID is used for new
        /// attributes, attachments and prefills. Attribute saves are awaited one after another, so
        /// attachments and prefills are handled only after every attribute write has finished.
        /// </summary>
        private async void _assetUpdateAgent_OnSaveAssetComplete(object sender, EventArgs e)
        {
            _btnSave.RequestFocus();
            // Emptying the list skips all attribute writes, but attachments and prefills below are
            // still processed for a deleted item.
            if (_completeItem.Item.Status == "D")
                myExtendedItemsAttributes = new List<ExtendedItemAttribute>(); //We are just deleting the item, so we don't want to save any data to ItemsAttributes

            int itemUID = _completeItem.Item.ItemUID;
            //Save ItemsAttributes
            int employeeId = new MyEmployeesManager().GetEmployeeByUsername(IC_Config.LastLoggedUserName).EmployeeID;
            string readerID = IC_Config.ReaderID;
            DateTime updatedDate = DateTime.Now;
            // The "zzz" format gives the local UTC offset as text, such as "+10:00". It comes from
            // a separate DateTime.Now call from the one used for updatedDate.
            string dataUpdatedOffset = System.DateTime.Now.ToString("zzz");
            if (myExtendedItemsAttributes != null)
            {
                MyItemAttributesManager myItemAttributesManager = new MyItemAttributesManager();

				foreach (ExtendedItemAttribute attribute in myExtendedItemsAttributes)
				{
					ItemAttribute originalAttribute = myItemAttributesManager.GetItemAttributeByItemAttributeID(attribute.ItemsAttributesID);

                    bool updated = false;

                    if (originalAttribute != null)
                    {
                        // A field counts as changed when the two values differ or exactly one is
                        // null, so both being null is unchanged. For example, stored null with new
                        // "" counts as changed, while stored "5" with new "5" does not.
                        if ((originalAttribute.Data != null && originalAttribute.Data != attribute.Data) || (originalAttribute.Data == null && attribute.Data != null))
                        {
                            originalAttribute.Data = attribute.Data;
                            updated = true;
                        }
                        if ((originalAttribute.ImageID != null && originalAttribute.ImageID != attribute.ImageID) || (originalAttribute.ImageID == null && attribute.ImageID != null))
                        {
                            originalAttribute.ImageID = attribute.ImageID;
                            updated = true;
                        }
                        if ((originalAttribute.Unit != null && originalAttribute.Unit != attribute.Unit) || (originalAttribute.Unit == null && attribute.Unit != null))
                        {
                            originalAttribute.Unit = attribute.Unit;
                            updated = true;
                        }
                        // The audit fields are stamped only when a value changed, so untouched
                        // rows keep their earlier reader, employee and date.
                        if (updated)
                        {
                            originalAttribute.ReaderID = readerID;
                            originalAttribute.DataUpdatedDate = updatedDate;
                            originalAttribute.DataUpdatedOffset = dataUpdatedOffset;
                            originalAttribute.EmployeeID = employeeId;

                            await myItemAttributesManager.SaveItemAttribute(originalAttribute);
                        }
                    }
                    else
                    {
                        // No stored row matched ItemsAttributesID, so a new row is created, tied
                        // to the saved item and marked "A".
                        ItemAttribute newAttribute = new ItemAttribute
                        {
                            ItemUID = itemUID,
                            AttributeID = attribute.AttributeID,
                            Data = attribute.Data,
                            ImageID = attribute.ImageID,
                            Unit = attribute.Unit,
                            ReaderID = readerID,
                            EmployeeID = employeeId,
                            SortOrder = attribute.SortOrder,
                            DataUpdatedDate = updatedDate,
                            DataUpdatedOffset = dataUpdatedOffset,
                            Status = "A"
                        };

                        await myItemAttributesManager.SaveItemAttribute(newAttribute);
                    }
                }
            }

            //Save Attachments
            if (_attachments != null)
            {
                // Only the first list in _attachments is read, and only entries flagged
                // RequiresSave are attached to the item.
                foreach (IC_Attachment attachment in _attachments[0])
                {
                    if (attachment.RequiresSave)
                        attachment.AttachToItem(itemUID);
                }
            }

            //Delete Attachments
            if (_attachmentsToDelete != null)
            {
                foreach (IC_Attachment attachment in _attachmentsToDelete)
                {
                    attachment.Delete();
                }
            }

            //Save or Delete Prefills
            if (_prefillsFiles != null && _prefillsFiles.Count > 0)
            {
                foreach (PrefillItemFile prefill in _prefillsFiles)
                {
                    switch (prefill.ItemFileSaveAction)
                    {
                        case PrefillItemFile.SaveAction.DELETE:
                            // A file with ItemUID 0 was never linked to an item, so nothing is
                            // written and the pending prefill is simply dropped. A linked file is
                            // soft-deleted by setting its status to "D".
                            if (prefill.ItemFile.ItemUID != 0)
                            {
                                prefill.ItemFile.Status = "D";
                                new MyItemFilesManager().SaveItemFile(prefill.ItemFile);
                            }
                            break;
                        case PrefillItemFile.SaveAction.CREATE:
                            // The new file is linked to the just-saved item before it is stored.
                            prefill.ItemFile.ItemUID = itemUID;
                            new MyItemFilesManager().SaveItemFile(prefill.ItemFile);
                            break;
                        default:
                            break;
                    }
                }
            }
            // This runs after every step above, and OnSaveComplete is raised with null event args.
            dismissProgressDialog();
            OnSaveComplete(this, null);
        }
        #endregion
    }
}
