/*
 * Holds the shared, static progress counters for a sync upload and the percentage built from them,
 * and declares the events, event-argument types and status flags that the other parts of the
 * UpdateManager class use. Per-table record totals sit in one int array per data group, and each
 * nested Count_ struct maps named properties onto slots of its array, keeping a separate progress
 * counter for each table. Each struct's Total and Progress add up its group, and the private Clear
 * methods reset some groups' progress counters to zero before a new pass. PerformAdHocSync gathers
 * the files flagged for upload, queues each one, and then runs the ad hoc data upload, wrapping
 * any failure in a sync exception.
 */
using Core.BL;
using Core.DAL;
using Core.DL;
using Core.SL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Core.SAL
 {
    public abstract partial class UpdateManager
    {
        /// <summary>
        /// Static container for all sync progress numbers, so every UpdateManager instance and any
        /// UI reading it shares one set of counters.
        /// </summary>
        public static class SyncProgressData
        {
            /// <summary>
            /// Each array holds the expected record count per table for one data group, and the
            /// matching Count_ struct reads its slots by fixed index. The array must be assigned
            /// with enough slots before any property that reads it is used, or that read throws.
            /// </summary>
            internal static int[] ClientDataRecords;
            internal static int[] ItemDataRecords;
            internal static int[] LocationDataRecords;
            internal static int[] CategoryDataRecords;
            internal static int[] OperationDataRecords;
            internal static int[] OpsOnItemsDataRecords;
            internal static int[] OpResultsDataRecords;
            /// <summary>
            /// Upload-wide counters that UploadPercentDone divides: the number of records to send
            /// and the number sent so far.
            /// </summary>
            internal static int TotalUploadRecordCount = 0 ;
            internal static int ProgressUploadRecordCount = 0 ;

            /// <summary>
            /// An explicit static constructor, even an empty one, makes the runtime run the static
            /// field initializers only when the class is first touched, not at an earlier point of
            /// its choosing.
            /// </summary>
            static SyncProgressData()
            {
            }

            /// <summary>
            /// Upload completion as a whole percentage, from 0 to 100, built only from the two
            /// upload counters above.
            /// </summary>
            public static int UploadPercentDone
            {
                get
                {
                    int pc = 0;
                    // Covers overshoot and also a zero total with a positive progress count, which
                    // both report 100 instead of dividing by zero or going past 100.
                    if (SyncProgressData.ProgressUploadRecordCount > SyncProgressData.TotalUploadRecordCount)
                    {
                        return 100;
                    }

                    // With a total of zero and no progress, the method skips the division and
                    // returns 0.
                    if (SyncProgressData.TotalUploadRecordCount > 0)
                    {
                        // The ratio is rounded to three decimals and then cast to int, which
                        // truncates, so 1 of 3 gives 33.333 and then 33, and 2 of 3 gives 66.667
                        // and then 66.
                        pc = (int)Math.Round((((double)SyncProgressData.ProgressUploadRecordCount / (double)SyncProgressData.TotalUploadRecordCount) * 100), 3);
                        // Once any upload is under way, the value never shows 0: 1 of 300 gives
                        // 0.333, which truncates to 0 and is raised here to 1.
                        if (pc < 1)
                        {
                            pc = 1;
                        }
                    }
                    return pc;
                }
            }
            /// <summary>
            /// Static-only struct that names the 14 client data tables, mapping each to a slot of
            /// ClientDataRecords and pairing it with its own progress counter.
            /// </summary>
            public struct Count_ClientData
            {
                public static int CurrentTable = 0;

                /// <summary>
                /// Record-count properties without a setter can only change through a direct write
                /// to ClientDataRecords.
                /// </summary>
                public static int EmployeeRecords { get { return ClientDataRecords[0]; } }
                public static int EmployeeProgress = 0;

                public static int UserCategoryPermissionsRecords { get { return ClientDataRecords[1]; } }
                public static int UserCategoryPermissionProgress = 0;


                /// <summary>
                /// ClientsRecords and ClientsCustomersRecords are the only client counts with a
                /// setter here.
                /// </summary>
                public static int ClientsRecords { get { return ClientDataRecords[2];  } set { ClientDataRecords[2] = value; } }
                public static int ClientsProgress = 0;

                /// <summary>
                /// The slots are not in declaration order: customers read slot 4 while modules read
                /// slot 3, so whatever fills the array has to use the same indices.
                /// </summary>
                public static int ClientsCustomersRecords { get { return ClientDataRecords[4]; } set { ClientDataRecords[4] = value; } }
                public static int ClientsCustomersProgress = 0;

                public static int ClientsModulesRecords { get { return ClientDataRecords[3];  } }
                public static int ClientsModulesProgress = 0;

                public static int ClientSettingsRecords { get { return ClientDataRecords[5];  } }
                public static int ClientSettingsProgress = 0;

                public static int ClientKitsRecords { get { return ClientDataRecords[6];  } }
                public static int ClientKitsProgress = 0;

                public static int KitsRecords { get { return ClientDataRecords[7];  } }
                public static int KitsProgress = 0;

                public static int UnitsRecords { get { return ClientDataRecords[8];  } }
                public static int UnitsProgress = 0;

                public static int UnitConversionRecords { get { return ClientDataRecords[9];  } }
                public static int UnitConversionProgress = 0;

                public static int CountryRecords { get { return ClientDataRecords[10];  } }
                public static int CountryProgress = 0;

                public static int ProvinceStateRecords { get { return ClientDataRecords[11];  } }
                public static int ProvinceStateProgress = 0;

                public static int IntervalUnitsRecords { get { return ClientDataRecords[12];  } }
                public static int IntervalUnitsProgress = 0;

                public static int CertIntervalUnitsRecords { get { return ClientDataRecords[13];  } }
                public static int CertIntervalUnitsProgress = 0;

                /// <summary>
                /// Expected record count across all 14 client tables, reading slots 0 through 13 of
                /// ClientDataRecords, so the array needs at least 14 entries.
                /// </summary>
                public static int Total
                {
                    get
                    {
                        return
                            Count_ClientData.EmployeeRecords +
                            Count_ClientData.UserCategoryPermissionsRecords +
                            Count_ClientData.ClientsRecords +
                            Count_ClientData.ClientsCustomersRecords +
                            Count_ClientData.ClientsModulesRecords +
                            Count_ClientData.ClientSettingsRecords +
                            Count_ClientData.ClientKitsRecords +
                            Count_ClientData.KitsRecords +
                            Count_ClientData.UnitsRecords +
                            Count_ClientData.UnitConversionRecords +
                            Count_ClientData.CountryRecords +
                            Count_ClientData.ProvinceStateRecords +
                            Count_ClientData.IntervalUnitsRecords +
                            Count_ClientData.CertIntervalUnitsRecords;
                    }
                }
                /// <summary>
                /// Sum of the 14 per-table progress counters. It lines up with Total only if each
                /// counter is advanced for its own table.
                /// </summary>
                public static int Progress { get { return Count_ClientData.EmployeeProgress +
                                                          Count_ClientData.UserCategoryPermissionProgress +
                                                          Count_ClientData.ClientsProgress +
                                                          Count_ClientData.ClientsCustomersProgress +
                                                          Count_ClientData.ClientsModulesProgress +
                                                          Count_ClientData.ClientSettingsProgress +
                                                          Count_ClientData.ClientKitsProgress +
                                                          Count_ClientData.KitsProgress +
                                                          Count_ClientData.UnitsProgress +
                                                          Count_ClientData.UnitConversionProgress +
                                                          Count_ClientData.CountryProgress +
                                                          Count_ClientData.ProvinceStateProgress +
                                                          Count_ClientData.IntervalUnitsProgress + 
                                                          Count_ClientData.CertIntervalUnitsProgress; } }
            }
            /// <summary>
            /// Item-related tables, mapped to slots 0 through 4 of ItemDataRecords. Here every
            /// count has an internal setter.
            /// </summary>
            public struct Count_ItemData
            {
                public static int CurrentTable = 0;

                public static int ItemsRecords { get { return ItemDataRecords[0];  } internal set { ItemDataRecords[0] = value; } }
                public static int ItemsProgress = 0;

                public static int ItemsAttributesRecords { get { return ItemDataRecords[1];  } internal set { ItemDataRecords[1] = value; } }
                public static int ItemsAttributesProgress = 0;

                public static int ChipsOnItemsRecords { get { return ItemDataRecords[2];  } internal set { ItemDataRecords[2] = value; } }
                public static int ChipsOnItemsProgress = 0;

                public static int ItemsFilesRecords { get { return ItemDataRecords[3];  } internal set { ItemDataRecords[3] = value; } }
                public static int ItemsFilesProgress = 0;

                public static int FilesRecords { get { return ItemDataRecords[4];  } internal set { ItemDataRecords[4] = value; } }
                public static int FilesProgress = 0;

                /// <summary>
                /// Expected item records across the five tables.
                /// </summary>
                public static int Total
                {
                    get
                    {
                        return Count_ItemData.ItemsRecords +
                               Count_ItemData.ItemsAttributesRecords +
                               Count_ItemData.ChipsOnItemsRecords +
                               Count_ItemData.ItemsFilesRecords +
                               Count_ItemData.FilesRecords;
                    }
                }
                public static int Progress
                {
                    get
                    {
                        return Count_ItemData.ItemsProgress +
                               Count_ItemData.ItemsAttributesProgress +
                               Count_ItemData.ChipsOnItemsProgress +
                               Count_ItemData.ItemsFilesProgress +
                               Count_ItemData.FilesProgress;
                    }
                }
            }
            /// <summary>
            /// A single-table group, so its Total and Progress just pass through the one record
            /// count and the one progress counter.
            /// </summary>
            public struct Count_LocationData
            {
                public static int CurrentTable = 0;

                public static int LocationsRecords { get { return LocationDataRecords[0]; } internal set { LocationDataRecords[0] = value; } }
                public static int LocationsProgress = 0;

                public static int Total
                {
                    get
                    {
                        return Count_LocationData.LocationsRecords;
                    }
                }
                public static int Progress
                {
                    get
                    {
                        return Count_LocationData.LocationsProgress;
                    }
                }
            }
            /// <summary>
            /// Category and attribute tables, mapped to slots 0 through 7 of CategoryDataRecords in
            /// declaration order.
            /// </summary>
            public struct Count_CategoryData
            {
                public static int CurrentTable = 0;

                public static int CategoryRecords { get { return CategoryDataRecords[0];  } internal set { CategoryDataRecords[0] = value; } }
                public static int CategoryProgress = 0;

                public static int CategoryAttributesRecords { get { return CategoryDataRecords[1];  } internal set { CategoryDataRecords[1] = value; } }
                public static int CategoryAttributesProgress = 0;

                public static int AttributesRecords { get { return CategoryDataRecords[2];  } internal set { CategoryDataRecords[2] = value; } }
                public static int AttributesProgress = 0;

                public static int AttributeDropDownRecords { get { return CategoryDataRecords[3];  } internal set { CategoryDataRecords[3] = value; } }
                public static int AttributeDropDownProgress = 0;

                public static int CategoryAttributePrefillsRecords { get { return CategoryDataRecords[4];  } internal set { CategoryDataRecords[4] = value; } }
                public static int CategoryAttributePrefillsProgress = 0;

                public static int CatsAttribsPrefillDetailsRecords { get { return CategoryDataRecords[5];  } internal set { CategoryDataRecords[5] = value; } }
                public static int CatsAttribsPrefillDetailsProgress = 0;

                public static int CategoryClientsDefaultsRecords { get { return CategoryDataRecords[6];  } internal set { CategoryDataRecords[6] = value; } }
                public static int CategoryClientsDefaultsProgress = 0;

                public static int PrefillsFilesRecords { get { return CategoryDataRecords[7];  } internal set { CategoryDataRecords[7] = value; } }
                public static int PrefillsFilesProgress = 0;

                /// <summary>
                /// Adds all eight category record counts, PrefillsFilesRecords included.
                /// </summary>
                public static int Total
                {
                    get
                    {
                        return CategoryRecords +
                               CategoryAttributesRecords +
                               AttributesRecords +
                               AttributeDropDownRecords +
                               CategoryAttributePrefillsRecords +
                               CatsAttribsPrefillDetailsRecords +
                               CategoryClientsDefaultsRecords +
                               PrefillsFilesRecords;
                    }
                }
                public static int Progress
                {
                    get
                    {
                        return CategoryProgress +
                               CategoryAttributesProgress +
                               AttributesProgress +
                               AttributeDropDownProgress +
                               CategoryAttributePrefillsProgress +
                               CatsAttribsPrefillDetailsProgress +
                               CategoryClientsDefaultsProgress +
                               PrefillsFilesProgress;
                    }
                }
            }
            /// <summary>
            /// Operation-definition tables, mapped to slots 0 through 4 of OperationDataRecords.
            /// </summary>
            public struct Count_OperationsData
            {
                public static int CurrentTable = 0;

                public static int OperationsRecords { get { return OperationDataRecords[0];  } internal set { OperationDataRecords[0] = value; } }
                public static int OperationsProgress = 0;

                public static int OperationsTasksRecords { get { return OperationDataRecords[1];  } internal set { OperationDataRecords[1] = value; } }
                public static int OperationsTasksProgress = 0;

                public static int TasksRecords { get { return OperationDataRecords[2];  } internal set { OperationDataRecords[2] = value; } }
                public static int TasksProgress = 0;

                public static int TasksDropDownRecords { get { return OperationDataRecords[3];  } internal set { OperationDataRecords[3] = value; } }
                public static int TasksDropDownProgress = 0;

                public static int CommentsRecords { get { return OperationDataRecords[4];  } internal set { OperationDataRecords[4] = value; } }
                public static int CommentsProgress = 0;

                public static int Total
                {
                    get
                    {
                        return OperationsRecords +
                               OperationsTasksRecords +
                               TasksRecords +
                               TasksDropDownRecords +
                               CommentsRecords;
                    }
                }
                public static int Progress
                {
                    get
                    {
                        return OperationsProgress +
                               OperationsTasksProgress +
                               TasksProgress +
                               TasksDropDownProgress +
                               CommentsProgress;
                    }
                }
            }
            /// <summary>
            /// Tables for operations applied to items, mapped to slots 0 through 2 of
            /// OpsOnItemsDataRecords.
            /// </summary>
            public struct Count_OpsOnItemsData
            {
                public static int CurrentTable = 0;

                public static int OpsOnItemsRecords { get { return OpsOnItemsDataRecords[0];  } internal set { OpsOnItemsDataRecords[0] = value; } }
                public static int OpsOnItemsProgress = 0;

                public static int SchedulesDetailRecords { get { return OpsOnItemsDataRecords[1];  } internal set { OpsOnItemsDataRecords[1] = value; } }
                public static int SchedulesDetailProgress = 0;

                public static int PartialOpsRecords { get { return OpsOnItemsDataRecords[2];  } internal set { OpsOnItemsDataRecords[2] = value; } }
                public static int PartialOpsProgress = 0;

                public static int Total
                {
                    get
                    {
                        return OpsOnItemsRecords +
                               SchedulesDetailRecords +
                               PartialOpsRecords;
                    }
                }
                public static int Progress
                {
                    get
                    {
                        return OpsOnItemsProgress +
                               SchedulesDetailProgress +
                               PartialOpsProgress;
                    }
                }
            }
            /// <summary>
            /// Operation result tables, mapped to slots 0 through 2 of OpResultsDataRecords.
            /// </summary>
            public struct Count_OpResultsData
            {
                public static int CurrentTable = 0;

                public static int OpResultRecords { get { return OpResultsDataRecords[0];  } internal set { OpResultsDataRecords[0] = value; } }
                public static int OpResultProgress = 0;

                public static int OpResultDetailsRecords { get { return OpResultsDataRecords[1];  } internal set { OpResultsDataRecords[1] = value; } }
                public static int OpResultDetailsProgress = 0;

                public static int OpResultFilesRecords { get { return OpResultsDataRecords[2];  } internal set { OpResultsDataRecords[2] = value; } }
                public static int OpResultFilesProgress = 0;

                public static int Total
                {
                    get
                    {
                        return OpResultRecords +
                               OpResultDetailsRecords +
                               OpResultFilesRecords;
                    }
                }
                public static int Progress
                {
                    get
                    {
                        return OpResultProgress +
                               OpResultDetailsProgress +
                               OpResultFilesProgress;
                    }
                }
            }


        }

        /// <summary>
        /// Resets only the progress counter, leaving the expected record count in
        /// LocationDataRecords untouched, so Total still reports the last known size.
        /// </summary>
        private void ClearLocationProgress()
        {
            SyncProgressData.Count_LocationData.LocationsProgress = 0;
        }
        /// <summary>
        /// Sets seven category progress counters back to zero. PrefillsFilesProgress is not among
        /// them, so Count_CategoryData.Progress keeps whatever value it held.
        /// </summary>
        private void ClearCategoriesProgress()
        {
            SyncProgressData.Count_CategoryData.AttributeDropDownProgress = 0;
            SyncProgressData.Count_CategoryData.AttributesProgress = 0;
            SyncProgressData.Count_CategoryData.CategoryAttributePrefillsProgress = 0;
            SyncProgressData.Count_CategoryData.CategoryAttributesProgress = 0;
            SyncProgressData.Count_CategoryData.CategoryClientsDefaultsProgress = 0;
            SyncProgressData.Count_CategoryData.CategoryProgress = 0;
            SyncProgressData.Count_CategoryData.CatsAttribsPrefillDetailsProgress = 0;
        }
        /// <summary>
        /// Zeroes all five operation progress counters, so Count_OperationsData.Progress returns 0
        /// until counting starts again.
        /// </summary>
        private void ClearOperationsProgress()
        {
            SyncProgressData.Count_OperationsData.CommentsProgress = 0;
            SyncProgressData.Count_OperationsData.OperationsProgress = 0;
            SyncProgressData.Count_OperationsData.OperationsTasksProgress = 0;
            SyncProgressData.Count_OperationsData.TasksDropDownProgress = 0;
            SyncProgressData.Count_OperationsData.TasksProgress = 0;
        }
        /// <summary>
        /// Zeroes the three ops-on-items counters, leaving the record counts as they are.
        /// </summary>
        private void ClearOpsOnItemsProgress()
        {
            SyncProgressData.Count_OpsOnItemsData.OpsOnItemsProgress = 0;
            SyncProgressData.Count_OpsOnItemsData.PartialOpsProgress = 0;
            SyncProgressData.Count_OpsOnItemsData.SchedulesDetailProgress = 0;
        }
        /// <summary>
        /// Zeroes the three op-result counters, leaving the record counts as they are.
        /// </summary>
        private void ClearOpResultsProgress()
        {
            SyncProgressData.Count_OpResultsData.OpResultDetailsProgress = 0;
            SyncProgressData.Count_OpResultsData.OpResultFilesProgress = 0;
            SyncProgressData.Count_OpResultsData.OpResultProgress = 0;
        }





        /// <summary>
        /// Every event starts with an empty handler, so code raising it can invoke it with no null
        /// check even when nothing has subscribed. Being static, each subscription applies to all
        /// instances.
        /// </summary>
        public static event EventHandler SyncUpdateNotification = (x, a) => { };
        /// <summary>
        /// Static, so one value is shared by every UpdateManager instance.
        /// </summary>
        private static int UpdateClientUID = 0;
        /// <summary>
        /// Upload notifications: one general progress event and one completion event per upload
        /// stage.
        /// </summary>
        public static event EventHandler UploadProgress_Updated = (x, a) => { };
        public static event EventHandler Upload_FtpFilesCompleted = (x, a) => { };
        public static event EventHandler Upload_LocationDataComplete = (x, a) => { };
        public static event EventHandler Upload_ReOrderEmailsDataComplete = (x, a) => { };
        public static event EventHandler Upload_FileDataComplete = (x, a) => { };
        public static event EventHandler Upload_ItemDataComplete = (x, a) => { };
        public static event EventHandler Upload_CompletedOpsDataComplete = (x, a) => { };
        public static event EventHandler Upload_ChipsOnItemsDataComplete = (x, a) => { };

        /// <summary>
        /// Progress numbers for a file upload: the total file count and how many have been handled
        /// so far.
        /// </summary>
        public class UploadProgressEventArgs : EventArgs
        {
            public int FtpUpload_TotalFiles;
            public int FtpUpload_CurrentFileCount;
        }
        /// <summary>
        /// Carries the local path of a file that has finished downloading.
        /// </summary>
        public class DownloadFileCompletedEventArgs : EventArgs
        {
            public string LocalFilePath;
        }
        /// <summary>
        /// Progress for a multi-file download. The long fields describe the whole batch, while the
        /// int fields describe the current file.
        /// </summary>
        public class DownloadFileProgressUpdatedEventArgs : EventArgs
        {
            public long TotalDownloadSize;     // Total size of all files being downloaded
            public long BytesRemaining;        // Total bytes left to be downloaded
            public int TotalPercent;           // % Complete for ALL files downloaded 
            public int FileSize;               // Size of file being downloaded
            public int BytesRetrieved;         // Bytes retrieved so far for this specific file
            public int PercentComplete;        // % Complete for for this specific file
            public TimeSpan TimeRemaining;     // Estimated time remaining until the download is complete
        }
        /// <summary>
        /// Reports the combined size of all files in a download batch, once it is known.
        /// </summary>
        public class DownloadFilesTotalSizeEventArgs : EventArgs
        {
            public long TotalDownloadSize;
        }

        /// <summary>
        /// Hands UploadFileToWebServer, as a per-file callback, to UploadAttachmentFiles and
        /// returns that task unchanged.
        /// </summary>
        private Task<bool> UploadFilesToServer()
        {
            return UploadAttachmentFiles(UploadFileToWebServer);
        }




        /* +++++++++++++++++++++++++++++++++
           +++++++++++++++++++++++++++++++++
                      UPLOAD RECOVERY
           +++++++++++++++++++++++++++++++++
           +++++++++++++++++++++++++++++++++
        */
        public class UploadForRecoveryProgressEventArgs : EventArgs
        {
            /// <summary>
            /// Percentage reported to subscribers of UploadForRecovery_ProgressNotification.
            /// </summary>
            public int PercentComplete;
        }
        /// <summary>
        /// Uses the custom UploadForRecoveryProgressNotification delegate type rather than
        /// EventHandler, so handlers must match that delegate's signature.
        /// </summary>
        public static event UploadForRecoveryProgressNotification UploadForRecovery_ProgressNotification = (a, c) => { };

        public class UploadForRecoveryCompleteEventArgs : EventArgs
        {
            public bool Successful;
        }
        /// <summary>
        /// Raised when a recovery upload ends, and carries whether it succeeded.
        /// </summary>
        public static event UploadForRecoveryComplete UploadForRecovery_Complete = (a, c) => { };




        /* +++++++++++++++++++++++++++++++++
           +++++++++++++++++++++++++++++++++
                      SYNC FILE DOWNLOAD
           +++++++++++++++++++++++++++++++++
           +++++++++++++++++++++++++++++++++
        */
        public static event EventHandler<DownloadFilesTotalSizeEventArgs> OnDownloadFilesTotalSizeRetrieved = (x, y) => { };
        /// <summary>
        /// These download events use the argument types above: the total size first, then progress
        /// for each file, and then the final completion with plain EventArgs.
        /// </summary>
        public static event EventHandler<DownloadFileProgressUpdatedEventArgs> OnDownloadFileProgressUpdated = (x, y) => { };
        public static event EventHandler OnDownloadFilesCompleted = (x, y) => { };


        /* +++++++++++++++++++++++++++++++++
           +++++++++++++++++++++++++++++++++
                    Upload ONLY
           +++++++++++++++++++++++++++++++++
           +++++++++++++++++++++++++++++++++
        */
        private static string _uploadDataFinishedResult = "Incomplete";
        /// <summary>
        /// Per-stage result text, starting as "Incomplete". Because these fields are static, a
        /// result set in one run stays visible to later runs until it is overwritten.
        /// </summary>
        private static string _clientDataFinishedResult = "Incomplete";
        private static string _itemsDataFinishedResult = "Incomplete";
        private static string _locationsDataFinishedResult = "Incomplete";
        private static string _categoriesDataFinishedResult = "Incomplete";
        private static string _operationsDataFinishedResult = "Incomplete";
        private static string _operationsOnItemsDataFinishedResult = "Incomplete";
        private static string _opResultsDataFinishedResult = "Incomplete";
        private static string _fullUpdateFinishedResult = "Incomplete";

        /// <summary>
        /// Per-group busy flags, one for each Count_ group above, all starting false and shared
        /// across instances.
        /// </summary>
        private static bool _isUpdatingClientData = false;
        private static bool _isUpdatingItemData = false;
        private static bool _isUpdatingLocationData = false;
        private static bool _isUpdatingCategoryData = false;
        private static bool _isUpdatingOperationData = false;
        private static bool _isUpdatingOperationsOnItems = false;
        private static bool _isUpdatingOpResultsData = false;

        /// <summary>
        /// Overall busy flag, separate from the per-group flags.
        /// </summary>
        private static bool _isUpdating = false;

        /// <summary>
        /// Null means no sync date has been recorded in this process yet.
        /// </summary>
        private static DateTime? _lastSyncDate = null;


        /// <summary>
        /// Starts the UploadAllNewData sync process.
        /// </summary>
        /// <param name="connWS">
        /// A WebService connection to the server
        /// </param>
        /// <param name="db">
        /// The database connection
        /// </param>
        /// <returns></returns>
        public async Task<bool> PerformAdHocSync(WebServiceConnection connWS, Database db)
        {
            // Any failure, whether reading files, queueing them or running the data upload,
            // reaches the single catch below.
            try
            {
                // The connection and database are stored in instance fields before anything else,
                // because FileManager and the upload calls below read them from there.
                _webservice_Connection = connWS;
                _database = db;
                List<Core.BL.File> filesToUpload = new List<Core.BL.File>();
                // The file list is filtered in memory to records whose RequiresUpload is true. The
                // empty list created on the line above is replaced by this result.
                filesToUpload = (await new FileManager(_database).GetFilesToUploadAsync()).Where(x => x.RequiresUpload).ToList();

                // A fresh list on each call, so records left from an earlier run are dropped
                // before the new batch is added.
                _fileRecordsToUpload = new List<Core.BL.File>();
                foreach (var f in filesToUpload)
                {
                    // The local path is built from the folder and the original file name joined
                    // with "/": folder "data/img" and name "a.jpg" give "data/img/a.jpg".
                    string fullFilePath = f.FilesystemFolder + "/" + f.OrigFileName;
                    _fileRecordsToUpload.Add(f);

                    // The record is added to _fileRecordsToUpload before its upload call. This
                    // call is not awaited, so the loop moves on without waiting for any result.
                    UploadFileToWebServer(fullFilePath, f.FileGUID);
                }

                // Runs the static data upload as an ad hoc sync, passing the retry delay and Key,
                // and returns its boolean result as the method's result.
                bool res = await UpdateManager.Upload_AllNewDataToWebService(IC_Tools.SyncType.ADHOC, SleepBeforeRetry, Key);
                return res;
            }
            catch (Exception ex)
            {
                // Rethrows the exception built by GenerateSyncException from the caught one, so
                // callers receive that type rather than the raw error.
                throw IC_Tools.GenerateSyncException(ex);
            }

        }

        /// <summary>
        /// Copy of a File record with an extra Uploaded flag, so upload state can be tracked
        /// without changing the source records.
        /// </summary>
        private class FileUploadRecord : Core.BL.File
        {
            /// <summary>
            /// Not set in GetFileRecords, so each new record starts at false.
            /// </summary>
            public bool Uploaded { get; set; }

            /// <summary>
            /// Inits the File.Uploaded property to 'false'
            /// </summary>
            /// <returns></returns>
            public static IEnumerable<FileUploadRecord> GetFileRecords(List<Core.BL.File> files)
            {
                // Checked as soon as the method is called, because the method returns a Select
                // query rather than being an iterator itself.
                if (files == null)
                {
                    throw new ArgumentNullException("files cannot be null");
                }

                // The projection is deferred: records are built only when the result is
                // enumerated, and a new set is built on every enumeration, so Uploaded values set
                // on one pass are lost on the next. Only the properties listed here are copied.
                return files.Select(x => new FileUploadRecord()
                {
                    BLOBType = x.BLOBType
                   ,Description = x.Description
                   ,EffectiveDate = x.EffectiveDate
                   ,FileGUID = x.FileGUID
                   ,FileID = x.FileID
                   ,FileModifiedDate = x.FileModifiedDate
                   ,FilesystemFileName = x.FilesystemFileName
                   ,FilesystemFolder = x.FilesystemFolder
                   ,JPGDatePictureTaken = x.JPGDatePictureTaken
                   ,JPGHeight = x.JPGHeight
                   ,JPGWidth = x.JPGWidth
                   ,ModifiedDate = x.ModifiedDate
                   ,OrigFileName = x.OrigFileName
                   ,Status = x.Status
                });
            }
        }

    }
}
