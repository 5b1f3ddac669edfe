/*
 * Runs a partial synchronisation: it uploads pending attachments and records, then downloads only
 * the data sections named by the caller, in a fixed order: client, items, locations, categories,
 * operations, operations on items and op results. Each download section reads its own LastSync_
 * value as the lower bound and advances it to SyncStartTime only when its download reports
 * success, so a failed section asks for the same range next time. The method keeps its progress in
 * static state shared with the rest of UpdateManager: the database and web service handles,
 * UpdateClientUID, SyncStartTime, the sync bookmark and the IsUpdating* flags. After the sections
 * it fetches referenced records that are still missing locally and then any file streams. Any step
 * that throws stores the exception in the returned result and ends the run at once; the result
 * reads "Completed Successfully" only when the final block finishes.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;

using Core.SL;
using Core.BL;
using Core.DL;
using Core.DAL;

using System.Threading.Tasks;

namespace Core.SAL
{
	public abstract partial class UpdateManager
	{
		/// <summary>
		/// Sections absent from dataSections are skipped, but their start and finish notifications
		/// are still raised. The file contract is shared through a static property on
		/// Sync2IcOnline_WebManager, so it is set before any upload or download call uses it.
		/// </summary>
		public async Task<SyncExecutionResult> PerformPartialSync(WebServiceConnection connWS, Database db, BL.Contracts.IFileContract fileContract, params DataToUpdate[] dataSections)
		{
			UpdateManager.isConnected = new Func<bool>(isConnectedToInternet);

			// A new SyncErrorID is stamped from the local clock at the start of each run.
			SL.Sync2IcOnline_WebManager.FileContract = fileContract;
			fileContract.SyncErrorID = DateTime.Now;

			SyncExecutionResult result = new SyncExecutionResult();

			// Removing a handler before adding it keeps one subscription per handler on these
			// static events, even when this method runs many times in the same process.
			SL.IC_Online_Sync._syncUpdateNotification -= SyncUpdateNotification;
			SL.IC_Online_Sync._syncUpdateNotification += SyncUpdateNotification;

			SL.Sync2IcOnline_WebManager._syncUpdateNotification -= SyncUpdateNotification;
			SL.Sync2IcOnline_WebManager._syncUpdateNotification += SyncUpdateNotification;

			SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs() { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": Sync Started" });

			// When a sync is already running, this returns the untouched result without uploading
			// or downloading anything, after posting the "Sync Complete" message.
			if (UpdateManager.IsUpdating)
			{
				SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs() { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": Sync Complete" });
				return result;
			}

			// initialize sync
			Sync2IcOnline_WebManager.ClientData_TableUpdated -= ClientData_TableUpdated;
			// Same remove-then-add pattern for the per-table update events, so repeated syncs do
			// not fire each handler twice.
			Sync2IcOnline_WebManager.ClientData_TableUpdated += ClientData_TableUpdated;
			Sync2IcOnline_WebManager.ItemData_TableUpdated -= ItemData_TableUpdated;
			Sync2IcOnline_WebManager.ItemData_TableUpdated += ItemData_TableUpdated;
			Sync2IcOnline_WebManager.LocationData_TableUpdated -= LocationData_TableUpdated;
			Sync2IcOnline_WebManager.LocationData_TableUpdated += LocationData_TableUpdated;
			Sync2IcOnline_WebManager.CategoryData_TableUpdated -= CategoryData_TableUpdated;
			Sync2IcOnline_WebManager.CategoryData_TableUpdated += CategoryData_TableUpdated;
			Sync2IcOnline_WebManager.OperationsData_TableUpdated -= OperationsData_TableUpdated;
			Sync2IcOnline_WebManager.OperationsData_TableUpdated += OperationsData_TableUpdated;
			Sync2IcOnline_WebManager.OperationsData_TableUpdated -= OperationsData_TableUpdated;
			Sync2IcOnline_WebManager.OperationsData_TableUpdated += OperationsData_TableUpdated;
			Sync2IcOnline_WebManager.OpsOnItemsData_TableUpdated -= OpsOnItemsData_TableUpdated;
			Sync2IcOnline_WebManager.OpsOnItemsData_TableUpdated += OpsOnItemsData_TableUpdated;
			Sync2IcOnline_WebManager.OpResultsData_TableUpdated -= OpResultsData_TableUpdated;
			Sync2IcOnline_WebManager.OpResultsData_TableUpdated += OpResultsData_TableUpdated;

			// assign local webservice and database handle
			_webservice_Connection = connWS;
			// These are static fields, so later helpers such as _database.GetSyncResultHistories
			// and the missing-record downloads use the handles passed in here.
			_database = db;

			// This is the default outcome. It changes only at the very end, after every step has
			// run without throwing.
			result._result = "Completed with errors";

			// Fresh arrays replace the counts left over from the previous run, before the
			// Clear*Progress calls reset the displayed values.
			SyncProgressData.CategoryDataRecords = new int[8];
			SyncProgressData.ClientDataRecords = new int[14];
			SyncProgressData.ItemDataRecords = new int[5];
			SyncProgressData.LocationDataRecords = new int[1];
			SyncProgressData.OperationDataRecords = new int[6];
			SyncProgressData.OpResultsDataRecords = new int[3];
			SyncProgressData.OpsOnItemsDataRecords = new int[3];

			// clear progress values and messages
			ClearClientProgress();
			ClearItemsProgress();
			ClearLocationProgress();
			ClearCategoriesProgress();
			ClearOperationsProgress();
			ClearOpsOnItemsProgress();
			ClearOpResultsProgress();

			// the client must be identified before proceeding
			if (LastLoggedClientUID.HasValue == false)
			{
				// Returns before any upload, because UpdateClientUID below and every download
				// depend on the last logged client.
				result._SyncException = new Exception("LastLoggedClientUID not set in Database: Config data required for sync");
				return result;
			}

			UpdateClientUID = LastLoggedClientUID.Value;

			bool SectionClientData = false, SectionItems = false, SectionLocations = false, SectionCategories = false, SectionOperations = false, SectionOperationsOnItems = false, SectionOpResults = false;

			// Duplicate enum values just set the same flag again. For example, Client_Data plus
			// OpResults_Data with DownloadLatestOpResults false runs only the client section.
			foreach (DataToUpdate section in dataSections)
			{
				switch (section)
				{
					case DataToUpdate.Client_Data:
						SectionClientData = true;
						break;
					case DataToUpdate.Item_Data:
						SectionItems = true;
						break;
					case DataToUpdate.Location_Data:
						SectionLocations = true;
						break;
					case DataToUpdate.Category_Data:
						SectionCategories = true;
						break;
					case DataToUpdate.Operation_Data:
						SectionOperations = true;
						break;
					case DataToUpdate.OperationsOnItems_Data:
						SectionOperationsOnItems = true;
						break;
					case DataToUpdate.OpResults_Data:
						if (DownloadLatestOpResults)
						{
							SectionOpResults = true;
						}
						else
							SectionOpResults = false;
						break;
				}
			}
			// Records whether op results were requested. A later step can still clear
			// SectionOpResults when there are no item customers, but that does not change this
			// stored value.
			GetOpResultsThisSync = SectionOpResults;

			UpdateStarted(null, EventArgs.Empty);
			SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs() { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": Upload Started" });

			// Checked before the client-specific refresh, and again at the end, where it would be
			// rethrown only after the downloaded data has been saved.
			Exception uploadResult = null;

			try
			{
				// show progress in terms of upload counts
				SyncProgressData.TotalUploadRecordCount = SyncProgressData.ProgressUploadRecordCount = 0;
				IC_Online_Sync.UploadProgress_Upload -= IC_Online_Sync_UploadProgress_Upload;
				IC_Online_Sync.UploadProgress_Upload += IC_Online_Sync_UploadProgress_Upload;
				// StartNew wraps UploadAttachmentFiles, so its Result is the inner task returned
				// by that method. Awaiting that inner task makes attachment uploads finish before
				// the record upload starts.
				await Task.Factory.StartNew(() => UploadAttachmentFiles(UploadFileToWebServer)).Result;
				// A false return leaves UploadDataFinishedResult unchanged but does not stop the
				// sync. UploadDataFinished is raised in both cases, while an exception ends the
				// run.
				if (await Upload_AllNewDataToWebService(IC_Tools.SyncType.FULLSYNC, SleepBeforeRetry, Key))
					UploadDataFinishedResult = "Successful";
				UploadDataFinished(null, null);
			}
			catch (Exception ex)
			{
				result._SyncException = IC_Tools.GenerateSyncException(ex);
				return result;
			}

			// finish
			SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs() { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": Upload Finished" });

			// upload complete
			string minimumSyncStartTime = "1900-01-01";
			List<ClientsCustomer> currentlySyncedCustomers = new List<ClientsCustomer>();

			// check this client for sync counter and sync bookmark from the last sync to determine 
			// whether or not the new start time should be determined via webservice or from cache
			try { currentlySyncedCustomers = ClientsCustomersManager.GetClientsCustomersSelectedForDataSyncAsync(db); }
			catch (Exception ex) { result._SyncException = IC_Tools.GenerateSyncException(ex); return result; }

			// A bookmark later than 1900-01-01 together with a bookmark section other than None
			// means an earlier run stopped partway. That run's start time is reused so the resumed
			// sections ask for the same range.
			if (BookmarkedSyncTime > DateTime.Parse(minimumSyncStartTime)
				&& ExistingSyncBookmark != SyncBookmark.None)
			{
				SyncStartTime = this.BookmarkedSyncTime;
				// Keeps the first sync history row returned in step with the resumed start time.
				// When no row exists, the history values are reset instead.
				SyncResultHistory lastSyncInfo = UpdateManager._database.GetSyncResultHistories().FirstOrDefault();
				if (lastSyncInfo == null)
				{
					ResetSyncHistoryValues(SyncStartTime, SectionClientData, SectionItems, SectionLocations, SectionCategories, SectionOperations, SectionOperationsOnItems, SectionOpResults);
				}
				else
				{
					if (lastSyncInfo.SyncDate != UpdateManager.SyncStartTime)
					{
						lastSyncInfo.SyncDate = UpdateManager.SyncStartTime;
						db.SaveRow(lastSyncInfo);
					}
				}
			}
			else
			{
				// No usable bookmark, so the history is reset with the current SyncStartTime. A
				// new start time is then taken from the server's UTC clock and stored as both
				// SyncStartTime and the bookmark.
				ResetSyncHistoryValues(SyncStartTime, SectionClientData, SectionItems, SectionLocations, SectionCategories, SectionOperations, SectionOperationsOnItems, SectionOpResults);

				try
				{
					this.BookmarkedSyncTime = SyncStartTime = await GetSyncStartTimeUtcNowFromServer(connWS);
				}
				catch (Exception ex)
				{
					result._SyncException = IC_Tools.GenerateSyncException(ex);
					return result;
				}
			}

			// Check if Sync Reset option has been selected in configuration settings.
			if (RefreshClientSpecificData)
			{
				// Check for indications of an upload error before continuing
				if (uploadResult != null)
				{
					result._SyncException = IC_Tools.GenerateSyncException(uploadResult);
					return result;
				}

				// check for previous upload errors and abort if any are found
				if (UploadsExist(_database) == true)
				{
					result._SyncException = IC_Tools.GenerateSyncException(new UploadException("Unable to complete sync"));
					return result;
				}

				Config configData = _database.GetConfigurationData();
				new DataManager(db).RefreshClientSpecificData(configData);

				RefreshClientSpecificData = false;
			}

			DateTime? lastSyncDate = null;

			#region ClientData section
			// The in-progress flag is set even when the client section is skipped. It is cleared
			// when the item section takes over or when the download throws.
			UpdateManager.IsUpdatingClientData = true;
			ClientDataEventArgs cEventArgs = new ClientDataEventArgs(false); // DOWNLOAD beginning
			SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs() { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": Client Section Started" });

			if (SectionClientData)
			{
				// alert observers: DOWNLOAD beginning
				lastSyncDate = LastSync_ClientData;
				// A section that has never synced starts from 1900-01-01. That exact date also
				// turns on IsInitialFullSyncQuery below, so a null LastSync_ClientData leads to an
				// initial full query.
				if (lastSyncDate == null) lastSyncDate = DateTime.Parse(minimumSyncStartTime);

				try
				{
					bool IsInitialFullSyncQuery = false;
					DateTime? tempLastSyncDate = lastSyncDate;
					if (tempLastSyncDate == null || tempLastSyncDate == DateTime.Parse("1900-01-01"))
					{
						IsInitialFullSyncQuery = true;
					}
					// fillClientsForSync runs before the count and download. deleteClientsForSync
					// may run after them, on the non-unlimited path below.
					db.fillClientsForSync();
					await GetRecordCount_ClientData(UpdateClientUID, lastSyncDate.Value);
					ReceivedData.ClientData = await DownloadClientsData(lastSyncDate.Value, IsInitialFullSyncQuery, UpdateClientUID);
				}
				catch (Exception ex)
				{
					IsUpdatingClientData = false;
					result._SyncException = IC_Tools.GenerateSyncException(ex);
					return result;
				}

				// LastSync_ClientData moves to SyncStartTime only when the download reports
				// success, so a failed download is retried from the same date.
				if (ReceivedData.ClientData)
				{
					cEventArgs.Success = true;
					ClientDataFinishedResult = "Success";
					LastSync_ClientData = SyncStartTime;
				}

				// Clients with the UNLIMITEDDOWNLOADDATA module turn off selective sync and have
				// all their customers marked as selected, from the last client sync date.
				if (new ClientModuleManager(_database).HasModule(UpdateClientUID, "UNLIMITEDDOWNLOADDATA"))
				{
					UseSelectiveSync = false;
					db.SetAllClientsCustomersAsSelectedForDataSync(lastSyncDate.Value);
				}
				else if (currentlySyncedCustomers != null)
				{
					db.deleteClientsForSync();
				}

				UpdateClientDataFinished(null, cEventArgs);         // DOWNLOAD complete
			}
			#endregion
			SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs() { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": Client Section Finished" });

			// continue into item sync
			UpdateManager.IsUpdatingItemData = true;
			UpdateManager.IsUpdatingClientData = false;

			// The bookmark only moves forward here (the < comparison), so a resumed run never
			// moves it back to an earlier section.
			if (ExistingSyncBookmark < SyncBookmark.Items)
				ExistingSyncBookmark = SyncBookmark.Items;

			SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs() { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": Assembling Customers List" });

			currentlySyncedCustomers = new List<ClientsCustomer>();
			try
			{
				// Loaded again because the client section can change which customers are selected
				// for data sync.
				currentlySyncedCustomers = ClientsCustomersManager.GetClientsCustomersSelectedForDataSyncAsync(db);
			}
			catch (Exception ex) { result._SyncException = IC_Tools.GenerateSyncException(ex); return result; }

			// build record params list based on the following properties
			List<int> mParams = new List<int>();
			// Builds the item and op-result customer list: the client itself when GetMyInventory
			// is set, then each selected customer once, leaving out the client's own UID. For
			// example, client 7 with GetMyInventory and selected customers 7, 12, 12 gives [7,
			// 12].
			if (GetMyInventory) mParams.Add(UpdateClientUID);

			if (currentlySyncedCustomers != null && currentlySyncedCustomers.Count > 0)
			{
				foreach (var rp in currentlySyncedCustomers)
				{
					if (!mParams.Contains(rp.CustomersClientUID) && rp.CustomersClientUID != UpdateClientUID)
					{
						mParams.Add(rp.CustomersClientUID);
					}
				}
			}
			List<int> dssCustomers = new List<int>();
			var customerSpecifiedParams = mParams.Distinct().ToList();
			mParams = customerSpecifiedParams;

			// The location list always starts with the client's own UID and then adds each
			// customer with Status "A" once. It is split into arrays by GetCustomerArrayBlocks for
			// the block-by-block location download.
			var currentCustomers = db.GetClientsCustomers().Where(x => x.Status == "A").ToList();
			dssCustomers.Add(UpdateClientUID);
			foreach (var rp in currentCustomers)
			{
				if (!dssCustomers.Contains(rp.CustomersClientUID))
				{
					dssCustomers.Add(rp.CustomersClientUID);
				}
			}

			int[][] allCustomers = GetCustomerArrayBlocks(dssCustomers.ToArray());

			// With no customers to ask for, the item and op-result downloads are skipped for this
			// run.
			if (mParams.Count == 0)
			{
				SectionItems = false;
				SectionOpResults = false;
			}

			SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs() { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": Assembling Customers Complete" });

			ItemsDataEventArgs iEventArgs = new ItemsDataEventArgs(false); // DOWNLOAD beginning
			// Awaited before the item section whether or not items were requested.
			await LocalDataCleanUp();

			#region ItemData section
			SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs() { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": Asset Section Started" });

			if (SectionItems)
			{
				lastSyncDate = LastSync_ItemData;
				if (lastSyncDate == null)
				{
					// On a first item sync with DownloadLatestAssetsOnly, the window starts
					// MaxAssetAge months before the current UTC time; with MaxAssetAge 6 that is
					// six months back. Because the date is then not 1900-01-01,
					// IsInitialFullSyncQuery stays false.
					if (DownloadLatestAssetsOnly)
					{
						DateTime currentDate = DateTime.UtcNow;
						lastSyncDate = currentDate.AddMonths(-MaxAssetAge);
					}
					else
						lastSyncDate = DateTime.Parse(minimumSyncStartTime);
				}

				try
				{
					bool IsInitialFullSyncQuery = false;
					DateTime? tempLastSyncDate = lastSyncDate;
					if (tempLastSyncDate == null || tempLastSyncDate == DateTime.Parse("1900-01-01"))
					{
						IsInitialFullSyncQuery = true;
					}
					await GetRecordCount_ItemData(UpdateClientUID, mParams.ToArray(), lastSyncDate.Value, SyncStartTime, IsInitialFullSyncQuery);
					// Assumed successful and set to false if DownloadItemData returns false. All
					// customers in mParams go in one request, so blockCount only labels the
					// message.
					ReceivedData.ItemsData = true;

					int blockCount = 1;
					string items = string.Join(",", mParams);

					SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs() { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": Items Block " + blockCount + " Started for " + items });
					// A new GUID for each item download, with underscores in place of hyphens,
					// passed along with the request.
					string sGUID = Guid.NewGuid().ToString();
					sGUID = sGUID.Replace('-', '_');
					if (!await DownloadItemData(UpdateClientUID, mParams.ToArray(), lastSyncDate.Value, IsInitialFullSyncQuery, sGUID))
						ReceivedData.ItemsData = false;

					blockCount++;

					// Moving the bookmark to Locations inside the try means an item download that
					// throws leaves a resumed run at the item section.
					if (ExistingSyncBookmark < SyncBookmark.Locations)
						ExistingSyncBookmark = SyncBookmark.Locations;
				}
				catch (Exception ex)
				{
					IsUpdatingItemData = false;
					result._SyncException = IC_Tools.GenerateSyncException(ex);
					return result;
				}

				if (ReceivedData.ItemsData)
				{
					iEventArgs.Success = true;
					ItemsDataFinishedResult = "Success";
					LastSync_ItemData = SyncStartTime;
				}
				UpdateItemsDataFinished(null, iEventArgs);         // DOWNLOAD COMPLETE
			}
			#endregion

			SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs() { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": Asset Section Complete" });

			UpdateManager.IsUpdatingLocationData = true;
			UpdateManager.IsUpdatingItemData = false;
			if (ExistingSyncBookmark < SyncBookmark.Locations)
				ExistingSyncBookmark = SyncBookmark.Locations;

			#region LocationData section
			LocationsDataEventArgs lEventArgs = new LocationsDataEventArgs(false); // DOWNLOAD beginning
			SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs() { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": Location Section Started" });

			if (SectionLocations)
			{
				// alert observers: DOWNLOAD beginning
				lastSyncDate = LastSync_LocationData;
				if (lastSyncDate == null)
					lastSyncDate = DateTime.Parse(minimumSyncStartTime);

				try
				{
					await GetRecordCount_LocationData(UpdateClientUID, dssCustomers.ToArray(), lastSyncDate.Value, SyncStartTime);
					ReceivedData.LocationsData = true;
					// Every block is requested even after one fails. A single failing block is
					// enough to stop LastSync_LocationData from advancing.
					int[][] customers = allCustomers;
					int ctr = 0;
					for (; ctr < customers.Length; ctr++)
					{
						int[] primaryKeys = customers[ctr];
						if (!await DownloadLocationData(UpdateClientUID, primaryKeys, lastSyncDate.Value))
						{
							ReceivedData.LocationsData = false;
						}
					}
					customers = null;

					if (ExistingSyncBookmark < SyncBookmark.Categories)
						ExistingSyncBookmark = SyncBookmark.Categories;
				}
				catch (Exception ex)
				{
					IsUpdatingLocationData = false;
					result._SyncException = IC_Tools.GenerateSyncException(ex);
					return result;
				}

				if (ReceivedData.LocationsData)
				{
					lEventArgs.Success = true;
					LocationsDataFinishedResult = "Success";
					LastSync_LocationData = SyncStartTime;
				}
				UpdateLocationsDataFinished(null, lEventArgs);
			}
			#endregion

			SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs() { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": Location Section Complete" });

			UpdateManager.IsUpdatingCategoryData = true;
			UpdateManager.IsUpdatingLocationData = false;
			if (ExistingSyncBookmark < SyncBookmark.Categories)
				ExistingSyncBookmark = SyncBookmark.Categories;

			#region CategoryData section
			CategoriesDataEventArgs cgEventArgs = new CategoriesDataEventArgs(false); // DOWNLOAD beginning
			SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs() { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": Category Section Started" });

			if (SectionCategories)
			{
				// alert observers: DOWNLOAD beginning
				lastSyncDate = LastSync_CategoryData;
				if (lastSyncDate == null)
				{
					lastSyncDate = DateTime.Parse(minimumSyncStartTime);
				}
				try
				{
					bool IsInitialFullSyncQuery = false;
					DateTime? tempLastSyncDate = lastSyncDate;
					// Same rule as the client section: only a date of exactly 1900-01-01 asks for
					// an initial full category query.
					if (tempLastSyncDate == null || tempLastSyncDate == DateTime.Parse("1900-01-01"))
					{
						IsInitialFullSyncQuery = true;
					}
					await GetRecordCount_CategoryData(UpdateClientUID, lastSyncDate.Value, SyncStartTime, IsInitialFullSyncQuery);
					ReceivedData.CategoriesData = await DownloadCategoryData(UpdateClientUID, lastSyncDate.Value, IsInitialFullSyncQuery);
				}
				catch (Exception ex)
				{
					IsUpdatingCategoryData = false;
					result._SyncException = IC_Tools.GenerateSyncException(ex);
					return result;
				}

				if (ReceivedData.CategoriesData)
				{
					cgEventArgs.Success = true;
					CategoriesDataFinishedResult = "Success";
					LastSync_CategoryData = SyncStartTime;
				}
				UpdateCategoriesDataFinished(null, cgEventArgs);
			}
			#endregion
			SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs() { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": Category Section Complete" });

			UpdateManager.IsUpdatingOperationData = true;
			UpdateManager.IsUpdatingCategoryData = false;
			if (ExistingSyncBookmark < SyncBookmark.Operations)
				ExistingSyncBookmark = SyncBookmark.Operations;

			#region Operations section
			OperationsDataEventArgs oEventArgs = new OperationsDataEventArgs(false); // DOWNLOAD beginning
			SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs() { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": Operation Section Started" });

			if (SectionOperations)
			{
				// alert observers: DOWNLOAD beginning
				lastSyncDate = LastSync_OperationData;
				if (lastSyncDate == null)
					lastSyncDate = DateTime.Parse(minimumSyncStartTime);
				try
				{
					// Operations are requested for the client alone, without any customer list, so
					// mParams and dssCustomers do not affect this section.
					await GetRecordCount_OperationsData(UpdateClientUID, lastSyncDate.Value, SyncStartTime);
					ReceivedData.OperationsData = await DownloadOperationsData(UpdateClientUID, lastSyncDate.Value);
				}
				catch (Exception ex)
				{
					IsUpdatingOperationData = false;
					result._SyncException = IC_Tools.GenerateSyncException(ex);
					return result;
				}

				if (ReceivedData.OperationsData)
				{
					oEventArgs.Success = true;
					OperationsDataFinishedResult = "Success";
					LastSync_OperationData = SyncStartTime;
				}
				UpdateOperationsDataFinished(null, oEventArgs);
			}
			#endregion
			SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs() { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": Operation Section Complete" });

			UpdateManager.IsUpdatingOperationsOnItems = true;
			UpdateManager.IsUpdatingOperationData = false;
			if (ExistingSyncBookmark < SyncBookmark.OperationsOnItems)
				ExistingSyncBookmark = SyncBookmark.OperationsOnItems;

			#region OperationOnItems section
			OperationsOnItemsDataEventArgs oiEventArgs = new OperationsOnItemsDataEventArgs(false); // DOWNLOAD beginning
			SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs() { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": OpsOnItems Section Started" });

			if (SectionOperationsOnItems)
			{
				// alert observers: DOWNLOAD beginning
				lastSyncDate = LastSync_OperationsOnItemsData;
				if (lastSyncDate == null)
					lastSyncDate = DateTime.Parse(minimumSyncStartTime);
				try
				{
					// Like operations, the operations-on-items download takes only the client UID
					// and the last sync date.
					await GetRecordCount_OpsOnItemsData(UpdateClientUID, lastSyncDate.Value, SyncStartTime);
					ReceivedData.OperationsOnItemsData = await DownloadOperationsOnItemsData(UpdateClientUID, lastSyncDate.Value);
				}
				catch (Exception ex)
				{
					IsUpdatingOperationsOnItems = false;
					result._SyncException = IC_Tools.GenerateSyncException(ex);
					return result;
				}

				if (ReceivedData.OperationsOnItemsData)
				{
					oiEventArgs.Success = true;
					OperationsOnItemsDataFinishedResult = "Success";
					LastSync_OperationsOnItemsData = SyncStartTime;
				}
				UpdateOperationsOnItemsDataFinished(null, oiEventArgs);
			}
			#endregion
			SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs() { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": OpsOnItems Section Complete" });

			UpdateManager.IsUpdatingOpResultsData = true;
			UpdateManager.IsUpdatingOperationsOnItems = false;

			if (ExistingSyncBookmark < SyncBookmark.OpResults)
				ExistingSyncBookmark = SyncBookmark.OpResults;

			#region OpResults section
			OpResultsDataEventArgs opEventArgs = new OpResultsDataEventArgs(false); // DOWNLOAD beginning
			SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs() { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": OpResults Section Started" });

			if (SectionOpResults)
			{
				// alert observers: DOWNLOAD beginning
				lastSyncDate = LastSync_OpResultsData;
				if (lastSyncDate == null)
					lastSyncDate = DateTime.Parse(minimumSyncStartTime);
				try
				{
					// Op results use the same customer list as items, sent in a single request.
					await GetRecordCount_OpResultsData(UpdateClientUID, mParams.ToArray(), lastSyncDate.Value, SyncStartTime);
					ReceivedData.OpResultsData = true;
					int blockCount = 1;

					SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs() { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": opResults Block " + blockCount + " Started" });

					if (!await DownloadOpResultsData(UpdateClientUID, mParams.ToArray(), lastSyncDate.Value))
						ReceivedData.OpResultsData = false;

					// A completed op-results download puts the bookmark back at ClientData, and
					// the unconditional reset after this section does the same for runs that
					// skipped op results.
					ExistingSyncBookmark = SyncBookmark.ClientData;
				}
				catch (Exception ex)
				{
					IsUpdatingOpResultsData = false;
					result._SyncException = IC_Tools.GenerateSyncException(ex);
					return result;
				}

				if (ReceivedData.OpResultsData)
				{
					opEventArgs.Success = true;
					OpResultsDataFinishedResult = "Success";
					LastSync_OpResultsData = SyncStartTime;
				}
				UpdateOpResultDataFinished(null, opEventArgs);
			}
			#endregion
			SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs() { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": OpResults Section Completed" });

			UpdateManager.IsUpdatingOpResultsData = false;
			ExistingSyncBookmark = SyncBookmark.ClientData;

			#region Sync Missing Attributes

			_database.GetCategoryIDs();

			// Each list holds the IDs of one kind of record that the database reports as missing.
			// The block below runs only when at least one list is non-empty.
			List<int> missingLocations = _database.getMissingLocations();
			List<int> missingCategories = _database.getMissingCategories();
			List<int> missingAttrib = _database.getMissingAttributes();
			List<int> missingEmplo = _database.getMissingEmployees();
			List<int> missingClCAS = _database.getMissingClients();

			if ((missingLocations != null && missingLocations.Count > 0)
				|| (missingCategories != null && missingCategories.Count > 0)
				|| (missingAttrib != null && missingAttrib.Count > 0)
				|| (missingEmplo != null && missingEmplo.Count > 0)
				|| (missingClCAS != null && missingClCAS.Count > 0))
			{
				try
				{
					MobileWebServiceClient client_WS = _webservice_Connection.GetClient();
					// The event handler is attached before GetSecurityValueFromKeyAsync is called
					// so that its completion is captured, turning the event-based call into an
					// awaitable task. The returned key is sent with each missing-record request.
					var async = new AsyncWrapper<GetSecurityValueFromKeyCompletedEventArgs, string>(true);
					client_WS.GetSecurityValueFromKeyCompleted += async.Event;
					client_WS.GetSecurityValueFromKeyAsync(Key);
					string casKey = await async.Task;

					// One RecordParams object is reused. TAG, primaryKeys and the static
					// getRecordsMethod are set again just before each downloadRecords call so the
					// request matches its record type.
					IC_Online_Sync.RecordParams recordset = new IC_Online_Sync.RecordParams() { ws = _webservice_Connection, db = _database, clientUID = UpdateClientUID, securityValue = casKey };
					if ((missingLocations != null && missingLocations.Count > 0))
					{
						recordset.TAG = "downloadLocations";
						recordset.primaryKeys = missingLocations.ToArray();
						//Get Missing Locations
						IC_Online_Sync.getRecordsMethod = Sync2IcOnline_WebManager.downloadLocations;
						await IC_Online_Sync.downloadRecords(recordset);
					}
					if ((missingCategories != null && missingCategories.Count > 0))
					{
						recordset.TAG = "downloadCategories";
						recordset.primaryKeys = missingCategories.ToArray();
						//Get Missing Categories
						IC_Online_Sync.getRecordsMethod = Sync2IcOnline_WebManager.downloadCategories;
						await IC_Online_Sync.downloadRecords(recordset);

						List<int> parentCategories = new List<int>();
						foreach (int missingCatA in missingCategories)
						{
							Category missingCat = db.GetCategoryByCategoryID(missingCatA);
							if (missingCat != null && !string.IsNullOrEmpty(missingCat.ValuePath))
							{
								// A ValuePath such as "3/9/14" adds 3, 9 and 14. An empty or
								// non-numeric segment, such as one caused by a leading slash,
								// makes Convert.ToInt32 throw, which the catch below turns into a
								// sync error.
								List<int> sparentCategories = missingCat.ValuePath.Split('/').Select(x => Convert.ToInt32(x)).ToList();
								parentCategories.AddRange(sparentCategories);
							}
						}
						parentCategories.AddRange(missingCategories);
					}
					if ((missingAttrib != null && missingAttrib.Count > 0))
					{
						recordset.TAG = "downloadAttributes";
						recordset.primaryKeys = missingAttrib.ToArray();
						//Get Missing Attributes
						IC_Online_Sync.getRecordsMethod = Sync2IcOnline_WebManager.downloadAttributes;
						await IC_Online_Sync.downloadRecords(recordset);
					}
					if ((missingEmplo != null && missingEmplo.Count > 0))
					{
						recordset.TAG = "downloadEmployees";
						recordset.primaryKeys = missingEmplo.ToArray();
						//Get Missing Employees
						IC_Online_Sync.getRecordsMethod = Sync2IcOnline_WebManager.downloadEmployees;
						await IC_Online_Sync.downloadRecords(recordset);
					}
					if ((missingClCAS != null && missingClCAS.Count > 0))
					{
						recordset.TAG = "downloadCASClients";
						recordset.primaryKeys = missingClCAS.ToArray();
						//Get Missing Clients
						IC_Online_Sync.getRecordsMethod = Sync2IcOnline_WebManager.downloadCASClients;
						await IC_Online_Sync.downloadRecords(recordset);
					}

					// The security key is discarded only after every missing-record download has
					// finished; an exception before this point goes straight to the catch.
					_webservice_Connection.GetClient().DiscardCasSecurityAsync(casKey);
					casKey = null;
					recordset = new IC_Online_Sync.RecordParams();
				}
				catch (Exception ex)
				{
					result._SyncException = IC_Tools.GenerateSyncException(ex);
					return result;
				}
			}
			#endregion

			// Downloads file streams after the record data. The total-size callback wraps the byte
			// count in event args before raising OnDownloadFilesTotalSizeRetrieved, and progress
			// and completion go to their own handlers.
			await IC_Online_Sync.DownloadFileStreams(_webservice_Connection, _database, n => {
				OnDownloadFilesTotalSizeRetrieved(null, new DownloadFilesTotalSizeEventArgs() {
					TotalDownloadSize = n
				});
			}, OnDownloadFileProgressUpdated, OnDownloadFilesCompleted);

			// Finalisation runs only when the shared IsUpdating flag is false at this point;
			// otherwise the result keeps "Completed with errors".
			if (IsUpdating == false)
			{
				// LastSync_PartialSync advances only when every requested section downloaded
				// successfully. For example, requesting items whose download returned false leaves
				// it unchanged, even if all other sections succeeded.
				if ((SectionClientData == false || ReceivedData.ClientData == true)
					&& (SectionItems == false || ReceivedData.ItemsData == true)
					&& (SectionLocations == false || ReceivedData.LocationsData == true)
					&& (SectionCategories == false || ReceivedData.CategoriesData == true)
					&& (SectionOperations == false || ReceivedData.OperationsData == true)
					&& (SectionOperationsOnItems == false || ReceivedData.OperationsOnItemsData == true)
					&& (SectionOpResults == false || ReceivedData.OpResultsData == true))
				{
					LastSync_PartialSync = SyncStartTime;
				}
				try
				{
					// Resetting the bookmark time to 1900-01-01 makes the next run fail the
					// bookmark check above, so it takes a new start time from the server instead
					// of resuming.
					BookmarkedSyncTime = DateTime.Parse(minimumSyncStartTime);
					BookmarkedDownloadIndex = 1;
					BookmarkedClientUID = -1;
					foreach (var sc in currentlySyncedCustomers)
					{
						bool? sSync = sc.SelectedForDataSync;
						// A null SelectedForDataSync counts as not selected. The client's own
						// entry is always marked as currently synced.
						if ((sSync ?? false) == true || sc.CustomersClientUID == UpdateClientUID) sc.CurrentlySynced = true;
						else sc.CurrentlySynced = false;
					}
					db.SaveRows<ClientsCustomer>(currentlySyncedCustomers);
					if (uploadResult != null)
					{
						// throw upload errors at this time to allow downloaded data to be saved
						throw uploadResult;
					}
				}
				catch (UploadException dex) { result._SyncException = dex; return result; }
				catch (Exception ex) { result._SyncException = ex; return result; }
				// Reached only when saving the customers and the upload check did not throw.
				result._result = "Completed Successfully";
			}
			uploadResult = null;
			minimumSyncStartTime = null;
			lastSyncDate = null;
			currentlySyncedCustomers = null;
			cEventArgs = null;
			mParams = null;
			dssCustomers = null;
			allCustomers = null;
			iEventArgs = null;
			lEventArgs = null;
			cgEventArgs = null;
			oEventArgs = null;
			oiEventArgs = null;
			opEventArgs = null;
			missingLocations = null;
			missingCategories = null;
			missingAttrib = null;
			missingEmplo = null;
			missingClCAS = null;

			SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs() { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": Sync Complete" });

			return result;
		}

		/// <summary>
		/// Forwards upload progress from IC_Online_Sync to the UploadProgress_Updated event, with a
		/// null sender and null args.
		/// </summary>
		private static void IC_Online_Sync_UploadProgress_Upload(object sender, EventArgs e)
		{
			UploadProgress_Updated(null, null);
		}
	}
}
