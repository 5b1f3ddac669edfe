/*
 * Holds the user-facing English text for the app, mostly as one static class per screen, plus
 * Common for text that several screens share. Each class sorts its strings into nested structs for
 * dialog messages, menu items and interface labels, and callers read a value by its full path,
 * such as StringLiterals.AssetEdit.DialogStrings.message_saveFailed. Every member is a const
 * string except the one static array in SyncProgressScreen. The compiler copies each const value
 * into every place that uses it, so an edited string reaches only the assemblies rebuilt against
 * this one. Some strings carry composite-format placeholders, and a caller must fill them through
 * string.Format with matching arguments.
 */
using System;

namespace Core.BL {
    
    /// <summary>
    /// The outermost container is static, so it has no instances. Every string is reached through
    /// its type path, with no object to create or pass around.
    /// </summary>
    public static class StringLiterals {

        /// <summary>
        /// Text for the sync status screen. The screen's title sits directly on the class, while
        /// table labels and dialog text sit in the two nested structs below.
        /// </summary>
        public static class SyncProgressScreen {
            public const String ScreenTitle = "Sync Status";
            /// <summary>
            /// This struct has no instance fields and serves only as a named group. Its const
            /// members are implicitly static, so code reads them through the type name and never
            /// needs an instance.
            /// </summary>
            public struct UserInterfaceItems {
                /// <summary>
                /// This value fills a date slot when there is no date to show, so it is plain prose
                /// rather than a date format.
                /// </summary>
                public const string text_BlankDate          = "No date found...";
                public const string label_SyncStatus        = "Sync Status:";
                public const string label_Uploads           = "Uploads";
                public const string label_ClientData        = "Clients";
                public const string label_ItemData          = "Assets";
                public const string label_LocationData      = "Locations";
                public const string label_CategoryData      = "Categories";
                public const string label_OperationData     = "Forms";
                /// <summary>
                /// The label text differs from the member name. Users see the quoted value, so
                /// change the value, not the name, to alter what is displayed.
                /// </summary>
                public const string label_OperationsOnItemsData      = "Schedules Data";
                public const string label_OpResultsData     = "Completed Forms Data";
                /// <summary>
                /// The text ends in a colon, so it reads as a heading with a value placed after it,
                /// not as a complete sentence.
                /// </summary>
                public const string label_LatestSyncDataTable = "Records Updated on:";
                /// <summary>
                /// This is a static field, not a const, because C# allows const only for primitive
                /// types and strings, not arrays. It holds 34 table names at indexes 0 to 33 and is
                /// built once, when the struct's static data is first used. It is neither const nor
                /// readonly, so any code can replace the array or change its elements, and every
                /// reader then sees that change. Code that maps an index to a name depends on the
                /// order of the entries, so insert new names with that in mind.
                /// </summary>
                public static string[] label_table = {
                    "AttributeDropDowns",
                    "Attributes",
                    "Categories",
                    "CategoryAttributePrefills",
                    "CategoryAttributePrefillDetails",
                    "CategoryAttributes",
                    "CategoryClientsDefaults",
                    "ChipsOnItems",
                    "ClientModules",
                    "Clients",
                    "ClientsCustomers",
                    "ClientSettings",
                    "Comments",
                    "Countries",
                    "Employees",
                    "Files",
                    "ItemAttributes",
                    "ItemFiles",
                    "Items",
                    "Kits",
                    "Locations",
                    "Operations",
                    "OperationsOnItems",
                    "OperationsTasks",
                    "OpResultDetails",
                    "OpResultFiles",
                    "OpResults",
                    "ProvinceStates",
                    "SchedulesDetails",
                    "TaskDropDowns",
                    "Tasks",
                    "UnitConversions",
                    "Units",
                    "UserCategoriesPermissions"
                };
            }

            /// <summary>
            /// Text for the dialog shown when an upload fails. It is a message plus two button
            /// captions, where one button leads to the error log named in the message and the other
            /// dismisses the dialog.
            /// </summary>
            public struct DialogStrings {
                /// <summary>
                /// The message tells the user to read the error log before retrying. Keep it
                /// consistent with button_ViewLog, which offers that step.
                /// </summary>
                public const String message_checkErrorLog = "Upload encountered errors. Please check the Error Log and try again after resolving the issues.";
                public const String button_ViewLog        = "View Error Log";
                public const String button_Cancel           = "Cancel";
            }
        }

        /// <summary>
        /// Strings for the About dialog. Each label below except the first ends with a space so
        /// that a runtime value can be joined straight onto it.
        /// </summary>
        public static class About {
            public struct DialogStrings {
                /// <summary>
                /// The platform text is fixed inside the literal and is not filled from any runtime
                /// value.
                /// </summary>
                public const String lbl_target      = "Target Platform: 4.0.3";
                /// <summary>
                /// The trailing space separates the label from what is appended. For example,
                /// lbl_Version + x gives "Version: " followed by x, with no extra formatting step.
                /// </summary>
                public const String lbl_Version     = "Version: ";
                public const String lbl_ReaderID    = "ReaderID: ";
                /// <summary>
                /// The label text says "Previous Login" and the member name says LastUsage. What
                /// users see is the value.
                /// </summary>
                public const String lbl_LastUsage   = "Previous Login: ";
            }
        }
        
        /// <summary>
        /// Text for the asset create and edit screen. Of the three titles, one is picked according
        /// to whether an existing asset, a single new asset or a batch of new assets is shown.
        /// </summary>
        public static class AssetEdit {

            public const string ScreenTitle_Edit    = "Edit Asset";
            public const string ScreenTitle_New     = "New Asset";
            public const string ScreenTitle_Multi   = "Bulk Asset Create";

            /// <summary>
            /// Validation and confirmation text for the asset editor. Each entry is only the
            /// wording, and nothing in this struct checks the conditions it describes.
            /// </summary>
            public struct DialogStrings {
                public const string message_saveFailed              = "Asset Save Failed";
                /// <summary>
                /// The wording accepts either of two identifiers. It is meant for the case where
                /// both are empty, not where only one is.
                /// </summary>
                public const string message_assetNumRequired        = "Asset Number or Real ChipID is required.";
                /// <summary>
                /// This is a fixed sentence with no placeholder. Use message_duplicatedAssetNum
                /// when the duplicate number should appear in the text.
                /// </summary>
                public const string message_assetNumMustBeUnique    = "This AssetNumber is already in use.";
                public const string message_descriptionRequired     = "Description is required.";
                public const string message_ownerRequired           = "Owner is required.";
                public const string message_locationRequired        = "Location is required.";
                public const string message_categoryRequired        = "Category is required.";
                public const string message_invalidGpsFormat        = "...not quite there yet, Magellan";
                /// <summary>
                /// The \n puts the parenthesised hint on its own line. The same text is also held
                /// in Common.DialogStrings.message_LocationServiceDisabled_iOS, and the two are
                /// separate constants, so editing one leaves the other unchanged.
                /// </summary>
                public const string message_gpsUnavailable          = "Location Service is not enabled. To get GPS coordinates you need to enable Location Services in Device Settings.\n(You can turn off this warning in the Settings screen)";        
                /// <summary>
                /// This title pairs with msg_EndlessCatLoop on the next line as a title and message
                /// for one dialog.
                /// </summary>
                public const string title_EndlessCatLoop            = "Fatal Error";
                public const string msg_EndlessCatLoop              = "Endless loop while calculating CategoryAttributes inheritance.  Contact PribeVio Support immediately.";
                /// <summary>
                /// The message states the rule that only a category with no sub-categories may be
                /// chosen. It carries no list of valid categories.
                /// </summary>
                public const string msg_LeafNodeCatsOnly            = "You must choose a leaf-node Category (a Category that has no sub-categories).";
                /// <summary>
                /// The sentence states the range the interval must fall in, a number greater than
                /// zero. The check that rejects zero or negative input is not part of this
                /// constant.
                /// </summary>
                public const string message_inspIntervalNumeric     = "Inspection Interval must be a number greater than zero.";
                public const string message_certIntervalNumeric     = "Certification Interval must be a number greater than zero.";
                /// <summary>
                /// This message and the next differ only in naming the inspection date or the
                /// certification date. Keep their wording parallel when editing either.
                /// </summary>
                public const string message_setNextInspDate         = "Please enter the Next Periodic Inspection Date.";
                public const string message_setNextCertDate         = "Please enter the Next Periodic Certification Date.";
                /// <summary>
                /// The title pairs with message_prefillOverwriteWarning, which warns that choosing
                /// a prefill replaces the attribute values and the asset's description.
                /// </summary>
                public const string title_prefillOverwriteWarning   = "Prefill Overwrite";
                public const string message_prefillOverwriteWarning = "Choosing a Prefill will overwrite any Attribute data below and this Asset's Description.";
                /// <summary>
                /// This is a composite format string, and placeholder {0} receives the asset
                /// number. For example, string.Format(message_duplicatedAssetNum, "A-100") gives
                /// "Asset # A-100 is already in use. Please choose a different Asset #." Passing no
                /// argument makes string.Format throw a FormatException.
                /// </summary>
                public const string message_duplicatedAssetNum      = "Asset # {0} is already in use. Please choose a different Asset #.";
                /// <summary>
                /// Like message_duplicatedAssetNum, this needs one argument for {0}. For example,
                /// with "A-100" the result is "There is already an Asset A-100. Please choose a
                /// different Asset #."
                /// </summary>
                public const string message_duplicatedAssetNumForDiffLocs   = "There is already an Asset {0}. Please choose a different Asset #.";
                public const string title_removeChipIdPrompt        = "Deleting Asset";
                /// <summary>
                /// This message pairs with title_removeChipIdPrompt and is a yes-or-no question.
                /// The literal ends with a trailing space.
                /// </summary>
                public const string msg_removeChipIdPrompt          = "Disassociating Chips from the Asset will allow them to be reused. Would you like to disassociate all Chips from this Asset? ";

            }

            /// <summary>
            /// Menu captions for the Bluetooth reader. The same two texts also appear in
            /// Assets.MenuItems and Common.MenuItems under different member names.
            /// </summary>
            public struct MenuItems {
                public const string mnuConnect          = "Manage Bluetooth";
                public const string mnuDisableBtConn    = "Disable Direct-connect";
            }

            /// <summary>
            /// This nested struct has the same name as the outer class. Inside AssetEdit, the bare
            /// name StringLiterals therefore means this struct, and code there must use
            /// Core.BL.StringLiterals to reach the outer class.
            /// </summary>
            public struct StringLiterals {
                /// <summary>
                /// These three strings are empty-state texts shown in place of a list. This one
                /// asks for a category and the next two report that the chosen category has no
                /// entries.
                /// </summary>
                public const string selectCategory      = "Select a category first";
                public const string noAttributes        = "No attributes for this category.";
                public const string noPrefills          = "No prefills for this category";
            }

            /// <summary>
            /// Labels, placeholders and button captions for the asset editor form. Each
            /// "Placeholder" member is hint text for the input next to the matching label.
            /// </summary>
            public struct UserInterfaceItems {
                public const string button_AttachPicture                = "Attach Picture";
                public const string label_AssetDetailsSection           = "Asset Details";
                public const string label_AssetDetailsSectionMore       = "More Asset Details";
                public const string label_AssetLocationSection          = "Asset Location";
                public const string label_AssetDescription              = "Description";
                public const string label_AssetDescriptionPlaceholder   = "Enter Description";
                public const string label_SerialNum                     = "Serial #";
                public const string label_SerialNumPlaceholder          = "Enter Serial Number";
                public const string label_AssetNumber                   = "Asset #";
                public const string label_AssetNumberPlaceholder        = "Enter Asset Number";
                public const string label_ChipID                        = "Chip ID";
                public const string label_ChipIDPlaceholder             = "Enter Chip ID";
                /// <summary>
                /// This entry and label_ChipIDAutoGeneratePlaceholder hold identical text. They are
                /// separate constants, so changing one does not change the other.
                /// </summary>
                public const string label_ChipIDAutoGenerate            = "(Auto Generate)";
                public const string label_ChipIDAutoGeneratePlaceholder = "(Auto Generate)";
                public const string label_Attributes                    = "Attributes";
                public const string label_Owner                         = "Owner";
                public const string label_Prefills                      = "Prefills";
                public const string label_model                         = "Model";
                public const string label_Category                      = "Category";
                public const string label_SubCategory                   = "Include Sub-Categories";
                public const string label_Location                      = "Location";
                public const string label_SubLocation                   = "Include Sub-Locations";
                public const string label_GpsCoordinates                = "GPS Coordinates";
                public const string label_GpsCoordinatesPlaceholder     = "Enter GPS";
                public const string label_AssignedTo                    = "Assigned To";
                public const string label_Kit                           = "Kit";
                public const string label_Status                        = "Status";
                public const string label_InServiceDate                 = "In Service Date";
                public const string label_ExpiryDate                    = "Expiry Date";
                public const string label_OutServiceDate                = "Out of Service Date";
                public const string label_CreationDate                  = "Creation Date";
                public const string label_From                          = "From";
                public const string label_To                            = "To";
                /// <summary>
                /// Four dashes stand in for an empty date. The same value is repeated in
                /// Common.UserInterfaceItems.label_BlankDate and
                /// SearchFilter.UserInterfaceItems.label_BlankDate.
                /// </summary>
                public const string label_BlankDate                     = "----";
                public const string button_Save                         = "Save";
                public const string button_Clear                        = "Clear";
                public const string button_Cancel                       = "Cancel";
                public const string label_AttributeSection              = "Asset Attributes";
                /// <summary>
                /// This is the placeholder for the empty attributes section. It differs in
                /// capitalisation from label_SelectCategoryFirst and StringLiterals.selectCategory,
                /// which carry the same instruction.
                /// </summary>
                public const string label_BlankAttributesPlaceholder    = "Select a Category first";
                public const string label_AttachmentsSection            = "Attachments";
                public const string label_BlankAttachmentsPlaceholder   = "No Attachments";
                public const string label_CompletedWorkSection          = "Completed Work";
                public const string label_PeriodicCertSection           = "Periodic Certification Schedule";
                public const string label_PeriodicInspSection           = "Periodic Inspection Schedule";
                /// <summary>
                /// This has the same wording as
                /// Settings.UserInterfaceItems.label_autoFillFormAfterSave, so the editor checkbox
                /// and the setting read alike.
                /// </summary>
                public const string label_FillFormCheckbox              = "Default Fill Form After Asset Create";
                public const string label_RequiresPeriodicCert          = "Requires Periodic Cert.";
                public const string label_RequiredPeriodicInsp          = "Requires Periodic Insp.";
                public const string label_CertStatus                    = "Cert. Status";
                public const string label_InspStatus                    = "Insp. Status";
                public const string label_CertInterval                  = "Cert. Interval";
                public const string label_InspInterval                  = "Insp. Interval";
                public const string label_IntervalUnits                 = "Interval Units";
                public const string label_LastCertDate                  = "Last Cert. Date";
                public const string label_LastInspDate                  = "Last Insp. Date";
                public const string label_NextCertDate                  = "Next Cert. Date";
                public const string label_NextInspDate                  = "Next Insp. Date";
                /// <summary>
                /// These two are action captions for working out the next due date from the last
                /// date and the interval. They contain no formula.
                /// </summary>
                public const string label_calcNextCertDate              = "Calc Next Cert Date";
                public const string label_calcNextInspDate              = "Calc Next Insp Date";
                public const string label_SelectCategoryFirst           = "Select Category First";
            }

        }

        
        
        /// <summary>
        /// Text for the read-only asset detail view. It holds the screen title, messages, the
        /// per-asset action menu and the labels for each tab.
        /// </summary>
        public static class AssetOverview {
            public const String ScreenTitle = "Asset Overview";
            public struct DialogStrings {
                public const String msg_attachment_no_connection    = "An internet connection is required to view attachments.";
                public const String no_assets_found                 = "Unable to find any matching Assets.";
                /// <summary>
                /// Although this sits in DialogStrings, the text is a search-box hint for adding an
                /// asset by number.
                /// </summary>
                public const string searchBoxHint                   = "Asset# to Add";
                public const String cannotChildScannedAsset         = "The asset you scanned cannot be added as a child";
                public const String noEligibleAssets                = "No eligible assets were found";
            }

            
            /// <summary>
            /// Per-asset menu captions that match the same-named entries in Common.MenuItems. It
            /// adds menu_SetAssetImage, which is not there.
            /// </summary>
            public struct MenuItems {
                public const string menu_Search             = "Search";
                public const string menu_LogOut             = "Log Out";
                public const string menu_PartialForms       = "Forms In Progress";
                public const string menu_SetAssetImage      = "Set Asset Image";
                public const string menu_FillForm           = "Fill Form";
                public const string menu_Scrap              = "Scrap";
                public const string menu_RecordUTI          = "Record UTI (Unable to Inspect)";
                public const string menu_ChangeLocation     = "Move";
                public const string menu_ChangeOwner        = "Transfer";
                public const string menu_Reorder            = "Reorder";
                public const string menu_Edit               = "Edit Asset";
                public const string menu_Select             = "Select";
                public const string menu_Unselect           = "Unselect";
            }

            
            public struct UserInterfaceItems {
                /// <summary>
                /// The first six labels name the tabs of the view. The rest label the fields shown
                /// inside those tabs.
                /// </summary>
                public const string label_DetailsTab                        = "Details";
                public const string label_AttributesTab                     = "Attributes";
                public const string label_CertInspTab                       = "Cert/Insp";
                public const string label_CompletedWorkTab                  = "Completed Work";
                public const string label_AttachmentsTab                    = "Attachments";
                public const string label_ChildAssetsTab                    = "Child Assets";
                public const string label_AssetNumber                       = "Asset Number";
                public const string label_Category                          = "Category";
                public const string label_Description                       = "Description";
                public const string label_SerialNum                         = "Serial Number";
                /// <summary>
                /// The literal shows that the field may list more than one chip ID.
                /// </summary>
                public const string label_ChipID 		                    = "ChipID(s)";
                public const string label_OwnedBy                           = "Owned by";
                public const string label_Location                          = "Location";
                public const string label_GpsCoordinates 	                = "GPS Coordinates";
                public const string label_LastInspDate 	                    = "Last Insp Date";
                public const string label_NextInspDate 	                    = "Next Insp Date";
                public const string label_LastCertDate 	                    = "Last Cert Date";
                public const string label_NextCertDate 	                    = "Next Cert Date";
                public const string label_InServiceDate	                    = "In-Service Date";
                public const string label_OutOfServiceDate	                = "Out-of-Svc Date";
                /// <summary>
                /// The member name is used as written, and the displayed text is the value on the
                /// right.
                /// </summary>
                public const string label_ExpriryDate	                    = "Expiry Date";
                public const string label_Created 		                    = "Created Date";
                public const string label_CreatedBy 		                = "Created By";
                public const string label_AssignedTo 		                = "Assigned To";
                public const string label_Status 		                    = "Status";
                public const string label_Parent                            = "Parent Asset";
                public const string label_periodicCert                      = "Periodic Certification";
                public const string label_periodicCertRequired              = "Periodic Cert Required";
                public const string label_lastCertStatus                    = "Last Cert Status";
                public const string label_certInterval                      = "Cert Interval";
                public const string label_periodicInsp                      = "Periodic Inspection";
                public const string label_periodicInspRequired              = "Periodic Inspection Required";
                public const string label_lastInspStatus                    = "Last Inspection Status";
                public const string label_inspInterval                      = "Inspection Interval";
                public const string label_completedDate		                = "Completed Date";
                public const string label_result                            = "Result";
                public const string label_opDescription                     = "Operation";
                public const string label_performedby                       = "Performed By";
                public const string label_alert                             = "Alert";
                public const string label_chipped                           = "Is Chipped";
                public const string label_OrigFileName                      = "File Name";
                public const string label_ModifiedDate                      = "Modified Date";
                public const string btnAddChildren                          = "Add Child Assets";
                /// <summary>
                /// Despite the label prefix, this is the empty-state message shown when an asset
                /// has no child assets.
                /// </summary>
                public const string lbl_ChildAssets                         = "No Child Assets Found";
                /// <summary>
                /// This has the same text as Common.DialogStrings.message_Processing. The two are
                /// separate constants.
                /// </summary>
                public const string text_Processing                         = "Retrieving data...";
            }
        }

        /// <summary>
        /// Column or field labels for the completed-work list of one asset. The wording differs
        /// slightly from the matching AssetOverview labels, for example "Alert Generated" against
        /// "Alert".
        /// </summary>
        public static class Asset_CompletedWork {
            public const String ScreenTitle = "Completed Work";
            public struct UserInterfaceItems {
                public const string label_CompletedDate     = "Completed Date";
                public const string label_Result            = "Result";
                public const string label_Description       = "Description";
                public const string label_PerformedBy       = "Performed By";
                public const string label_Alert             = "Alert Generated";
                public const string label_Chipped           = "Asset Is Chipped";
            }
        }

        /// <summary>
        /// Text for the main asset search and list screen. It covers search feedback, bulk UTI
        /// confirmation, scanning tips, permission explanations and the two menus.
        /// </summary>
        public static class Assets {
            public const string ScreenTitle = "Assets";
            public struct DialogStrings {
                public const String msg_perfomSearchBeforeAction    = "There are no assets in your search results.";
                /// <summary>
                /// This message is for the case where every listed asset is already recently
                /// inspected, which leaves nothing for a bulk UTI to act on.
                /// </summary>
                public const String msg_noEligibleAssetsToUti       = "All the assets in the list have been inspected. No UTI can be performed.";
                public const string btnYesBulkUtiPrompt             = "Continue";
                public const string btnNoBulkUtiPrompt              = "Cancel";
                public const string title_BulkUtiPrompt             = "Continue?";
                /// <summary>
                /// This composite format string needs two arguments, a count for {0} and a suffix
                /// for {1}, which is used twice. If a caller passes 3 and "s", it reads "...on 3
                /// non-recently-inspected Assets (Assets not highlighted)...". With 1 and "", it
                /// reads "...on 1 non-recently-inspected Asset (Asset not highlighted)...".
                /// Supplying fewer than two arguments throws a FormatException.
                /// </summary>
                public const string msg_BulkUtiPrompt               = "This will record a UTI (Unable to Inspect) on {0} non-recently-inspected Asset{1} (Asset{1} not highlighted) in the list currently on the screen. Are you sure you wish to proceed?";
                /// <summary>
                /// This message tells the user the result list reached its limit and suggests
                /// narrowing the filter. The limit itself is not stored here.
                /// </summary>
                public const String msg_maxSearch                   = "Your search returned the maximum number of Assets. Try refining your search with a filter.";
                public const String msg_filteringBy                 = "Filtering Assets by:";
                public const string msg_wait                        = "Please wait";
                public const String title_Searching                 = "Searching Assets";
                public const string title_expand_seach              = "Search Entire Database";
                public const string title_BtScanTitle               = "Scan Chip";
                public const string lbl_BtScanLabel                 = "Use Bluetooth reader";
                public const string title_NFCTip                    = "Notice";
                /// <summary>
                /// The escaped quotes put a literal pair of double quotes around the settings path.
                /// The same text appears in Common.DialogStrings and NFC_Scanning.DialogStrings.
                /// </summary>
                public const String message_NFCTip                  = "Ensure NFC is turned on under \"Settings->More Settings\" to scan chips";
                public const string title_InvalidTag                = "Sorry...";
                public const String message_InvalidTag              = "That was not a valid PribeVio tag";
                public const string title_no_items_found            = "Seach Complete...";
                public const string title_no_local_items            = "No Assets";
                public const string title_permission_needed         = "Permission required";
                public const string message_NoNFC                   = "Chip scanning unavailable";
                public const string message_no_local_items          = "You have no assets in your local database.";
                public const string message_no_items_found          = "No assets found matching your search criteria";
                /// <summary>
                /// The \n ends the first sentence, so the yes-or-no question about widening the
                /// search starts a new line.
                /// </summary>
                public const string message_no_items_found_within_filter_expand_search = "Your search did not return any results.\nWould you like to expand this search to the entire database?";
                /// <summary>
                /// This explains why camera and storage permissions are asked for before the system
                /// prompt. The \n separates the reason from the instruction.
                /// </summary>
                public const string message_permission_for_camera_and_storage = "PribeVio requires access to the Camera to take a Task Picture, and we need to access External Storage to save and upload it.\nPlease click Ok when prompted for these permissions, you may revoke this permission in settings at any time.";
                /// <summary>
                /// This is the location-permission counterpart of the message above, with the same
                /// second line after the \n.
                /// </summary>
                public const string message_permission_for_location = "PribeVio requires access to the GPS to automatically update the GPS Location of an Asset when you scan a chip, or Fill a Form.\nPlease click Ok when prompted for these permissions, you may revoke this permission in settings at any time.";
            }

            /// <summary>
            /// The toolbar_ entries are short captions for the bottom toolbar, and the menu_
            /// entries are the longer overflow-menu wording. Several pairs name the same action
            /// with different text, such as "UTI" and "Record UTI (Unable to Inspect)".
            /// </summary>
            public struct MenuItems {
                public const string menu_CreateAsset        = "Create Asset";
                public const string menu_CreateMultiAsset   = "Create Multiple Assets";
                public const string menu_BulkUTI            = "Bulk UTI";
                public const string menu_ClearFilter        = "Reset Filter";
                public const string menu_ReloadFilter       = "Reload Filter";
                public const string toolbar_Move            = "Move";
                public const string toolbar_Scrap           = "Scrap";
                public const string toolbar_Uti             = "UTI";
                public const string toolbar_Select          = "Select";
                /// <summary>
                /// The member name is used as written, and users see the value.
                /// </summary>
                public const string menu_removeBlukChips    = "Remove Chips";
                public const string menu_bulkmove           = "Bulk Move";
                public const string mnu_ConnectBt           = "Manage Bluetooth";
                public const string mnu_DisableBtConn       = "Disable Direct-connect";
                /// <summary>
                /// The user-visible word here is "Disassociate", not the member name.
                /// </summary>
                public const string menu_RemoveChild        = "Disassociate";
                public const string menu_FillForm           = "Fill Form";
                public const string menu_Scrap              = "Scrap";
                public const string menu_RecordUTI          = "Record UTI (Unable to Inspect)";
                public const string menu_ChangeLocation     = "Move";
                public const string menu_ChangeOwner        = "Transfer";
                public const string menu_Reorder            = "Reorder";
                public const string menu_Edit               = "Edit Asset";
                public const string menu_Select             = "Select";
                public const string menu_Unselect           = "Unselect";
                public const string menu_GoToPickList       = "Go to PickList";
                public const string menu_ClearPickList      = "Clear Selection";
                public const string menu_SelectAll          = "Select All";
                public const string menu_UnselectAll        = "Unselect All";
            }

            
            /// <summary>
            /// Labels for the search bar and NFC scanner state. The scanner state text switches
            /// between READY and OFF.
            /// </summary>
            public struct UserInterfaceItems {
                public const string label_SearchButton = "Search";
                public const string hint_AssetNumber = "Asset# Serial# within filter";
                /// <summary>
                /// This value reads "Manual Search", while Common.UserInterfaceItems.label_Search
                /// reads only "Search". The two are not interchangeable.
                /// </summary>
                public const string label_Search = "Manual Search";
                public const string label_ScannerState = "Scanner State:";
                public const string text_ScanInstuctions = "Hold device directly over chip for a few seconds";
                public const string text_ScannerStateReady = "READY";
                public const string text_ScannerStateOff = "OFF";
                public const string label_btnAddFilter = "Add Search Filter";
                public const string label_btnClearFilter = "Clear Filter";
                /// <summary>
                /// The trailing space lets a count be appended directly. For example,
                /// label_preSelectedAssetCount + 4 gives "Selected Assets: 4".
                /// </summary>
                public const string label_preSelectedAssetCount = "Selected Assets: ";
            }
        }

        /// <summary>
        /// Text for the continuous bulk-scan screen with an external reader. It covers reader
        /// errors, options that control how unassigned or uninspected tags are flagged, the menu,
        /// and the list headers.
        /// </summary>
        public static class BatchScanning {
            public const string ScreenTitle = "Bulk Scan";
            public struct DialogStrings {
                /// <summary>
                /// The name refers to an adapter, while the text says no remote devices are paired.
                /// This message and btOff describe two separate reasons a reader cannot be reached.
                /// </summary>
                public const string adapterNull                 = "You do not have any remote devices paired";
                public const string btOff                       = "Bluetooth is turned off";
                /// <summary>
                /// From here to the end of the struct, the entries are option labels rather than
                /// dialog messages. They come in groups of audible warning, highlighting and
                /// sort-to-top for unassigned tags and for missing inspections.
                /// </summary>
                public const string WarnOnUnassigned            = "Audible warning on unassigned tag";
                public const string UnassignedFormatting        = "Red Highlight on unassigned tag";
                public const string UnassignedToTop             = "Unassigned tags at top of list";
                public const string ReqInspectionAlert          = "Audible warning on missing insp";
                public const string InspectedFormatting         = "Apply Insp status formatting";
                public const string ReqInspectedToTop           = "Missing insp at top of list";
                public const string WarnOnAssigned              = "Audible cue on asset found";

            }

            /// <summary>
            /// The struct name here is spelled Menuitems with a lowercase i, while other classes
            /// use MenuItems. References must match the spelling used in each class.
            /// </summary>
            public struct Menuitems {
                public const string mnuConnect                  = "Connect";
                public const string mnuDisconnect               = "Disconnect";
                public const string mnuSettings                 = "Reader Config";
                public const string mnuSingleScanMode           = "Switch Scan Mode";
            
            }

            public struct UserInterfaceItems {
                public const string lblAssetCount               = "Assets:";
                public const string lblBattery                  = "Reader Battery";
                public const string lblPowerSlider              = "Output Power Level";
                public const string lblAssetNumber              = "AssetNumber";
                public const string lblDescription              = "Description";
                public const string lblLocation                 = "Location";
                public const string lblCategory                 = "Category";
                /// <summary>
                /// This header is for the number of times a tag was read during the scan.
                /// </summary>
                public const string lblTagCount                 = "Read Count";
                public const string lblLastCertDate             = "Last Cert Date";
                public const string lblLastInspDate             = "Last Insp Date";
            }
        }

        /// <summary>
        /// Titles for the shared bulk-action screen. One title is chosen for each mode (plain
        /// select, UTI, move, scrap, chip removal, transfer, reorder, fill form), while the
        /// messages and labels below are shared by every mode.
        /// </summary>
        public static class BulkActions {
            public const string ScreenTitle             = "Bulk Select";
            public const string ScreenTitleUTI          = "Bulk UTI";
            public const string ScreenTitleMove         = "Bulk Asset Move";
            public const string ScreenTitleScrap        = "Bulk Scrap";
            public const string ScreenTitleChips        = "Bulk Chip Removal";
            public const string ScreenTitleTransfer     = "Bulk Asset Transfer";
            public const string ScreenTitleReorder      = "Bulk Asset Reorder";
            public const string ScreenTitleFillForm     = "Bulk Asset Fill Form";

            public struct DialogStrings {
                /// <summary>
                /// This title and remove_chip_text form the progress indicator shown while chip IDs
                /// are detached from assets.
                /// </summary>
                public const string remove_chip_title = "Please wait...";
                public const string remove_chip_text = "Removing ChipIDs from Assets";
                
                public const string Scrap_Uti_Success           = "Your form has been saved.";
                /// <summary>
                /// Placeholder {0} takes the number of affected child assets. For example, with 2
                /// it reads "Your form has been saved; 2 child assets affected". Scrap_Uti_Success
                /// is the version for when no count is shown.
                /// </summary>
                public const string Scrap_Uti_SuccessWithChildren = "Your form has been saved; {0} child assets affected";
                public const string Success                     = "Success!";
                public const string LocationChangedSuccess          = "Successfully updated Locations for selected Assets.";
                /// <summary>
                /// This is formatted the same way as Scrap_Uti_SuccessWithChildren. With 5 for {0}
                /// it gives "Successfully updated Locations; 5 child assets affected".
                /// </summary>
                public const string LocationChangedSuccessWithChildren = "Successfully updated Locations; {0} child assets affected";
                public const string NoAssetsAdded                   = "No Assets were added to the list.";
                public const string NoAssetsFound               = "Unable to find any matching Assets.";
                /// <summary>
                /// The \n splits the message into a short heading line and the reason on the next
                /// line.
                /// </summary>
                public const string NotSingleOwner              = "Unable to complete...\nThe Assets in your list do not all have the same owner.";
                /// <summary>
                /// This is a question, unlike NotSingleOwner, which refuses the action outright. It
                /// suits a case where mixed owners or locations are allowed after confirmation.
                /// </summary>
                public const string VariousLocations            = "The Assets in your list do not all have the same owner/location. Do you wish to continue?";
                public const string ChooseAssets                = "";
                public const string NoAssetSeleted              = "";
                public const string AssetListIsEmpty            = "You cannot continue without adding Assets to the list.";
                /// <summary>
                /// Placeholder {0} takes the number of unassigned chips, and the \n puts the
                /// question on its own line. For example, with 3 it reads "You scanned 3 unassigned
                /// chips." followed by "Do you wish to proceed?" on the next line.
                /// </summary>
                public const string UnassignedChipIDs           = "You scanned {0} unassigned chips.\nDo you wish to proceed?";
                public const string NoChangesMade               = "No changes have been saved.";
                public const string UnableToComplete            = "An error occurred. Please verify assets and try again.";
                /// <summary>
                /// This message and the next cover scanning the same asset or chip twice into one
                /// list.
                /// </summary>
                public const string AssetAlreadyAdded           = "This asset has already been added to the list.";
                public const string ChipAlreadyAdded            = "This Chip has already been added to the list.";
                public const string ChipRemovalSuccess          = "You have successfully removed the scanned ChipIDs from their Assets.";
                public const string title_wait                  = "Please wait";
                public const string msg_updatingLocations       = "Updating Locations";

            }

            /// <summary>
            /// Menu captions for the bulk screen. menu_BulkReorder and menu_Reorder hold the same
            /// text, as do menu_BulkFillForm and menu_FillForm.
            /// </summary>
            public struct MenuItems {
                public const string menu_BulkMove           = "Move";
                public const string menu_BulkUti            = "UTI";
                public const string menu_BulkScrap          = "Scrap";
                public const string menu_BulkTransfer       = "Transfer";
                public const string menu_BulkReorder        = "Reorder";
                public const string menu_SwitchToBatch      = "Switch Scan Mode";
                public const string menu_ClearList          = "Clear Tags Read";
                public const string menu_BulkFillForm       = "Fill Form";
                public const string menu_Reorder            = "Reorder";
                public const string menu_FillForm           = "Fill Form";
            }

            /// <summary>
            /// Labels, instructions and input hints for the bulk list. txt_instructions covers
            /// adding by asset number or chip, and txt_instructions_chips covers the chip-only
            /// mode.
            /// </summary>
            public struct UserInterfaceItems {
                public const string lbl_exit            = "Exit";
                public const string lbl_continue        = "Continue";
                public const string lbl_cancel          = "Cancel";
                public const string lbl_bulk_scan       = "Start UHF Scan";
                public const string txt_instructions    = "Scan Chips or enter Assetnumbers to add Assets to the bulk action list. Then select continue.";
                public const string txt_instructions_chips = "Scan Chips to add them to the bulk action list. Then select continue.";
                public const string lbl_useSelected     = "Add To List";
                public const string input_hint          = "Asset # or Scan Chips ";
                public const string input_hint_scan     = "Add Assets by scanning chips";
                public const string lbl_bulkList        = "Selected Assets";
                /// <summary>
                /// This message is for an attempt to add a child asset to the bulk list.
                /// </summary>
                public const string txt_parentChildWarning = "Cannot add Child assets to bulk list...";
            }
        }

        /// <summary>
        /// Text for the standalone bulk UTI flow. Its message covers a check that every asset has
        /// the same owner.
        /// </summary>
        public static class BulkUTI {
            
            public const string ScreenTitle = "Bulk UTI";
            
            public struct DialogStrings {
                public const string title_bulkUTI       = "Bulk UTI";
                /// <summary>
                /// The wording matches the rule in BulkActions.DialogStrings.NotSingleOwner, but
                /// the text is different. Keep both in mind when changing one.
                /// </summary>
                public const string message_ownerValidationFail = "Not all Assets belong to the same Owner. Can not proceed with UTI.";
            }
        }

        /// <summary>
        /// Labels for picking a new location for an asset.
        /// </summary>
        public static class ChangeLocationScreen {
            public const string ScreenTitle = "Change Location";
            public struct UserInterfaceItems {
                public const string label_ChooseLocation    = "Choose New Location:";
                public const string label_Save              = "Assign Selected Location";
                public const string label_Cancel            = "Cancel";
            }
        }

        /// <summary>
        /// Text shared across screens: waits, connectivity and error messages, tips, common buttons
        /// and menus, and the asset list headers. Screen classes repeat some of these values as
        /// their own constants instead of pointing here.
        /// </summary>
        public static class Common {

            public struct DialogStrings {
                /// <summary>
                /// The \n\n leaves a blank line between the wait notice and the advice about camera
                /// resolution.
                /// </summary>
                public const string msgFileProcessing = "Please wait\n\nYou can reduce image processing time by reducing your camera resolution.";
                public const string msg_noCameraApp     = "Unable to find default app set for taking pictures";
                public const string msg_errorDownloadingAsset = "Could not get data from online";
                /// <summary>
                /// The title reads "Processing" while msg_wait reads "Please wait". Together they
                /// form one progress dialog.
                /// </summary>
                public const string title_wait          = "Processing";
                public const string msg_wait            = "Please wait";
                public const string title_WebAccessWait = "Connecting...";
                public const string message_WebAccessWait = "Getting data from online";
                public const string title_NoConnectivityError = "Connection Problem";
                public const string message_NoConnectivityError = "No internet connection.";
                public const string message_Processing  = "Retrieving data...";
                /// <summary>
                /// These four NFC and invalid-tag strings repeat the ones in Assets.DialogStrings
                /// and NFC_Scanning.DialogStrings.
                /// </summary>
                public const String title_NFCTip        = "Notice";
                public const String message_NFCTip      = "Ensure NFC is turned on under \"Settings->More Settings\" to scan chips";
                public const String title_InvalidTag    = "Sorry...";
                public const String message_InvalidTag  = "That was not a valid PribeVio tag";
                public const String message_UnassignedChip   = "Unassigned Chip Scanned";
                public const String message_BlankFields = "Please fill out all required fields";
                public const String title_NoResults     = "Notice";
                public const String message_NoResults   = "No results found";
                public const String title_Error         = "Error";
                public const string title_Confirmation  = "Confirmation";
                public const String title_ErrorReport   = "Error Report";
                public const string title_Warning       = "Warning";
                public const string title_Cancel        = "Cancel?";
                /// <summary>
                /// Search tips come in two versions. message_SearchTipNfc mentions scanning an RFID
                /// tag and message_SearchTip does not, so one can be chosen depending on whether
                /// the device can scan.
                /// </summary>
                public const String title_SearchTip     = "Search Screen";
                public const String message_SearchTipNfc  = "From this screen, you can scan an RFID tag, enter an Asset Number to manually search items, or touch the filter icon at the top of the screen to set search filter options.";
                public const String message_SearchTip  = "From this screen, you can enter an Asset Number to manually search items or touch the filter icon at the top of the screen to set search filter options.";
                /// <summary>
                /// This title and message tell the user that hidden tutorial tips can be turned
                /// back on in Settings. That reset is confirmed by
                /// Settings.DialogStrings.TutorialTipsReset.
                /// </summary>
                public const String title_ReenablingTips     = "Re-enabling Tips";
                public const String message_ReenablingTips   = "In Settings, you can reset tutorial tips to display the pop-up tips you have previously hidden.";
                public const String title_SearchResultsScreen = "Search Results";
                public const String message_SearchResultsScreen = "Checkmark Items in this list and use the menu to perform bulk actions or touch the item to view details and perform individual actions.";
                public const String title_UpdateConnection = "Network Connection Required";
                public const String message_UpdateConnection = "PribeVio has updated and requires a network connection to continue.";
                /// <summary>
                /// This title and message pair covers a failed update of the local database, and
                /// suggests restarting the app.
                /// </summary>
                public const String title_UpdateError = "Database Update Error";
                public const String message_UpdateError = "An error occured while updating your database. Try restarting the application";
                /// <summary>
                /// This title and message pair covers an empty local database, which needs a sync
                /// before use.
                /// </summary>
                public const String title_SeedSyncRequired = "Database Is Empty";
                public const String message_SeedSyncRequired = "You must Sync with your online data before you begin.";
                /// <summary>
                /// The exception_ messages are the long explanations of failure kinds, and the
                /// toast_ entries further down are short versions for the same kinds: timeout,
                /// unavailable, connection and unknown.
                /// </summary>
                public const String exception_timeout   = "The service has timed-out. Please try again later or contact PribeVio for support if the problem persists.";
                public const String exception_unavailable = "Unable to establish a connection with the server. Please check your connection.";
                public const String exception_cannotCommWithWs = "Weak Internet Connection. Please ensure you have good signal strength or contact your network administrator.";
                public const String exception_connection = "No network found. Please check your connection.";
                public const String exception_outOfMemory = "There is not enough storage on your device. Please delete unused apps or media files and retry the Sync.";
                /// <summary>
                /// The text ends with "File found at: " so that a file path can be appended
                /// directly. exception_unknown_short is the same sentence without that tail.
                /// </summary>
                public const String exception_unknown   = "An error occured. Please send Errorlog file to PribeVio Support if problem persists. File found at: ";
                public const String exception_unknown_short   = "An error occured. Please send Errorlog file to PribeVio Support if problem persists.";
                public const String exception_invalid_token   = "Your login credentials could not be authenticated at the server. Please contact your system administrator to ensure you are logged in with the correct username";
                public const string toast_timeout = "Server Timed Out";
                public const string toast_unavailable = "No Server Connection";
                public const string toast_connection = "Encountered Network Problem";
                public const string toast_unknown = "An Error Occured.";
                /// <summary>
                /// The literal ends with a semicolon, so appended detail follows after it.
                /// </summary>
                public const string toast_uploadError = "Unable to upload;";
                /// <summary>
                /// The _iOS suffix is part of the member names only. The text is identical to
                /// AssetEdit.DialogStrings.message_gpsUnavailable.
                /// </summary>
                public const string title_LocationServiceDisabled_iOS   = "Location Service";
                public const string message_LocationServiceDisabled_iOS = "Location Service is not enabled. To get GPS coordinates you need to enable Location Services in Device Settings.\n(You can turn off this warning in the Settings screen)";
                /// <summary>
                /// The member name is used as written. The same checkbox text appears in
                /// MoveAssets.DialogStrings.message_rememberMyAnswer.
                /// </summary>
                public const String messge_doThisForAll = "Remember my answer and don't ask again";
                public const String message_send_error_email = "PribeVio has encountered an Error. Would you like to send the details of this error to PribeVio Support?";
                public const String message_photo_too_large = "The attachment was too large. You must decrease the photo resolution and quality in you camera settings.";
                public const String message_tryAgain = "An error occurred. Please try again or contact PribeVio for support.";
                /// <summary>
                /// The auto_sync_ strings cover a background upload: its progress title and
                /// message, a failure with no connection, a failure to fetch the latest data, and a
                /// general failure that asks for a manual sync.
                /// </summary>
                public const string auto_sync_no_connection = "Unable to update online records. Please check your connection and perform a manual sync";
                public const String auto_sync_no_connection_to_get_latest = "Could not get most recent data. Please check your connection";
                public const string auto_sync_error = "Unable to update online records. Please try a manual data sync";
                public const string auto_sync_title = "Auto-syncing";
                public const String auto_sync_msg = "Updating online records";
                public const string no_assets_found = "Unable to find any matching Assets.";
                /// <summary>
                /// This title and message form a confirmation for leaving a screen with unsaved
                /// edits.
                /// </summary>
                public const string title_exitWithoutSave               = "Exit Without Save?";
                public const string msg_exitWithoutSave                 = "If you exit now, your changes will not be saved. Are you sure you wish to exit?";
            }

            /// <summary>
            /// Captions for the main navigation menu and the per-asset actions. Note menu_ScrapItem
            /// ("Scrap Asset") alongside the shorter menu_Scrap.
            /// </summary>
            public struct MenuItems {
                public const string menu_Assets         = "Assets";
                public const string menu_Sync           = "Sync";
                public const string menu_Settings       = "Settings";
                public const string menu_About          = "About";
                public const string menu_LogOut         = "Log Out";
                public const string menu_Menu           = "Menu";
                public const string menu_Search         = "Search";
                public const string menu_PartialForms   = "Forms In Progress";
                public const string menu_FillForm       = "Fill Form";
                public const string menu_ScrapItem      = "Scrap Asset";
                public const string menu_Scrap          = "Scrap";
                public const string menu_RecordUTI      = "Record UTI (Unable to Inspect)";
                public const string menu_ChangeLocation = "Move";
                public const string menu_ChangeOwner    = "Transfer";
                public const string menu_Reorder        = "Reorder";
                public const string menu_Edit           = "Edit Asset";
                public const string menu_Select         = "Select";
                public const string menu_Unselect       = "Unselect";
                /// <summary>
                /// This member has no menu_ prefix and is named cancel in lowercase. Its value is
                /// "Cancel".
                /// </summary>
                public const String cancel              = "Cancel";
                public const string mnu_ConnectBlueTooth   = "Manage Bluetooth";
                public const string mnu_DisableBlueToothConn = "Disable Direct-connect";
            }

            /// <summary>
            /// Search-bar, scanner and button captions reused across screens. The btn_ entries are
            /// the standard dialog buttons.
            /// </summary>
            public struct UserInterfaceItems {
                public const string label_SearchButton = "Search";
                public const string hint_AssetNumber = "Asset# Serial# within filter";
                public const string label_Search = "Search";
                public const string label_ScannerState = "Scanner State:";
                public const string text_ScanInstuctions = "Hold device directly over chip for a few seconds";
                public const string text_ScannerStateReady = "READY";
                public const string text_ScannerStateOff = "OFF";
                public const string label_BlankDate = "----";
                /// <summary>
                /// The member name is used as written. The value is the correctly spelled caption
                /// "Select Category".
                /// </summary>
                public const string btn_label_select_catagory = "Select Category";
                public const string btn_label_select_location = "Select Location";
                public const string btn_clear       = "Clear";
                public const string btn_save        = "Save";
                public const string btn_cancel      = "Cancel";
                public const string btn_done        = "Done";
                public const string btn_ok          = "OK";
                public const string btn_yes         = "Yes";
                public const string btn_continue    = "Continue";
                public const string btn_no          = "No";
                /// <summary>
                /// The five strings through title_bluetoothDialog make up the Bluetooth connection
                /// dialog: an explanation, a bold note about HID readers, two option captions and
                /// the title.
                /// </summary>
                public const string txt_bluetoothConnect = "Enable/Disable direct connections to an PribeVio-approved bluetooth reader. Turning the connection off will prevent the further connection attempts.";
                public const string txt_bluetoothConnectBold = "This will not affect readers that act as a Human Interface Device (HID).\nBluetooth must be turned on in device settings to connect to a reader.";
                public const string btn_enableBt    = "Connect directly to a paired reader";
                public const string btn_disableBt   = "Turn off direct bluetooth connection";
                public const string title_bluetoothDialog = "Manage BT Connection";

                /// <summary>
                /// This struct is nested inside a struct, so its members are read as
                /// Common.UserInterfaceItems.AssetListHeader.lbl_Owner and so on.
                /// </summary>
                public struct AssetListHeader {
                    public const string lbl_AssetNumber = "AssetNumber";
                    public const string lbl_Category    = "Category";
                    public const string lbl_Description = "Description";
                    public const string lbl_Location    = "Location";
                    public const string lbl_Owner       = "Owner";
                    /// <summary>
                    /// The two due-date headers match the columns that the showDatesInSearch
                    /// setting in Settings describes.
                    /// </summary>
                    public const string lbl_NextCertDateHeader = "Next Cert Due";
                    public const string lbl_NextInspDateHeader = "Next Insp Due";
                }
            }
        }

        /// <summary>
        /// Tab names for viewing a saved form.
        /// </summary>
        public static class CompletedForm {
            public const string ScreenTitle = "Completed Form";
            public struct UserInterfaceItems {
                public const string label_DetailsTab        = "Details";
                public const string label_TasksTab           = "Tasks";
                public const string label_AttachmentsTab     = "Attachments";
            }
        }
        
        /// <summary>
        /// Text for filling in an inspection or certification form. It covers password entry, save
        /// failures, rules for mandatory fields, fail and pass confirmations, history loading, the
        /// menus and the field labels.
        /// </summary>
        public static class FillForm {
            public const string ScreenTitle = "Fill Form";
            public struct DialogStrings {
                /// <summary>
                /// This title and message pair covers a password prompt and its mismatch error.
                /// </summary>
                public const String title_enterPassword = "Password Required";
                public const String msg_passwordError = "Password does not match";

                public const string message_saveAttributesFailed = "Couldn't save all attributes.";
                public const string message_saveDetailsFailed = "Couldn't save all form tasks.";
                public const string message_saveAttachmentsFailed = "Couldn't save all form attachments.";
                /// <summary>
                /// The following messages name rules a form must meet before saving, such as a
                /// filled Completed By, a result, and an instruction of N/A, SCRAP or REPAIR. Only
                /// the wording lives here.
                /// </summary>
                public const string message_completedByMandatory = "Completed By cannot be empty.";
                public const string message_opResultMandatory = "Insp/Cert Result cannot be empty.";
                public const string message_inspInstrNA = "Inspection Instruction must be N/A.";
                public const string message_inspInstrScrapRepair = "Inspection Instruction must be SCRAP or REPAIR.";
                public const string message_allTasksMandatory = "All tasks except comments are mandatory.";
                public const string title_success = "Success!";
                public const string message_success = "Operation Saved";
                public const string message_failed = "Unable to save Operation";
                public const string message_couldNotOpen = "There are no tasks associated with this form.";
                public const string title_warning = "Warning";
                public const string title_error = "Error!";
                public const string message_itemsCriticalError = "Unable to perform Operation on selected Assets.";
                /// <summary>
                /// The sentence ends with a colon, so a list of attribute names is expected to
                /// follow it.
                /// </summary>
                public const string message_mandatoryAttributes = "The following Attributes are mandatory and can not be blank:";
                public const string message_incomplete = "Error: All tasks in the Operation on the Form must be answered before saving.";
                public const string message_forceScrapRepairFail = "This Operation has been failed. Inspection Instruction must be SCRAP or REPAIR.";
                public const string message_taskNotesEmpty = "A required Notes field has been left blank. Please fill in all Notes fields.";
                public const string message_rentalMissingCustLoc = "Error: For a Rental Operation, you must set a Customer and Location.";
                /// <summary>
                /// This message and message_inspForceFail are the certification and inspection
                /// forms of one rule: a failed task forces a FAIL result with a SCRAP instruction.
                /// </summary>
                public const string message_certForceFail = "You have FAILED at least one task - Certification must be saved as 'FAIL' with the Instruction as 'SCRAP'";
                public const string message_inspForceFail = "You have FAILED at least one task - Inspection must be saved as 'FAIL' with the Instruction as 'SCRAP'";
                /// <summary>
                /// The next four messages ask Yes or No and come in certification and inspection
                /// pairs. One pair confirms saving a FAIL, and the other confirms saving a PASS
                /// even though some tasks failed.
                /// </summary>
                public const string message_certFailed = "Warning: You are FAILing this item's Certification.  To save this FAILed Certification anyway click Yes. Save anyway?";
                public const string message_inspFailed = "Warning: You are FAILing this item's Inspection.  To save this FAILed Inspection anyway click Yes. Save anyway?";
                public const string message_certPassWithFails = "WARNING: You have FAILed tasks but you are PASSing this Certification. To save this Certification as PASS even though you have FAILed tasks, click Yes.  Save anyway?";
                public const string message_inspPassWithFails = "WARNING: You have FAILed tasks but you are PASSing this Inspection. To save this Inspection as PASS even though you have FAILed tasks, click Yes.  Save anyway?";
                public const string message_completeWoOpen = "You cannot leave a complete Work Order OPEN.";
                /// <summary>
                /// This question asks the user to accept responsibility for task answers copied
                /// from a previous operation that were not changed.
                /// </summary>
                public const string message_untouched = "You have tasks in this operation that you have imported from a previous operation and have not modified or touched.  To accept responsibility for the answers to these tasks and continue saving click Yes, otherwise click No.";
                /// <summary>
                /// Three versions of the save notice: a single asset, several assets, and a master
                /// form that creates sub forms.
                /// </summary>
                public const string message_saveAndClose = "You are about to Save and Close this Operation.";
                public const string message_saveAndCloseMultiple = "You are about to Save this Operation for multiple items.";
                public const string message_saveAndCloseMaster = "This Master Form will now be created with a new series of Sub Forms.";
                /// <summary>
                /// Three history-loading messages: one refuses the action for system forms, one
                /// reports a load failure, and one reports that no earlier data exists.
                /// </summary>
                public const string msg_cannotLoadHistoryForSystemOps = "You cannot perform this action on a System Form";
                public const string msg_cannotLoadHistory = "Unable to load values from previous inspection";
                public const string msg_cannotLocateHistory = "Could not find any previous inspection data";
                public const string message_requireComments = "Error: The Comments field cannot be Empty.";
                /// <summary>
                /// Two \n breaks split this into three lines, ending in a question. LASTTAGCOLOR
                /// stays in uppercase in the displayed text.
                /// </summary>
                public const string message_tagColorMissing = "You have RepeatTagColor turned on, but you have no LASTTAGCOLOR set.\nTo set LASTTAGCOLOR you must Fill a Form first.\nContinue anyway?";
                public const string title_childrenUpdated = "Attention!";
                public const string msg_childrenUpdated = "This operation has changed the status of the asset and its children";
            }

            /// <summary>
            /// The struct name is spelled Menuitems. Besides menu captions, it also holds the two
            /// titles that show whether default or all operations are listed.
            /// </summary>
            public struct Menuitems {
                public const String menu_ViewDiagram    = "View Diagram";
                public const String menu_PassAll        = "Pass All";
                public const String menu_LoadHistorical = "Load Last Insp Values";
                public const String menu_EditNotes      = "Edit Task Notes";
                public const String menu_AddAttachment  = "Attach New Picture";
                public const String menu_RemoveAttachment = "Remove Picture";
                public const String menu_TakePhoto      = "Take a Photo";
                public const String menu_SelectPhoto    = "Photo Library";
                public const String menu_AddNotes       = "Add Notes";
                public const String menu_ClickAndPass   = "Click & Pass";
                /// <summary>
                /// These two titles reflect the state of the operation list, which shows either the
                /// defaults or all operations.
                /// </summary>
                public const String title_showingDefaultOps = "Showing Defaults";
                public const String title_showingAllOps = "Showing All";
            }

            public struct UserInterfaceItems {
                public const string label_performedby = "Performed By";
                public const string label_selectForm = "Select a Form and Continue";
                public const string label_formInfo = "Form Info";
                public const string label_formAttributes = "Editable Attributes";
                public const string label_formFields = "Form Fields (Tasks)";
                public const string label_inspection = "Inspection";
                public const string label_certification = "Certification";
                public const string label_completeInspection = "Complete Inspection";
                public const string label_completeCertification = "Complete Certification";
                public const string label_periodicCert = "Periodic Certification Scheduling";
                public const string label_certRequired = "Requires Periodic Cert.";
                public const string label_certStatus = "Cert. Status";
                public const string label_certInterval = "Cert. Interval";
                public const string label_certIntervalUnits = "Interval Units";
                public const string label_lastCertDate = "Last Cert. Date";
                public const string label_nextCertDate = "Next Cert. Date";
                public const string label_periodicInsp = "Periodic Inspection Scheduling";
                public const string label_inspRequired = "Requires Periodic Insp.";
                public const string label_inspStatus = "Insp. Status";
                public const string label_inspInterval = "Insp. Interval";
                public const string label_inspIntervalUnits = "Interval Units";
                public const string label_lastInspDate = "Last Insp. Date";
                public const string label_nextInspDate = "Next Insp. Date";
                public const string label_completedBy = "Completed by";
                public const string label_completedDate = "Completed Date";
                public const string label_timeStamp = "TimeStamp";
                /// <summary>
                /// This text stands in for a timestamp value that the user does not enter.
                /// </summary>
                public const string label_timeStampValue = "(Automatically Inserted)";
                public const string label_opResult = "Result";
                /// <summary>
                /// This placeholder invites a tap to choose an earlier completion date.
                /// </summary>
                public const string label_completedDateDefault = "Tap to backdate...";
                public const string lbl_MasterFormAlias = "Master-Form Name";
            }
        }
        
        /// <summary>
        /// Column labels for the list of unfinished forms.
        /// </summary>
        public static class FormsInProgress {
            public const string ScreenTitle = "Forms In Progress";
            public struct UserInterfaceItems {
                /// <summary>
                /// The member name says CompletedDate but the displayed text is "Start Date". The
                /// value is what users see.
                /// </summary>
                public const string lbl_CompletedDate   = "Start Date";
                public const string lbl_Owner           = "Owner";
                public const string lbl_AssetNumber     = "AssetNumber";
                /// <summary>
                /// The displayed text is "Operation" even though the member is named
                /// lbl_Description.
                /// </summary>
                public const string lbl_Description     = "Operation";
                public const string lbl_MasterFormAlias = "Master-Form Name";
                public const string lbl_RefNum          = "RefNum";
                public const string lbl_Alert           = "Alert Open";
                public const string lbl_CustRefNum      = "CustRefNum";
            }
        }

        /// <summary>
        /// Text for the search results list and its single-asset UTI and scrap actions.
        /// </summary>
        public static class ItemSearchResults {
            public const string ScreenTitle = "Search Results";
            public struct DialogStrings {
                public const string dialog_UTI_Failed                   = "Unable to record UTI.";
                public const string dialog_UTI_Recorded                 = "UTI recorded.";
                /// <summary>
                /// This message covers the case where reference numbers must be set before a UTI is
                /// recorded.
                /// </summary>
                public const string dialog_UTI_SetRefNums               = "Please set Refnums before recording a UTI.";
                /// <summary>
                /// This title and message pair confirms creating a UTI record.
                /// dialog_title_PerformScrap and dialog_message_PerformScrap form the matching pair
                /// for scrapping.
                /// </summary>
                public const string dialog_title_PerformUti             = "Perform UTI";
                public const string dialog_message_PerformUti           = "This will create a UTI (Unable To Inspect) record. Do you wish to proceed?";
                public const string dialog_Scrap_Recorded               = "Asset Scrapped.";
                public const string dialog_Scrap_Failed                 = "Unable to scrap";
                public const string dialog_message_PerformScrap         = "This will set the Asset to Scrapped. Do you wish to proceed?";
                public const string dialog_title_PerformScrap           = "Scrap Item";
            }
            public struct Menuitems {
                public const string menu_Search                         = "Search";
                public const string menu_LogOut                         = "Log Out";
            }
            public struct UserInterfaceItems {
                public const string label_AssetNumber                   = "Asset Number";
                /// <summary>
                /// The member name is used as written, and its value is "Category".
                /// </summary>
                public const string label_Catgeory                      = "Category";
                public const string label_Description                   = "Description";
                public const string label_Location                      = "Location";
                public const string label_Owner                         = "Owner";
            }
        }

        /// <summary>
        /// Text for the license acceptance screen.
        /// </summary>
        public static class LicenseAgreementScreen {
            public const string ScreenTitle = "License & Agreement";
            public struct DialogStrings {
                public const String title_confirmation                  = "Confirmation";
                public const String message_accept                      = "Do you agree to the PribeVio license and terms?";
                /// <summary>
                /// The dialog buttons read "Agree" and "Decline", while the on-screen button in
                /// UserInterfaceItems reads "I Agree".
                /// </summary>
                public const string button_Agree                        = "Agree";
                public const string button_Decline                      = "Decline";
            }
            public struct UserInterfaceItems {
                public const string button_Agree = "I Agree";            
            }
        }
        
        /// <summary>
        /// Text for the sign-in screen. It holds authentication failures, the lockout and offline
        /// cases, the client-switch warning and the field hints.
        /// </summary>
        public static class Logon {
            public const string ScreenTitle = "Logon";
            public struct DialogStrings {
                public const string title_AuthenticationError           = "Authentication Failed!";
                public const string message_AuthenticationError         = "Incorrect Username, Password, or Client Number";
                public const string message_ContactIcForAccess          = "Thank you for getting our app! To become an authorized app user please contact your PribeVio sales representative.";
                public const string message_UserLockedOut               = "Due to suspicious login behaviour, this user is locked out. Contact PribeVio for support.";
                /// <summary>
                /// This covers a sign-in with no matching local credentials and no connection,
                /// which prevents an online check.
                /// </summary>
                public const string message_NeedConnection              = "Credentials not found locally. Require internet connection to check online";
                public const string title_overwriting                   = "Continue?";
                /// <summary>
                /// This is the warning for signing in with a different client number, which erases
                /// the data stored on the device.
                /// </summary>
                public const string message_overwriting                 = "New client login: previously stored data will be erased!";
                public const string title_progressIndicator             = "Please Wait";
                public const string msg_progressIndicator               = "Verifying Login Credentials";
            }
            public struct UserInterfaceItems {
                /// <summary>
                /// The in-screen title reads "Sign In", while ScreenTitle above reads "Logon".
                /// </summary>
                public const string screen_title = "Sign In";
                public const string button_SignIn = "Sign In";
                public const string hint_Username = "Username";
                public const string hint_Password = "Password";
                public const string hint_ClientUID = "Client Number";
            }
        }

        /// <summary>
        /// Labels for viewing one master form and its header fields.
        /// </summary>
        public static class MasterFormDetails {
            public const string ScreenTitle = "Master Form Details";
            public struct DialogStrings {
                public const string message_couldNotOpen                = "This Master Form could not be loaded...";
                public const string title_error                         = "Error!";
            }
            public struct UserInterfaceItems {
                public const string lbl_OperationDescription            = "Operation:";
                public const string lbl_AssetNumber                     = "AssetNumber";
                public const string lbl_InspectedOwnerDesc              = "Owner:";
                public const string lbl_InspectedLocationDesc           = "Location:";
                public const string lbl_EnteredByEmpName                = "Entered By:";
                public const string lbl_PerformedByEmpName              = "Performed By:";
                public const string lbl_CompletedDate                   = "Completed Date:";
                public const string lbl_AlertCreated                    = "Alert Created:";
                /// <summary>
                /// This is abbreviated to "Mstr-Form Name:". The same label in FormsInProgress and
                /// FillForm is spelled out as "Master-Form Name".
                /// </summary>
                public const string lbl_MasterFormAlias                 = "Mstr-Form Name:";
                public const string lbl_InspectionResult                = "Insp Result:";
                public const string lbl_InspectionInstruction           = "Insp Instruction:";
                public const string lbl_ReaderID                        = "Reader ID:";
                public const string lbl_Comment                         = "Comment:";
                /// <summary>
                /// The _default suffix marks these as fallback captions for the three
                /// reference-number fields when no other caption is supplied.
                /// </summary>
                public const string lbl_RefNum_default                  = "RefNum";
                public const string lbl_CustRefNum_default              = "CustRefNum";
                public const string lbl_CertRefNum_default              = "CertRefNum";
                public const string lbl_Comments                        = "Comments:";
                /// <summary>
                /// This value is shown in place of a field value that cannot be obtained.
                /// </summary>
                public const string Unavailable                         = "Unavailable";
            }
        }

        /// <summary>
        /// Text for moving or transferring assets, including the optional update of the in-service
        /// date.
        /// </summary>
        public static class MoveAssets {
            public const string ScreenTitle = "Move Asset(s)";
            public struct DialogStrings {
                public const string message_selectOwnerAndLocation  = "Please select Owner and Location.";
                public const string message_selectLocation          = "Please select a Location.";
                /// <summary>
                /// These two messages report the result of a save, one for no change and one for
                /// updated data.
                /// </summary>
                public const string msg_no_change                   = "No Change - original Asset data retained.";
                public const string msg_data_saved                  = "Asset data updated.";
                /// <summary>
                /// This title is shared by the single-asset and bulk questions below, and
                /// message_rememberMyAnswer is the checkbox text offered with them.
                /// </summary>
                public const string title_updateInServiceDate       = "InServiceDate Update";
                public const string message_rememberMyAnswer        = "Remember my answer and don't ask again";
                public const string msg_updateInServiceDate         = "Do you want to update this asset with a new InServiceDate of today?";
                /// <summary>
                /// The member name is used as written. The \n puts the overwrite warning on its own
                /// line under the question.
                /// </summary>
                public const string msg_bulkpdateInServiceDate      = "Do you want to update ALL of these assets with a new InServiceDate of today?\nWarning: this will also overwrite any current InServiceDates";
            }

            public struct UserInterfaceItems {
                public const string lbl_Change_Owner                = "Choose new Owner";
                public const string lbl_Change_Location             = "Choose New Location:";
            }
        }

        /// <summary>
        /// Text for creating several assets in one pass.
        /// </summary>
        public static class MultiAssetCreate {
            public const string ScreenTitle = "Create Multiple Assets";
            public struct DialogStrings {
                public const string msg_serialnumRequired           = "Serial Number required";
                /// <summary>
                /// This message says that at least one of the asset number or chip ID must be given
                /// for each asset.
                /// </summary>
                public const string msg_assetnumRequired            = "You must specify an Asset Number or ChipID";
                /// <summary>
                /// Three duplicate checks apply within the list being prepared, and
                /// msg_dupAssetInDb covers a clash with existing assets.
                /// </summary>
                public const string msg_dupSerialnum                = "Serial Number already in list";
                public const string msg_dupAssetnum                 = "Asset Number already in list";
                public const string msg_dupChipID                   = "Chip ID already in list";
                public const string msg_noAssets                    = "To continue, you must prepare at least one Asset";
                public const string msg_dupAssetInDb                = "This AssetNumber is already in use.";
            }

            public struct Menuitems {
                public const string menu_addOne                     = "Add One";
            }

            public struct UserInterfaceItems {
                public const string btn_continue                    = "Continue";
                public const string hint_assetnumber                = "Enter Asset Number";
                public const string hint_serialnumber               = "Enter Serial Number";
                public const string hint_chipID                     = "Scan Chip or leave blank";
                public const string lbl_assetnumber                 = "Asset Number";
                public const string lbl_serialnumber                = "Serial Number";
                public const string lbl_chipid                      = "Chip ID";
                public const string btn_clearChip                   = "Clear";
                /// <summary>
                /// This matches AssetEdit.UserInterfaceItems.label_ChipIDAutoGenerate and is shown
                /// when no chip ID is scanned.
                /// </summary>
                public const string lbl_ChipIDAutoGenerate          = "(Auto Generate)";
                public const string lbl_itemCount                   = "New Asset to be created:";
            }
        }

        /// <summary>
        /// Text for the NFC scanning screen used before sign-in. It holds the NFC and invalid-tag
        /// messages, the scanner state labels and instructions for turning NFC on.
        /// </summary>
        public static class NFC_Scanning {
            public const string ScreenTitle = "PribeVio";
            public struct DialogStrings {
                public const String title_NFCTip                        = "Notice";
                public const String message_NFCTip                      = "Ensure NFC is turned on under \"Settings->More Settings\" to scan chips";
                public const String title_InvalidTag                    = "Sorry...";
                public const String message_InvalidTag                  = "That was not a valid PribeVio tag";
            }
            public struct UserInterfaceItems {
                public const string buttonText_Login = "Log in for full access";
                public const string label_ScannerState = "Scanner State:";
                public const string text_ScanInstuctions = "Hold device directly over chip for a few seconds";
                public const string text_ScannerStateReady = "READY";
                public const string text_ScannerStateOff = "OFF";
                /// <summary>
                /// The escaped quotes display the settings path inside double quotes.
                /// </summary>
                public const string text_NFC_Enable_Instructions = "Your device has NFC which allows you to scan tags. Right now NFC is turned off. To enable tag scanning, minimize this app and open your device settings. Go to \"Wireless & Networks --> More\" and turn NFC on. Then navigate back to this app.";
            }
        }

        /// <summary>
        /// Text for creating a new location under a parent location.
        /// </summary>
        public static class NewLocationScreen {
            public const string ScreenTitle = "Create New Location";
            public struct DialogStrings {
                public const string title_confirmation              = "Confirmation";
                /// <summary>
                /// Validation messages for a new location: a parent must be chosen, the name must
                /// not be empty, an owner must be set, and the name must not already exist.
                /// </summary>
                public const string message_noParentSelected        = "Select a Parent Location first.";
                public const string msg_noDescription               = "Location Name cannot be empty";
                public const string msg_noClientUID                 = "You must have an owner selected for the new location";
                public const string msg_dupLocation                 = "A location with this name already exists";
            }
            public struct UserInterfaceItems {
                public const string button_continue                 = "Continue";
                public const string title_parentLocation            = "Parent Location";
                public const string title_selectParentLocation      = "Select Parent Location";
                public const string title_newLocationDetails        = "New Location Details";
                public const string label_newName                   = "Name";
                public const string text_newNamePlaceholder         = "Enter Location Name";
                public const string label_notes                     = "Notes";
            }
        }

        /// <summary>
        /// Text for the pick list, a set of chosen assets, and its actions.
        /// </summary>
        public static class PickList {
            public const string ScreenTitle = "PickList";
            public struct DialogStrings {
                /// <summary>
                /// This states the same-owner rule for moving several assets, in its own wording.
                /// </summary>
                public const string message_ownersError = "You can change Location on multiple Assets only if they have the same Owner.";
            }
            public struct Menuitems {
                public const string menu_Scrap                      = "Scrap";
                public const string menu_RecordUTI                  = "Record UTI (Unable to Inspect)";
                public const string menu_ChangeLocation             = "Move";
                public const string menu_ChangeOwner                = "Transfer";
            }
        }

        /// <summary>
        /// Text for sending a reorder request for an asset.
        /// </summary>
        public static class ReorderScreen {
            public const string ScreenTitle = "Reorder";
            public struct DialogStrings {
                public const string error_savingRecords             = "There was an error saving your request";
                public const string error_uploading                 = "There was an error sending your request";
                public const string msg_requestSent                 = "Your request has been sent";
                /// <summary>
                /// This message and message_reorderWillBeProcessed both cover a request that is
                /// saved but not yet sent.
                /// </summary>
                public const string msg_requestSaved                = "Your request has been saved. You must sync to send the request";
                /// <summary>
                /// The text ends with "from " so that the sender can be appended to form the email
                /// subject.
                /// </summary>
                public const string emailSubject                    = "Asset ReOrder Request from ";
                public const string title_uploading                 = "Please wait";
                public const string msg_uploading                   = "Sending email...";
                public const string message_contactRequired         = "Contact Info is required.";
                public const string message_quantityRequired        = "Quantity is required.";
                public const string message_reorderWillBeProcessed  = "Your ReOrder request will be processed as soon as you sync with an active internet connection.";
            }
            public struct UserInterfaceItems {
                public const string label_ReorderRequest            = "Reorder Request";
                public const string label_Contact                   = "Contact";
                public const string label_SelectContact             = "Select a Contact";
                public const string label_Quantity                  = "Quantity";
                public const string label_QuantityPlaceholder       = "Enter Quantity";
                public const string label_Notes                     = "Notes/Special Instructions";
                public const string label_NotesPlaceholder          = "Enter Notes";
                public const string label_requestButton             = "Request";
            }
        }
        
        /// <summary>
        /// Text for adding or replacing the chip IDs of an asset.
        /// </summary>
        public static class ScanChips {
            public const string ScreenTitle = "Scan Chips";
            public struct DialogStrings {
                public const string no_chips_found = "No chips found: Save cancelled";
                /// <summary>
                /// This message covers trying to remove a chip that would leave the asset with
                /// none.
                /// </summary>
                public const string last_chip = "You may not remove this chipID without adding a new one first";
                public const string existing_chip = "This chipID is already assigned to an Asset.";
                public const string scan_error = "Scan Error";
            }

            
            public struct UserInterfaceItems {
                public const string input_hint = "Scan Chips";
                public const string input_hint_scan = "Add Assets by scanning chips";
                public const string label_Description = "You can scan chips or enter ChipIDs or Asset Numbers manually.";
            }
        }

        /// <summary>
        /// Text for the asset search filter screen and its category picker.
        /// </summary>
        public static class SearchFilter {
            public const string ScreenTitle = "Asset Filter";
            public const string ScreenTitleCategories = "Select Category";

            public struct MenuItems {
                public const string menu_ClearFilter            = "Reset Filter";
                public const string menu_ResetFields            = "Reset Fields";
                public const string menu_Search                 = "Search";
                public const string menu_UnselectAll            = "Unselect All";
            }

            public struct UserInterfaceItems {
                public const string label_AssetDetailsSection   = "Asset Details";
                public const string label_AssetDescription      = "Description";
                public const string label_AssetDescriptionPlaceholder = "Enter Description";
                public const string label_SerialNum             = "Serial Number";
                public const string label_SerialNumPlaceholder  = "Enter Serial Number";
                public const string label_AssetNumber           = "Asset Number";
                public const string label_AssetNumberPlaceholder = "Enter Asset Number";
                public const string label_ChipID                = "ChipID";
                public const string label_ChipIDPlaceholder     = "Enter Chip ID";
                public const string label_Attributes            = "Attributes";
                public const string label_Owner                 = "Owned By";
                public const string label_Category              = "Category";
                public const string label_SubCategory           = "Include Sub-Categories";
                public const string label_Location              = "Location";
                public const string label_SubLocation           = "Include Sub-Locations";
                public const string label_Kit                   = "Kit";
                public const string label_SubKit                = "Include Sub-Kits";
                public const string label_Status                = "Status";
                public const string label_InServiceDate         = "In-Service Date";
                public const string label_OutServiceDate        = "Out-Of-Service Date";
                public const string label_CreationDate          = "Creation Date";
                public const string label_LastCertDate          = "Last Cert Date";
                public const string label_LastInspDate          = "Last Insp Date";
                public const string label_LastCertInspDate      = "Last Cert/Insp Date";
                public const string label_From                  = "From";
                public const string label_To                    = "To";
                public const string label_BlankDate             = "----";
                /// <summary>
                /// The member is named button_Save, but the button reads "Search", and button_Clear
                /// reads "Reset".
                /// </summary>
                public const string button_Save                 = "Search";
                public const string button_Clear                = "Reset";
                public const string button_Cancel               = "Cancel";
                public const string label_WorkOrderId           = "Work Order ID";
            }
        }

        /// <summary>
        /// Text for the settings screen. It holds option labels and, for many of them, a longer
        /// hint_ explanation.
        /// </summary>
        public static class Settings {
            public const string ScreenTitle = "Settings";
            public struct DialogStrings {
                public const string TutorialTipsReset = "All tutorial tips enabled";
            }
            public struct Menuitems {
                public const string menu_bluetoothManager = "Bluetooth Manager";
            }       

            public struct UserInterfaceItems {
                public const string label_ResetTipsButton = "Reset";
                public const string label_DoneButton = "Done";
                public const string text_ResetTips = "Reset Tutorial Tips";
                public const string text_RequiresAppRestart = "Requires App Restart";
                /// <summary>
                /// The trailing space lets a number of days be appended, for example "Days: 7".
                /// </summary>
                public const string label_daysForGreenInsp = "Days: ";
                public const string text_dayForGreenInspPlaceholder = "Enter Value";
                public const string label_lastRefNum = "Last Ref #";
                public const string text_lastRefNumPlaceholder = "Enter Value";
                public const string label_lastCustRefNum = "Last Cust Ref #";
                public const string text_lastCustRefNumPlaceholder = "Enter Value";
                /// <summary>
                /// This and the following label_ entries are option captions. The matching hint_
                /// entries further down explain what several of them do.
                /// </summary>
                public const string label_autoFillRefNum = "Auto-Fill Order Numbers";
                public const string label_autoFillSerialNum = "Copy Serial# from Asset#";
                public const string label_updateGpsOnScan = "Update GPS on Chip Scan";
                public const string label_ignoreGpsWarnings = "Ignore All GPS Warnings";
                public const string label_autoFillFormAfterSave = "Default Fill Form After Asset Create";
                public const string label_rememberUsername = "Remember Username";
                public const string label_rememberClientUID = "Remember ClientUID";
                public const string label_showAssetsToolbar = "Show Bulk-Actions Toolbar";
                /// <summary>
                /// The caption reads "Offline Mode" while the member name refers to on-demand
                /// completed-work data. hint_offlinemode describes what happens when this option is
                /// off.
                /// </summary>
                public const string label_onDemandCompletedWorkData = "Offline Mode";
                public const string label_promptSearchingWholeDb = "Prompt to Search the Whole Database if No Assets Are Found";
                public const string label_highlightRecentInsp = "Highlight Recently Inspected Assets";
                public const string label_skip_guest_page = "Go Straight to Login on App Start"; 
                public const string label_hide_tips = "Hide Tip Dialogs";
                public const string label_enableTreeViews = "Start Location and Category Collapsed";
                public const string label_wifiOnly = "Wi-Fi Only Mode"; 
                public const string label_btConnection = "Allow Integrated Bluetooth Connection"; 
                public const string label_inServiceDate = "Update In-Service Date on Transfers"; 
                /// <summary>
                /// This has the same text as label_updateGpsOnScan above. They are two separate
                /// constants.
                /// </summary>
                public const string label_gpsOnScan = "Update GPS on Chip Scan";
                public const string label_fillFormOnNewAssets = "Fill Form after New Asset";
                public const string label_showDatesInSearch = "Show Due Dates In Asset Boxes";
                public const string label_use_long_location = "Use Long Location Names";
                public const string label_enablejackreader = "Use Head Phone Jack Scanner";
                public const string label_portraitMode = "Enable Portrait Display Mode";
                /// <summary>
                /// Each hint_ string is a full explanation for the option with a matching label,
                /// such as hint_portraitMode for label_portraitMode and hint_gpsonscan for
                /// label_gpsOnScan.
                /// </summary>
                public const string hint_portraitMode = "The shape and size of your device allows for landscape display. If you prefer to work in portrait mode, enable this option to override the default landscape display mode.";
                public const string hint_enablejackreader = "When this option is turned on, PribeVio will attempt to recognize hardware plugged into the head phone jack. PribeVio only supports jack readers that have been specifically integrated into the app.";
                public const string hint_autoFillSerialNum = "Enable this setting to have the app automatically copy the text in the AssetNumber field to the SerialNumber field when the Asset is in edit/create mode";
                public const string hint_use_long_location = "Location names are prefixed with the name of the Parent Location in the information details shown on Assets in a list";
                public const string hint_showDatesInSearch = "When this is enabled, the app will add color-coded Certification and Inspection due dates to the information details shown on Assets in a list";
                /// <summary>
                /// This hint refers to the day count set by label_daysForGreenInsp, the field to
                /// the right of the option.
                /// </summary>
                public const string hint_greeninsp = "Show recently inspected/certified assets as highlighted in the search results list of the main Assets activity. Set how old a form can be to be considered recent in the field to the right...";
                public const string hint_nfcscreen = "If this is checked, your NFC-enabled device will not show the 'Guest Mode' scanning screen when the app starts and will instead go directly to the login page";
                /// <summary>
                /// This says the toolbar has four actions, matching the toolbar_ captions in
                /// Assets.MenuItems.
                /// </summary>
                public const string hint_assetstoolbar = "Controls the visibility of the four Bulk-Action buttons (Select, Move, Scrap, UTI) along the bottom of the main Assets activity.";
                public const string hint_data = "The Pribevio app can use a lot of data and requires a good internet connection. Disabling this feature will allow PribeVio to sync using your carrier data - if your phone allows - but this may incur data charges and cause poor app performance"; 
                public const string hint_btconnect = "Bluetooth must be enabled in your device settings and you must have a chip reader recognized by PribeVio to use this feature. Turning this on will allow you to select a paired device for the app to connect to when starting activities that can use a reader. Disable if you do not have a reader from PribeVio"; 
                /// <summary>
                /// This describes the option switched off, where saves upload at once and asset
                /// details are fetched live. It also notes that a manual sync is still needed for
                /// new reference data.
                /// </summary>
                public const string hint_offlinemode = "Disabling this feature will cause the app to try to upload data every time you save a change and will try to get the latest information on assets when you open them to view details. You will still need to perform data-syncs to get new Assets, Categories, Locations, etc. Keep this feature disabled unless you are always working with a good internet connection"; 
                public const string hint_inservicedate = "If this feature is enabled, the app will automatically update the In-Service Date of an Asset when it is moved using the Transfer tool. "; 
                public const string hint_gpsonscan = "Turning this on will cause the app to automatically update the GPS Coordinates of an Asset when it is scanned with a reader, or using NFC if your device is NFC enabled";
                public const string hint_formafterasset = "Controls the default state of the checkbox at the end of the Asset Create activity. Enable this if you want to complete a form after saving a new asset more often than not";
            }
        }

        /// <summary>
        /// Text for the sync screen. It holds erase confirmations, upload error messages, menu
        /// captions and status labels.
        /// </summary>
        public static class Sync {
            public const string ScreenTitle = "Sync";

            public struct DialogStrings {
                /// <summary>
                /// This is the first confirmation before the local database is erased.
                /// message_confirm_refreshall_with_uploads asks about pending uploads first when
                /// there are any.
                /// </summary>
                public const string message_confirm_refreshall = "This will ERASE ALL YOUR DATA and should only be used if you are experiencing data-related issues trying to sync. Do you wish to continue?";
                public const string message_confirm_refreshall_with_uploads = "YOU HAVE SAVED DATA THAT HAS NOT BEEN UPLOADED. Do you want to upload it now?";
                /// <summary>
                /// The \n separates the reason the erase was stopped from the suggested next step.
                /// </summary>
                public const String message_upload_failed = "Cannot erase database at this time; the attempt to create a recovery archive on the server was not successful.\nPlease contact PribeVio Support or try again later.";
                public const string message_refresh_complete = "Your local database has been cleared. Please reselect the Customers who's data you wish to download.";
                public const string title_refresh_complete = "Database Erased!";
                /// <summary>
                /// The next three messages each name one reason an asset upload was rejected: a
                /// chip ID in use, an invalid chip ID, or a duplicate asset number.
                /// </summary>
                public const string error_subform_exists = "PribeVio detected a duplicate Subform during the upload. The duplicate was archived online and your local database was updated";
                public const string error_itemNotCreated_dupChipID = "There was a problem uploading Assets due to a ChipID already in use.";
                public const string error_itemNotCreated_badChipID = "There was a problem uploading Assets due to an invalid ChipID";
                public const string error_itemNotCreated_dupAssetNumber = "There was a problem uploading Assets due to a duplicate Asset Number";
                public const string title_cannotCreateRecovery = "Error";
                /// <summary>
                /// This message and title_cannotCreateRecovery explain that the local data was kept
                /// because the upload failed.
                /// </summary>
                public const string msg_cannotCreateRecovery = "PribeVio encountered an error while uploading your data. In order to prevent data loss, the local database will not be cleared at this time. Please ensure you have a stable internet connection and try again. Please contact PribeVio Support if you require assistance.";
            }

            public struct MenuItems {
                public const string menu_sync               = "Sync";
                public const string menu_syncMenuTitle      = "Sync Menu";
                public const string menu_refreshAll         = "Refresh All";
                public const string menu_selectAll          = "Select All";
                public const string menu_unselectAll        = "Unselect All";
                public const string menu_exportDb           = "Export Database";
                public const string menu_viewErrorLog       = "View Error Log";
                public const string menu_viewSyncErrorLog   = "View Sync Error Log";
            }

            public struct UserInterfaceItems {
                public const string label_syncStatus        = "Sync Status";
                public const string label_selectedCustomers = "Selected Customers";
                public const string label_DownloadMyInventory = "Download My Inventory";
                public const string label_DownloadLatestOpResults = "Download Latest Completed Forms";
                public const string label_lastSyncResults   = "Last Sync Results";
                public const string lbl_lowBandwidthOption  = "Adjust for low bandwidth (slower)";
                /// <summary>
                /// The text starts in lowercase with "of", so an amount is expected to be placed
                /// before it.
                /// </summary>
                public const string lbl_additionalFiles     = "of additional files need to be downloaded";
                public const string lbl_checkingAdditionalFiles = "Checking additional file data";
            }
        }
    }
}
