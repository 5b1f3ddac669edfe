/*
 * Stores the app's user settings in one JSON file and exposes each setting as a static property.
 * Each getter creates a throwaway IC_Settings and calls Load, which reads and deserializes the
 * whole file, or falls back to constructor defaults when no file exists, and then returns one
 * field. Each setter does the same Load, changes one field, and has Save rewrite the whole file.
 * The nested Settings class holds the values and their defaults, so a file that lacks a property
 * yields that default. RestoreDefaultSettings deletes the file and writes back a few kept values,
 * and ConvertFromXml moves an older XML settings file into the JSON file through LegacySettings.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

using Newtonsoft.Json;

namespace PribeVio.AL
{
    /// <summary>
    /// Holds no instance state. Instances exist only so the static properties can reach the
    /// instance Load and Save. All state lives in the file at _filePath, so two instances always
    /// see the same values.
    /// </summary>
    public class IC_Settings
    {
        /// <summary>
        /// The one JSON file shared by every property, by Load, Save and RestoreDefaultSettings.
        /// The path is computed once, when the type is initialized.
        /// </summary>
        private static string _filePath = IC_Common_Android.PRIBEVIO_DATA_FOLDER + "/Settings.json";

        /// <summary>
        /// Resets every setting to the Settings constructor defaults except eight kept values. It
        /// reads the kept values first, while the old file still exists, and then deletes the file.
        /// Each setter that follows runs Load against a missing file, gets defaults, sets its one
        /// field and saves. So the first setter recreates the file and the later ones add to it.
        /// For example, with UseSelectiveSync false and WiFiOnly false before the call, they end up
        /// false and true.
        /// </summary>
        public static void RestoreDefaultSettings()
        {
            // Get current copies of the values we DON'T want to reset to default
            bool getLatestResults = IC_Settings.DownloadLatestOpResults;

            bool syncUseSelective = IC_Settings.UseSelectiveSync;
            bool syncRefreshClientSpec = IC_Settings.RefreshClientSpecificData;
            bool syncGetMyInventory = IC_Settings.GetMyInventory;

            bool sulaAccepted = IC_Settings.SulaAccepted;

            int readerLocation = IC_Settings.ReaderLocation;
            bool isNfcDevice = IC_Settings.IsNfcDevice;

            bool autostart = IC_Settings.AutoStartSync;

            // File.Delete does nothing when the file is already missing, so a reset on a store
            // that was never written just writes the defaults plus the captured values.
            File.Delete(_filePath);

            // Put back the values that survive the reset
            IC_Settings.DownloadLatestOpResults = getLatestResults;

            // Each of these assignments is a separate load and save of the file, so restoring the
            // eight kept values writes the file eight times, in this order.
            IC_Settings.UseSelectiveSync = syncUseSelective;
            IC_Settings.RefreshClientSpecificData = syncRefreshClientSpec;
            IC_Settings.GetMyInventory = syncGetMyInventory;

            IC_Settings.SulaAccepted = sulaAccepted;

            IC_Settings.ReaderLocation = readerLocation;
            IC_Settings.IsNfcDevice = isNfcDevice;

            IC_Settings.AutoStartSync = autostart;
        }

        /// <summary>
        /// Every property below follows this pattern. The getter reads the whole file for one
        /// value, and the setter is a read-modify-write that keeps all other stored values.
        /// DisplayMode defaults to DisplayMode.UNSPECIFIED, and ConvertFromXml never sets it, so a
        /// migrated install also starts with that value.
        /// </summary>
        public static DisplayMode DisplayMode
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().DisplayMode;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.DisplayMode = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Defaults to false. LegacySettings has no matching element, so a migration leaves it
        /// false.
        /// </summary>
        public static bool EnableJackReaders
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().EnableJackReaders;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.EnableJackReaders = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Like EnableJackReaders, absent from LegacySettings and so false after a migration and
        /// after a reset.
        /// </summary>
        public static bool CopyAssetNumToSerialNum
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().CopyAssetNumToSerialNum;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.CopyAssetNumToSerialNum = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default false. Migration copies it one-to-one from the legacy element of the same name.
        /// </summary>
        public static bool UseLongLocationNames
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().UseLongLocationNames;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.UseLongLocationNames = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default false. Not among the values RestoreDefaultSettings keeps, so a reset returns it
        /// to false.
        /// </summary>
        public static bool ShowDatesInSearchResults
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().ShowDatesInSearchResults;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.ShowDatesInSearchResults = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default false. Reset clears it, and migration copies the legacy value directly.
        /// </summary>
        public static bool DirectBtConnectEnabled
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().DirectBtConnectEnabled;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.DirectBtConnectEnabled = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Integer with default 0. A legacy file without this element also yields 0, because
        /// XmlSerializer leaves an unmatched int at its type default.
        /// </summary>
        public static int BatchReaderConfig
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().BatchReaderConfig;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.BatchReaderConfig = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Defaults to 100 for a new or reset store. A migrated legacy file that lacks this element
        /// yields 0 instead, since LegacySettings has no constructor defaults.
        /// </summary>
        public static int BatchReaderPowerLevel
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().BatchReaderPowerLevel;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.BatchReaderPowerLevel = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default false. Set independently of BatchReaderConfig and BatchReaderPowerLevel; nothing
        /// here ties the three together.
        /// </summary>
        public static bool BatchReaderEnabled
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().BatchReaderEnabled;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.BatchReaderEnabled = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Stored with the opposite sense to the legacy EnableGpsWarnings element, because
        /// ConvertFromXml writes its negation. A legacy true becomes false here. The default is
        /// false.
        /// </summary>
        public static bool DisableGpsWarnings
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().DisableGpsWarnings;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.DisableGpsWarnings = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default true, so a reset turns it back on even if the user had switched it off.
        /// </summary>
        public static bool UpdateGpsOnChipScan
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().UpdateGpsOnChipScan;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.UpdateGpsOnChipScan = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default true. Returned to true by RestoreDefaultSettings.
        /// </summary>
        public static bool PromptToExpandSearch
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().PromptToExpandSearch;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.PromptToExpandSearch = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default false. Reset clears it.
        /// </summary>
        public static bool EnableLowBandwidthSync
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().EnableLowBandwidthSync;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.EnableLowBandwidthSync = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default false. Copied directly from the legacy element of the same name.
        /// </summary>
        public static bool FillFormAfterAssetCreate
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().FillFormAfterAssetCreate;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.FillFormAfterAssetCreate = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default true. A legacy file missing this element would give false after migration, not
        /// true.
        /// </summary>
        public static bool EnableAssetToolbar
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().EnableAssetToolbar;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.EnableAssetToolbar = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default false, so a reset shows the tips again.
        /// </summary>
        public static bool HideTutorialTips
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().HideTutorialTips;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.HideTutorialTips = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default false. Independent of ShowInServicePromptOnTransfer; each is stored and read on
        /// its own.
        /// </summary>
        public static bool SetInServiceDateOnTransfer
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().SetInServiceDateOnTransfer;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.SetInServiceDateOnTransfer = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Comes from the legacy element PromptOnTransfer during migration. It is one of two
        /// renamed fields, with the GPS warning flag as the other. Default true.
        /// </summary>
        public static bool ShowInServicePromptOnTransfer
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().ShowInServicePromptOnTransfer;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.ShowInServicePromptOnTransfer = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default false. Reset clears it.
        /// </summary>
        public static bool OnDemandItemData
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().OnDemandItemData;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.OnDemandItemData = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Integer defaulting to 28. Any value given is stored as is, with no range check here.
        /// </summary>
        public static int NumberDaysForGreenInsp
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().NumberDaysForGreenInsp;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.NumberDaysForGreenInsp = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default true. A reset turns it back on.
        /// </summary>
        public static bool EnableSyncCompleteNotification
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().EnableSyncCompleteNotification;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.EnableSyncCompleteNotification = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default false. Not kept across a reset, unlike AutoStartSync.
        /// </summary>
        public static bool AutoSync
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().AutoSync;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.AutoSync = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default true, and one of the eight values RestoreDefaultSettings carries across a reset.
        /// </summary>
        public static bool AutoStartSync
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().AutoStartSync;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.AutoStartSync = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default true. A reset sets it back to true, because it is not among the kept values.
        /// </summary>
        public static bool WiFiOnly
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().WiFiOnly;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.WiFiOnly = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default false. Kept across a reset, together with ReaderLocation.
        /// </summary>
        public static bool IsNfcDevice
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().IsNfcDevice;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.IsNfcDevice = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default false. Migration copies it from the legacy element of the same name.
        /// </summary>
        public static bool PromptForLocationUpdate
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().PromptForLocationUpdate;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.PromptForLocationUpdate = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Integer with default 0. Kept across a reset and copied directly during migration.
        /// </summary>
        public static int ReaderLocation
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().ReaderLocation;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.ReaderLocation = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// String defaulting to empty. Setting null is serialized by Json.NET as a null value and
        /// read back as null, not empty.
        /// </summary>
        public static String LastCustRefNum
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().LastCustRefNum;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.LastCustRefNum = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Handled the same way as LastCustRefNum. Migration copies it directly, so a legacy file
        /// without the element leaves it null.
        /// </summary>
        public static String LastRefNum
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().LastRefNum;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.LastRefNum = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default false. A reset clears it.
        /// </summary>
        public static bool SkipScanningScreen
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().SkipScanningScreen;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.SkipScanningScreen = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default true. A reset turns it back on.
        /// </summary>
        public static bool HighlightRecentlyInspected
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().HighlightRecentlyInspected;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.HighlightRecentlyInspected = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default false. Kept across a reset, so accepting once survives RestoreDefaultSettings.
        /// </summary>
        public static bool SulaAccepted
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().SulaAccepted;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.SulaAccepted = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default true. One of the sync-related values RestoreDefaultSettings keeps.
        /// </summary>
        public static bool GetMyInventory
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().GetMyInventory;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.GetMyInventory = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default false. Kept across a reset.
        /// </summary>
        public static bool RefreshClientSpecificData
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().RefreshClientSpecificData;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.RefreshClientSpecificData = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default true. Kept across a reset.
        /// </summary>
        public static bool UseSelectiveSync
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().UseSelectiveSync;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.UseSelectiveSync = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default false. Kept across a reset, and the first value RestoreDefaultSettings captures
        /// and writes back.
        /// </summary>
        public static bool DownloadLatestOpResults
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().DownloadLatestOpResults;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.DownloadLatestOpResults = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default false. Unlike DownloadLatestOpResults, a reset returns it to its default.
        /// </summary>
        public static bool DownloadLatestAssetsOnly
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().DownloadLatestAssetsOnly;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.DownloadLatestAssetsOnly = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Integer defaulting to 24. Stored as given, with no bounds check here.
        /// </summary>
        public static int MaxAssetAge
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().MaxAssetAge;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.MaxAssetAge = value;
                settings.Save(s);
            }
        }

        /// <summary>
        /// Default false. A reset clears it.
        /// </summary>
        public static bool UseGptMessages
        {
            get
            {
                IC_Settings settings = new IC_Settings();
                return settings.Load().UseGptMessages;
            }
            set
            {
                IC_Settings settings = new IC_Settings();

                Settings s = settings.Load();
                s.UseGptMessages = value;
                settings.Save(s);
            }
        }






        /// <summary>
        /// Returns a fresh Settings on every call: constructor defaults when the file is missing,
        /// otherwise the deserialized file. Json.NET builds the object through the parameterless
        /// constructor and then fills only the properties present in the JSON. So a file written
        /// before a property existed still gets that property's default. A file holding just null
        /// gives null, which the ?? turns into defaults. Malformed JSON or a read error throws to
        /// the calling property.
        /// </summary>
        protected Settings Load()
        {
            Settings settings = new Settings();

            if (File.Exists(_filePath))
            {
                // deserialize from json file                
                string json = File.ReadAllText(_filePath);
                settings = JsonConvert.DeserializeObject<Settings>(json) ?? new Settings();
            }

            return settings;
        }

        /// <summary>
        /// Overwrites the whole file with every Settings property, so callers must pass a fully
        /// loaded object, as the setters do. Saving a bare new Settings would replace all stored
        /// values with defaults. The JSON keys are the property names, because Json.NET does not
        /// use the XmlElement attributes.
        /// </summary>
        private void Save(Settings settings)
        {
            var json = JsonConvert.SerializeObject(settings);
            // File.WriteAllText creates the file or truncates an existing one, but it needs the
            // data folder to exist already.
            File.WriteAllText(_filePath, json);
        }

        /// <summary>
        /// The in-memory shape of the JSON file. The XmlElement attributes play no part in the JSON
        /// round trip. The constructor's assignments are the values seen by a new install, by a
        /// reset, and by any property missing from the file.
        /// </summary>
        protected class Settings
        {
            #region Properties

            [XmlElement("DisplayMode")]
            public DisplayMode DisplayMode { get; set; }

            [XmlElement("EnableJackReaders")]
            public bool EnableJackReaders { get; set; }

            [XmlElement("CopyAssetNumToSerialNum")]
            public bool CopyAssetNumToSerialNum { get; set; }

            [XmlElement("UseLongLocationNames")]
            public bool UseLongLocationNames { get; set; }

            [XmlElement("ShowDatesInSearchResults")]
            public bool ShowDatesInSearchResults { get; set; }

            [XmlElement("DirectBtConnectEnabled")]
            public bool DirectBtConnectEnabled { get; set; }

            [XmlElement("BatchReaderConfig")]
            public int BatchReaderConfig { get; set; }

            [XmlElement("BatchReaderPowerLevel")]
            public int BatchReaderPowerLevel { get; set; }

            [XmlElement("BatchReaderEnabled")]
            public bool BatchReaderEnabled { get; set; }

            [XmlElement("DisableGpsWarnings")]
            public bool DisableGpsWarnings { get; set; }

            [XmlElement("UpdateGpsOnChipScan")]
            public bool UpdateGpsOnChipScan { get; set; }

            [XmlElement("PromptToExpandSearch")]
            public bool PromptToExpandSearch { get; set; }

            [XmlElement("EnableLowBandwidthSync")]
            public bool EnableLowBandwidthSync { get; set; }

            [XmlElement("FillFormAfterAssetCreate")]
            public bool FillFormAfterAssetCreate { get; set; }

            [XmlElement("EnableAssetToolbar")]
            public bool EnableAssetToolbar { get; set; }

            [XmlElement("HideTutorialTips")]
            public bool HideTutorialTips { get; set; }

            [XmlElement("SetInServiceDateOnTransfer")]
            public bool SetInServiceDateOnTransfer { get; set; }

            [XmlElement("ShowInServicePromptOnTransfer")]
            public bool ShowInServicePromptOnTransfer { get; set; }

            [XmlElement("OnDemandItemData")]
            public bool OnDemandItemData { get; set; }

            [XmlElement("NumberDaysForGreenInsp")]
            public int NumberDaysForGreenInsp { get; set; }

            [XmlElement("EnableSyncCompleteNotification")]
            public bool EnableSyncCompleteNotification { get; set; }

            [XmlElement("AutoSync")]
            public bool AutoSync { get; set; }

            [XmlElement("AutoStartSync")]
            public bool AutoStartSync { get; set; }

            [XmlElement("WiFiOnly")]
            public bool WiFiOnly { get; set; }

            [XmlElement("IsNfcDevice")]
            public bool IsNfcDevice { get; set; }

            [XmlElement("PromptForLocationUpdate")]
            public bool PromptForLocationUpdate { get; set; }

            [XmlElement("ReaderLocation")]
            public int ReaderLocation { get; set; }

            [XmlElement("LastCustRefNum")]
            public string LastCustRefNum { get; set; }

            [XmlElement("LastRefNum")]
            public string LastRefNum { get; set; }

            [XmlElement("SkipScanningScreen")]
            public bool SkipScanningScreen { get; set; }

            [XmlElement("HighlightRecentlyInspected")]
            public bool HighlightRecentlyInspected { get; set; }

            [XmlElement("SulaAccepted")]
            public bool SulaAccepted { get; set; }

            [XmlElement("GetMyInventory")]
            public bool GetMyInventory { get; set; }

            [XmlElement("RefreshClientSpecificData")]
            public bool RefreshClientSpecificData { get; set; }

            [XmlElement("UseSelectiveSync")]
            public bool UseSelectiveSync { get; set; }

            [XmlElement("DownloadLatestOpResults")]
            public bool DownloadLatestOpResults { get; set; }

            [XmlElement("DownloadLatestAssetsOnly")]
            public bool DownloadLatestAssetsOnly { get; set; }

            [XmlElement("MaxAssetAge")]
            public int MaxAssetAge { get; set; }

            [XmlElement("UseGptMessages")]
            public bool UseGptMessages { get; set; }





            #endregion

            /// <summary>
            /// Booleans left unset would be false and ints 0 anyway. The assignments that change
            /// anything are the true flags, MaxAssetAge 24, NumberDaysForGreenInsp 28,
            /// BatchReaderPowerLevel 100 and the empty strings. Changing a default here changes it
            /// for every file that lacks that key and for every reset of a value that is not kept.
            /// </summary>
            public Settings()
            {
                DisplayMode = DisplayMode.UNSPECIFIED;
                EnableJackReaders = false;
                HideTutorialTips = false;
                DownloadLatestOpResults = false;
                DownloadLatestAssetsOnly = false;
                MaxAssetAge = 24;
                UseSelectiveSync = true;
                RefreshClientSpecificData = false;
                GetMyInventory = true;
                SulaAccepted = false;
                HighlightRecentlyInspected = true;
                SkipScanningScreen = false;
                LastRefNum = string.Empty;
                LastCustRefNum = string.Empty;
                ReaderLocation = 0;
                PromptForLocationUpdate = false;
                IsNfcDevice = false;
                WiFiOnly = true;
                AutoStartSync = true;
                AutoSync = false;
                EnableSyncCompleteNotification = true;
                UseGptMessages = false;
                OnDemandItemData = false;
                NumberDaysForGreenInsp = 28;
                ShowInServicePromptOnTransfer = true;
                SetInServiceDateOnTransfer = false;
                EnableAssetToolbar = true;
                FillFormAfterAssetCreate = false;
                EnableLowBandwidthSync = false;
                PromptToExpandSearch = true;
                UpdateGpsOnChipScan = true;
                DisableGpsWarnings = false;
                BatchReaderEnabled = false;
                BatchReaderPowerLevel = 100;
                BatchReaderConfig = 0;
                DirectBtConnectEnabled = false;
                ShowDatesInSearchResults = false;
                UseLongLocationNames = false;
                CopyAssetNumToSerialNum = false;
            }
        }

        /// <summary>
        /// The target type for reading the old XML file with XmlSerializer. It has no constructor
        /// defaults, so any element missing from the old file stays false, 0 or null, and those
        /// values are then copied over the Settings defaults. It has EnableGpsWarnings and
        /// PromptOnTransfer where Settings has DisableGpsWarnings and
        /// ShowInServicePromptOnTransfer. It lacks DisplayMode, EnableJackReaders and
        /// CopyAssetNumToSerialNum.
        /// </summary>
        public class LegacySettings
        {
            #region Properties
            [XmlElement("UseLongLocationNames")]
            public bool UseLongLocationNames { get; set; }

            [XmlElement("ShowDatesInSearchResults")]
            public bool ShowDatesInSearchResults { get; set; }

            [XmlElement("DirectBtConnectEnabled")]
            public bool DirectBtConnectEnabled { get; set; }

            [XmlElement("BatchReaderConfig")]
            public int BatchReaderConfig { get; set; }

            [XmlElement("BatchReaderPowerLevel")]
            public int BatchReaderPowerLevel { get; set; }

            [XmlElement("BatchReaderEnabled")]
            public bool BatchReaderEnabled { get; set; }

            /// <summary>
            /// Opposite sense of Settings.DisableGpsWarnings; ConvertFromXml stores its negation.
            /// </summary>
            [XmlElement("EnableGpsWarnings")]
            public bool EnableGpsWarnings { get; set; }

            [XmlElement("UpdateGpsOnChipScan")]
            public bool UpdateGpsOnChipScan { get; set; }

            [XmlElement("PromptToExpandSearch")]
            public bool PromptToExpandSearch { get; set; }

            [XmlElement("EnableLowBandwidthSync")]
            public bool EnableLowBandwidthSync { get; set; }

            [XmlElement("FillFormAfterAssetCreate")]
            public bool FillFormAfterAssetCreate { get; set; }

            [XmlElement("EnableAssetToolbar")]
            public bool EnableAssetToolbar { get; set; }

            [XmlElement("HideTutorialTips")]
            public bool HideTutorialTips { get; set; }

            [XmlElement("SetInServiceDateOnTransfer")]
            public bool SetInServiceDateOnTransfer { get; set; }

            /// <summary>
            /// Becomes Settings.ShowInServicePromptOnTransfer during migration.
            /// </summary>
            [XmlElement("PromptOnTransfer")]
            public bool PromptOnTransfer { get; set; }

            [XmlElement("OnDemandItemData")]
            public bool OnDemandItemData { get; set; }

            [XmlElement("NumberDaysForGreenInsp")]
            public int NumberDaysForGreenInsp { get; set; }

            [XmlElement("EnableSyncCompleteNotification")]
            public bool EnableSyncCompleteNotification { get; set; }

            [XmlElement("AutoSync")]
            public bool AutoSync { get; set; }

            [XmlElement("AutoStartSync")]
            public bool AutoStartSync { get; set; }

            [XmlElement("WiFiOnly")]
            public bool WiFiOnly { get; set; }

            [XmlElement("IsNfcDevice")]
            public bool IsNfcDevice { get; set; }

            [XmlElement("PromptForLocationUpdate")]
            public bool PromptForLocationUpdate { get; set; }

            [XmlElement("ReaderLocation")]
            public int ReaderLocation { get; set; }

            [XmlElement("LastCustRefNum")]
            public string LastCustRefNum { get; set; }

            [XmlElement("LastRefNum")]
            public string LastRefNum { get; set; }

            [XmlElement("SkipScanningScreen")]
            public bool SkipScanningScreen { get; set; }

            [XmlElement("HighlightRecentlyInspected")]
            public bool HighlightRecentlyInspected { get; set; }

            [XmlElement("SulaAccepted")]
            public bool SulaAccepted { get; set; }

            [XmlElement("GetMyInventory")]
            public bool GetMyInventory { get; set; }

            [XmlElement("RefreshClientSpecificData")]
            public bool RefreshClientSpecificData { get; set; }

            [XmlElement("UseSelectiveSync")]
            public bool UseSelectiveSync { get; set; }

            [XmlElement("DownloadLatestOpResults")]
            public bool DownloadLatestOpResults { get; set; }

            [XmlElement("DownloadLatestAssetsOnly")]
            public bool DownloadLatestAssetsOnly { get; set; }

            [XmlElement("MaxAssetAge")]
            public int MaxAssetAge { get; set; }

            [XmlElement("UseGptMessages")]
            public bool UseGptMessages { get; set; }
            #endregion
        }

        /// <summary>
        /// Moves Settings.xml in the data folder into the JSON file and then deletes the XML file.
        /// The XML text is rewritten before parsing so XmlSerializer can read it as a
        /// LegacySettings. The result is mapped field by field onto a Settings that starts from
        /// constructor defaults, and Save overwrites any existing JSON file. It needs Settings.xml
        /// to exist, since File.ReadAllText throws for a missing file.
        /// </summary>
        public void ConvertFromXml()
        {
            LegacySettings settings = new LegacySettings();

            // XmlSerializer expects the root element to carry the type name, LegacySettings, which
            // is why the root is renamed below.
            XmlSerializer deserializer = new XmlSerializer(typeof(LegacySettings));
            string test = File.ReadAllText(IC_Common_Android.PRIBEVIO_DATA_FOLDER + "/Settings.xml");
            // The XML file is deleted only at the end of this block, after Save returns. So any
            // failure while parsing, mapping or saving leaves it in place for another attempt.
            try
            {
                // Four rewrites, in order. First it prepends an XML declaration, so the stored
                // text must not carry its own. Next it adds the xsi and xsd namespace declarations
                // to the exact start tag <Settings>, which must come before the rename. Then it
                // renames Settings to LegacySettings. Last it maps False and True to 0 and 1,
                // which XmlSerializer accepts for bool where capitalised words fail. For example,
                // <AutoSync>True</AutoSync> becomes <AutoSync>1</AutoSync>.
                TextReader reader = new StringReader("<?xml version=\"1.0\" encoding=\"utf-16\"?>" + File.ReadAllText(IC_Common_Android.PRIBEVIO_DATA_FOLDER + "/Settings.xml").Replace("<Settings>", "<Settings xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">").Replace("Settings", "LegacySettings").Replace("False","0").Replace("True", "1"));
                // With DTD processing prohibited and no resolver, a DOCTYPE in the old file makes
                // parsing throw, and no external entities are fetched.
                using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    // Deserialize matches child elements by their XmlElement names and ignores
                    // unknown elements. Properties without an element keep their type defaults.
                    object obj = deserializer.Deserialize(xmlReader);
                    settings = (LegacySettings)obj;
                }

                // Starts from the Settings defaults. DisplayMode, EnableJackReaders and
                // CopyAssetNumToSerialNum have no legacy source and keep them. Every other value
                // below is overwritten with what the XML held, including false, 0 or null for
                // elements it lacked.
                Settings s = new Settings();
                s.UseLongLocationNames = settings.UseLongLocationNames;
                s.ShowDatesInSearchResults = settings.ShowDatesInSearchResults;
                s.DirectBtConnectEnabled = settings.DirectBtConnectEnabled;
                s.BatchReaderConfig = settings.BatchReaderConfig;
                s.BatchReaderEnabled = settings.BatchReaderEnabled;
                s.BatchReaderPowerLevel = settings.BatchReaderPowerLevel;
                // Worked case: a legacy True, rewritten to 1, reads as EnableGpsWarnings true and
                // is stored as DisableGpsWarnings false.
                s.DisableGpsWarnings = !settings.EnableGpsWarnings;
                s.UpdateGpsOnChipScan = settings.UpdateGpsOnChipScan;
                s.PromptToExpandSearch = settings.PromptToExpandSearch;
                s.EnableLowBandwidthSync = settings.EnableLowBandwidthSync;
                s.FillFormAfterAssetCreate = settings.FillFormAfterAssetCreate;
                s.EnableAssetToolbar = settings.EnableAssetToolbar;
                s.HideTutorialTips = settings.HideTutorialTips;
                s.SetInServiceDateOnTransfer = settings.SetInServiceDateOnTransfer;
                // The renamed field: the legacy PromptOnTransfer value feeds the new name
                // directly, with no inversion.
                s.ShowInServicePromptOnTransfer = settings.PromptOnTransfer;
                s.UseGptMessages = settings.UseGptMessages;
                s.NumberDaysForGreenInsp = settings.NumberDaysForGreenInsp;
                s.EnableSyncCompleteNotification = settings.EnableSyncCompleteNotification;
                s.OnDemandItemData = settings.OnDemandItemData;
                s.AutoSync = settings.AutoSync;
                s.AutoStartSync = settings.AutoStartSync;
                s.WiFiOnly = settings.WiFiOnly;
                s.IsNfcDevice = settings.IsNfcDevice;
                s.SkipScanningScreen = settings.SkipScanningScreen;
                s.HighlightRecentlyInspected = settings.HighlightRecentlyInspected;
                s.SulaAccepted = settings.SulaAccepted;
                s.GetMyInventory = settings.GetMyInventory;
                s.DownloadLatestAssetsOnly = settings.DownloadLatestAssetsOnly;
                s.DownloadLatestOpResults = settings.DownloadLatestOpResults;
                // A legacy file lacking MaxAssetAge copies 0 here rather than the default 24.
                // NumberDaysForGreenInsp (28) and BatchReaderPowerLevel (100) behave the same way.
                s.MaxAssetAge = settings.MaxAssetAge;
                s.UseSelectiveSync = settings.UseSelectiveSync;
                s.RefreshClientSpecificData = settings.RefreshClientSpecificData;
                s.LastRefNum = settings.LastRefNum;
                s.LastCustRefNum = settings.LastCustRefNum;
                s.ReaderLocation = settings.ReaderLocation;
                s.PromptForLocationUpdate = settings.PromptForLocationUpdate;

                // Save comes before the delete, so if writing the JSON throws, the XML file
                // survives and the migration can run again.
                Save(s);
                File.Delete(IC_Common_Android.PRIBEVIO_DATA_FOLDER + "/Settings.xml");
            }
            catch (Exception ex)
            {
                // Passes the failure on to the caller. Nothing has been deleted on this path.
                throw ex;
            }
        }
    }
}
