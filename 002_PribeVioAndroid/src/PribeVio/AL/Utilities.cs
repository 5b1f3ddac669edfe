/*
 * Shared constants and small value types for an Android app: integer request codes, string keys
 * for Intent extras, access and search modes, compile-time feature switches, elongation kinds,
 * permission and result codes, and several enums. None of these types hold logic; they only pair a
 * name with a fixed value, so the code that puts a value into an Intent or result and the code
 * that reads it back must use the same constant. A static class holds a captured file, a directory
 * and a bitmap that any code in the process can read or replace, and an interface describes a
 * barcode scanner that reports results through an event.
 */
using System;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Resources;
using System.IO;
using System.IO.IsolatedStorage;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.Net;
using static Android.Provider.Settings;

namespace PribeVio.AL
{
    #region Activity & Intent Variables & Enums

    // Used to both define the various Activity(s) calling the main ExistingChipActivity
    // as well as also used when invoking Intents through method ChangeActivity
    public struct ActivityRequestCode
    {
        /// <summary>
        /// The codes run from 0 through 17 with no gaps or repeats, so a returned code identifies
        /// exactly one caller. A new code must take an unused number, and it should also avoid 98
        /// and 99, which PermissionRequestCodes uses.
        /// </summary>
        public const int FILTER = 0;
        public const int CHIPID = 1;
        public const int ASSET_CREATE_EDIT = 2;
        public const int FILL_FORM = 3;
        public const int SELECT_OPERATION = 4;
        public const int ELONGATION_TEMP = 5;
        public const int ELONGATION = 6;
        public const int CAMERA = 7;
        public const int ASSET_OVERVIEW = 8;
        public const int TRANSFER = 9;
        public const int ASSETS = 10;
        public const int MASTER_FORM = 11;
        public const int BULK_ACTION = 12;
        public const int CREATE_LOCATION = 13;
        public const int CATEGORY_SELECT = 14;
        public const int RESULT_LOAD_IMAGE = 15;
        public const int FORM_ATTACHMENTS = 16;
        public const int FORM_IN_PROGRESS = 17;
    }

    /// <summary>
    /// These are plain strings, so a receiver comparing them with == or string.Equals does an
    /// exact, case-sensitive match.
    /// </summary>
    public struct ActivityAccessMode
    {
        // GUEST = Non-logged in users
        public const string GUEST = "GUEST";
        public const string FULL_ACCESS = "FULL_ACCESS";
    }

    /// <summary>
    /// UNSPECIFIED comes first, so it is the zero value and is what default(DisplayMode) or an
    /// unset field holds.
    /// </summary>
    public enum DisplayMode
    {
        UNSPECIFIED,
        PORTRAIT_ONLY,
        PORTRAIT,
        LANDSCAPE
    }

    /// <summary>
    /// The numbers are explicit, so the underlying values stay fixed even if members are reordered;
    /// NoNetwork is 0 and so is the default.
    /// </summary>
    public enum InternetConnection
    {
        NoNetwork = 0,
        ConnectedToCarrierNetwork = 1,
        ConnectedToWifiNetwork = 2
    }

    /// <summary>
    /// Each constant is the key name for an Intent extra. Sender and receiver stay in step only by
    /// using the same constant, not by retyping the string.
    /// </summary>
    public struct IntentVariables
    {
        public const string ActivityMode = "ActivityMode";

        // When the Activity is invoked, this determines the access mode - values set to either
        // ActivityAccessMode.GUEST or ActivityAccessMode.FULL_ACCESS
        public const string ActivityAccessMode = "ActivityAccessMode";
        public const string ActivityStartedFromLogin = "ActivityStartedFromLogin";
        public const string ActivityRequestCodeSource = "ActivityRequestCodeSource";
        public const string SelectedTab = "SelectedTab";
        /// <summary>
        /// The stored key is "SelectOperationMode", not the field's own name, so code that reads
        /// this extra with a literal string must use that value.
        /// </summary>
        public const string SelectOperationDefaultMode = "SelectOperationMode";

        public const string KitID = "KitID";

        public const string SerialNumber = "SerialNumber";
        public const string ChipID = "ChipID";

        // Asset or ChildAsset Parent
        public const string ItemUID = "ItemUID";
        public const string ParentItemUID = "ParentItemUID";
        public const string AssetNumber = "AssetNumber";

        public const string ClientUID = "ClientUID";
        public const string OwnerClientUID = "OwnerClientUID";
        public const string OwnerName = "OwnerName";
        public const string Attributes = "Attributes";

        // Category / Operation code 
        public const string CategoryDescription = "CategoryDescription";
        public const string CategoryID = "CategoryID";
        public const string OperationID = "OperationID";
        public const string OperationDescriptionList = "OperationDescriptionList";
        public const string CreationDate = "CreationDate";
        public const string LastInspDate = "LastInspDate";
        public const string LastCertDate = "LastCertDate";
        public const string NextInspDateFrom = "NextInspDateFrom";
        public const string NextInspDateTo = "NextInspDateTo";
        public const string NextCertDateFrom = "NextCertDateFrom";
        public const string NextCertDateTo = "NextCertDateTo";
        public const string Status = "Status";
        public const string InServiceDate = "InServiceDate";
        public const string OutServiceDate = "OutServiceDate";
        public const string LastInspDateFrom = "LastInspDateFrom";
        public const string LastInspDateTo = "LastInspDateTo";
        public const string LastCertDateFrom = "LastCertDateFrom";
        public const string LastCertDateTo = "LastCertDateTo";
        public const string LocationID = "LocationID";
        public const string InServiceDateFrom = "InServiceDateFrom";
        public const string InServiceDateTo = "InServiceDateTo";

        public const string ElongationType = "ElongationType";

        public const string AssetDescription = "AssetDescription";
        public const string LocationDescription = "LocationDescription";
        public const string WorkOrderID = "WorkOrderID";
        public const string SubFormOpIDs = "SubFormOpIDs";
        public const string SeedSync = "SeedSync";
        public const string OpResultsGUID = "OpResultsGUID";

        // Only specified during a Master Operation meaning a sub form
        // is being called using the GUID format of the Master Suite OpResultsGUID 
        public const string MasterFormOpResultsGUID = "MasterFormOpResultsGUID";

        public const string MultiAssetEntryXml = "MultiAssetEntryXml";

        // Transfer mode (see TransferMode)
        public const string TransferMode = "TransferMode";

        // Use this variable when a parent is currently assigned and you want to change it
        public const string ChooseNewChild = "ChooseNewChild";

        public const string UserLoggedIn = "UserLoggedIn";

        public const string SearchType = "SearchType";
        public const string SearchValue = "SearchValue";

        public const string ElongationResult = "ElongationResult";

        // Name of the key in the Intent to look for search filter data
        public const string SearchFilter = "SearchFilter";

        // Image capture path and file name (within a bundle) 
        public const string FileData = "FileData";
    }

    /// <summary>
    /// Being const, each flag is fixed at build time, and any branch that tests one always takes
    /// the same path. Changing a feature means editing the value here and rebuilding.
    /// </summary>
    internal static class FeatureControl
    {
        public const bool HIDE_ME = true;
        public const bool ALLOW_SYNC = true;
        public const bool FILL_FORM = true;
        public const bool ASSETS_TOOLBAR = true;
        public const bool ASSET_BULK_CHECKBOX = true;
        public const bool MULTIPART_FORMS = true;
        public const bool AUTOSYNC_ITEMS = true;
        public const bool AUTOSYNC = true;
        public const bool SMTP_ERROR_DELIVERY = true;
        public const bool ALLOW_EDITING_UPLOADED_FORMS = true;
        public const bool INTEGRATED_BLUETOOTH = true;
        public const bool BULK_CHIP_REMOVAL = true;
        public const bool BULK_ASSET_CREATE = true;
        public const bool PRELOAD_ASSETS = true;
        public const bool GPS = true;
        public const bool REORDER = true;
        public const bool PARENT_CHILD = true;
        public const bool PARENT_CHILD_BULK = true;
        public const bool EXPORT_DATABASE = true;

        /// <summary>
        /// This flag and MODELS are the only ones set to false.
        /// </summary>
        public const bool SET_ASSET_IMAGES = false;
        public const bool SEACH_FORM_COMMENTS = true;

        public const bool MODELS = false;
    }

    /// <summary>
    /// The four values form two pairs, a temporary and a permanent kind, each with a metric
    /// variant. For example, TEMP_METRIC is 1 and PERM_METRIC is 3.
    /// </summary>
    public struct ElongationType
    {
        public const int TEMPORARY = 0;
        public const int TEMP_METRIC = 1;
        public const int PERMENANT = 2;
        public const int PERM_METRIC = 3;
    }

    /// <summary>
    /// APPROVED is the zero value, so default(PermissionStatus) or an unassigned field reads as
    /// APPROVED, not UNKNOWN.
    /// </summary>
    public enum PermissionStatus
    {
        APPROVED,
        DENIED,
        SHOWEXPLAINATION,
        UNKNOWN
    }

    public struct PermissionRequestCodes
    {
        /// <summary>
        /// 98 and 99 are outside the 0 to 17 range of ActivityRequestCode, so the two sets of codes
        /// do not overlap.
        /// </summary>
        public const int MY_PERMS_REQUEST_CAMERA_AND_STORAGE = 99;
        public const int MY_PERMS_REQUEST_LOCATION = 98;
    }

    // ----------------------------------------------------------
    // Used to communicate between scrap intent and activities 
    public struct ScrapResult
    {
        /// <summary>
        /// Neither value is 0, the default for int, so a result that was never set matches neither
        /// SUCCESS nor FAILED.
        /// </summary>
        public const int SUCCESS = 1;
        public const int FAILED = 2;
    }

    public struct SearchMode
    {
        /// <summary>
        /// Four of these values ("ItemUID", "AssetNumber", "SerialNumber", "ChipID") are the same
        /// strings as keys in IntentVariables, so a mode value and an extra key can be equal.
        /// </summary>
        public const string ITEMUID = "ItemUID";
        public const string ITEMUID_CSV = "ItemUID_CSV";
        public const string ASSETNUMBER = "AssetNumber";
        public const string SERIALNUMBER = "SerialNumber";
        public const string CHIPID = "ChipID";
    }

    /// <summary>
    /// Full is the zero value and therefore the default.
    /// </summary>
    public enum SyncType
    {
        Full,
        Seed,
        Partial,
        Item
    }

    /// <summary>
    /// Codes start at 1, so 0 means no result was set; NOREFNUMS sits between success and failure
    /// as its own outcome.
    /// </summary>
    public struct UtiResult
    {
        public const int SUCCESS = 1;
        public const int NOREFNUMS = 2;
        public const int FAILED = 3;
    }

    /// <summary>
    /// CHANGE_OWNER is the zero value and the default.
    /// </summary>
    public enum TransferMode
    {
        CHANGE_OWNER,
        CHANGE_LOCATION
    }

    // Global Variables
    public static class App
    {
        /// <summary>
        /// These static fields are shared by the whole process. A write from one activity replaces
        /// the value every other reader sees, and the objects stay referenced until the fields are
        /// reassigned or cleared.
        /// </summary>
        public static Java.IO.File _file;
        public static Java.IO.File _dir;
        public static Bitmap bitmap;
    }
    #endregion

    #region BarCode Section
    namespace Barcode
    {
        /// <summary>
        /// Handlers receive results only after they are added, so a caller subscribes to
        /// OnScanComplete before calling BeginScan. StopScan ends a scan that BeginScan started.
        /// </summary>
        public interface IBarcodeScanner
        {
            event EventHandler<ScanCompleteEventArgs> OnScanComplete;

            void BeginScan();

            void StopScan();
        }
    }
    #endregion
}
