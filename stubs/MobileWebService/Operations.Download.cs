// Stand-in for the company server's sync downloads and their counts: the stored rows each client sees, changed in
// (ModifiedSince, SyncStartTime], paged from the 1-based StartingIndex, named as the client's parsers read them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace MobileWebServiceStandIn
{
    public partial class Operations
    {
        static readonly string[] ClientDataTables =
        {
            Store.Employees, "pribevio1_UsersCategoriesPermissions", Store.Clients, "pribevio1_ClientsModules", Store.ClientsCustomers,
            "pribevio1_ClientsSettings", "pribevio1_ClientsKits", "pribevio1_Kits", "pribevio1_Units", "pribevio1_UnitConversions",
            "pribevio1_Countries", "pribevio1_ProvinceState", "pribevio1_IntervalUnits", "pribevio1_CertIntervalUnits", "pribevio1_Comments"
        };

        static readonly string[] CategoryTables =
        {
            Store.Categories, "pribevio1_CategoriesAttributes", Store.Attributes, "pribevio1_AttributesDropDowns",
            "pribevio1_CategoriesAttributesPrefills", "pribevio1_CategoriesAttributesPrefillsDetails", "pribevio1_CategoriesClientsDefaults",
            "pribevio1_PrefillsFiles"
        };

        static readonly string[] OperationTables =
        {
            Store.Operations, Store.OperationsTasks, Store.Tasks, "pribevio1_TasksDropDowns", "pribevio1_Comments", "pribevio1_MPFAssociations"
        };

        IEnumerable<XElement> Rows(string table, int client, DateTime since, DateTime? until)
        {
            return _store.Select(table, new[] { client }, since, until);
        }

        byte[] Download(string table, string rowName, ICollection<int> owners, int startingIndex, int numRecords, DateTime since, DateTime until)
        {
            return Document(Named(rowName, Page(_store.Select(table, owners, since, until), startingIndex, numRecords)));
        }

        // files of the assets the given clients see
        IEnumerable<XElement> AssetFiles(ICollection<int> owners, DateTime since, DateTime until)
        {
            HashSet<string> guids = Strings(_store.Select(Store.ItemsFiles, owners, DateTime.MinValue), "FileGUID");
            return _store.Select(Store.Files, owners, since, until).Where(f => guids.Contains((string)f.Element("FileGUID")));
        }

        IEnumerable<XElement> PartialOpResults(int client, DateTime until)
        {
            return _store.Select(Store.OpResults, Allowed(client), DateTime.MinValue, until).Where(r => (string)r.Element("Status") == "P");
        }

        #region Counts

        public int[] countRecordsForClientData(int ClientUID, DateTime ModifiedSince)
        {
            HashSet<int> allowed = Allowed(ClientUID);
            return ClientDataTables.Take(14).Select(t => _store.Select(t, t == Store.Clients ? allowed : new HashSet<int> { ClientUID }, ModifiedSince).Count()).ToArray();
        }

        public int countItemsRecords(int ClientUID, int[] CustomersUidArray, DateTime ModifiedSince, DateTime SyncStartTime, bool refresh)
        {
            return _store.Select(Store.Items, Customers(ClientUID, CustomersUidArray), ModifiedSince, SyncStartTime).Count();
        }

        public int countItemsAttributesRecords(int ClientUID, int[] CustomersUidArray, DateTime ModifiedSince, DateTime SyncStartTime, bool refresh)
        {
            return _store.Select(Store.ItemsAttributes, Customers(ClientUID, CustomersUidArray), ModifiedSince, SyncStartTime).Count();
        }

        public int countItemsFilesRecords(int ClientUID, int[] CustomersUidArray, DateTime ModifiedSince, DateTime SyncStartTime, bool refresh)
        {
            return _store.Select(Store.ItemsFiles, Customers(ClientUID, CustomersUidArray), ModifiedSince, SyncStartTime).Count();
        }

        public int countChipsOnItemsRecords(int ClientUID, int[] CustomersUidArray, DateTime ModifiedSince, DateTime SyncStartTime, bool refresh)
        {
            return _store.Select(Store.ChipsOnItems, Customers(ClientUID, CustomersUidArray), ModifiedSince, SyncStartTime).Count();
        }

        public int countFilesForRecords(int ClientUID, int[] CustomersUidArray, DateTime ModifiedSince, DateTime SyncStartTime, bool refresh)
        {
            return AssetFiles(Customers(ClientUID, CustomersUidArray), ModifiedSince, SyncStartTime).Count();
        }

        public int[] countRecordsForLocationData(int ClientUID, int[] CustomersUidArray, DateTime ModifiedSince, DateTime SyncStartTime)
        {
            return new[] { _store.Select(Store.Locations, Customers(ClientUID, CustomersUidArray), ModifiedSince, SyncStartTime).Count() };
        }

        public int[] countRecordsForCategoryData(int ClientUID, DateTime ModifiedSince, DateTime SyncStartTime, bool refresh)
        {
            return CategoryTables.Select(t => Rows(t, ClientUID, ModifiedSince, SyncStartTime).Count()).ToArray();
        }

        public int[] countRecordsForOperationData(int ClientUID, DateTime ModifiedSince, DateTime SyncStartTime)
        {
            return OperationTables.Select(t => Rows(t, ClientUID, ModifiedSince, SyncStartTime).Count()).ToArray();
        }

        public int[] countRecordsForOpsOnItemsData(int ClientUID, DateTime ModifiedSince, DateTime SyncStartTime)
        {
            List<XElement> opsOnItems = _store.Select(Store.OperationsOnItems, Allowed(ClientUID), ModifiedSince, SyncStartTime).ToList();
            HashSet<string> schedules = Strings(opsOnItems, "SchedulesDetailsID");
            return new[]
            {
                opsOnItems.Count,
                _store.Rows(Store.SchedulesDetails).Count(s => schedules.Contains((string)s.Element("SchedulesDetailsID"))),
                PartialOpResults(ClientUID, SyncStartTime).Count()
            };
        }

        public int[] countRecordsForOpResultsData(int ClientUID, int[] CustomersUidArray, DateTime ModifiedSince, DateTime SyncStartTime)
        {
            HashSet<int> owners = Customers(ClientUID, CustomersUidArray);
            return new[] { Store.OpResults, Store.OpResultsDetails, Store.OpResultsFiles }
                .Select(t => _store.Select(t, owners, ModifiedSince, SyncStartTime).Count()).ToArray();
        }

        #endregion

        #region Client data

        public byte[] syncDownloadClientData(int ClientUID, DateTime ModifiedSince, string key)
        {
            int client = Client(key, ClientUID);
            return Document(ClientDataTables.Where(t => t != Store.Clients && t != Store.ClientsCustomers)
                .Select(t => Rows(t, client, ModifiedSince, null)).ToArray());
        }

        public byte[] syncDownloadClients(int ClientUID, int NumRecordsToGet, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key, bool refresh)
        {
            return Download(Store.Clients, Store.Clients, Allowed(Client(key, ClientUID)), StartingIndex, NumRecordsToGet, ModifiedSince, SyncStartTime);
        }

        public byte[] syncDownloadClientsCustomers(int ClientUID, int NumRecordsToGet, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key, bool refresh)
        {
            return Download(Store.ClientsCustomers, Store.ClientsCustomers, new[] { Client(key, ClientUID) }, StartingIndex, NumRecordsToGet, ModifiedSince, SyncStartTime);
        }

        public byte[] syncDownloadClientsContacts(int ClientUID, int NumRecordsToGet, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key, bool refresh)
        {
            return Download("pribevio1_ClientsContacts", "pribevio1_ClientsContacts", Allowed(Client(key, ClientUID)), StartingIndex, NumRecordsToGet, ModifiedSince, SyncStartTime);
        }

        #endregion

        #region Assets and locations

        public byte[] syncDownloadItemData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key)
        {
            return Download(Store.Items, "procMobileSyncItems", Customers(Client(key, ClientUID), CustomersUidArray), StartingIndex, NumRecords, ModifiedSince, SyncStartTime);
        }

        public byte[] syncDownloadItemsAttributesData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, bool refresh, string syncID, string key)
        {
            return Download(Store.ItemsAttributes, Store.ItemsAttributes, Customers(Client(key, ClientUID), CustomersUidArray), StartingIndex, NumRecords, ModifiedSince, SyncStartTime);
        }

        public byte[] syncDownloadChipsData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key)
        {
            return Download(Store.ChipsOnItems, "procMobileSyncChipsOnItems", Customers(Client(key, ClientUID), CustomersUidArray), StartingIndex, NumRecords, ModifiedSince, SyncStartTime);
        }

        public byte[] syncDownloadItemsFilesData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key)
        {
            return Download(Store.ItemsFiles, "procMobileSyncItemsFiles", Customers(Client(key, ClientUID), CustomersUidArray), StartingIndex, NumRecords, ModifiedSince, SyncStartTime);
        }

        public byte[] syncDownloadFileData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key)
        {
            IEnumerable<XElement> files = AssetFiles(Customers(Client(key, ClientUID), CustomersUidArray), ModifiedSince, SyncStartTime);
            return Document(Named("procMobileSyncFiles", Page(files, StartingIndex, NumRecords)));
        }

        public byte[] syncDownloadLocationsData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key)
        {
            return Download(Store.Locations, "procMobileSyncLocations", Customers(Client(key, ClientUID), CustomersUidArray), StartingIndex, NumRecords, ModifiedSince, SyncStartTime);
        }

        #endregion

        #region Categories

        byte[] CategoryDownload(int table, int ClientUID, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key)
        {
            return Download(CategoryTables[table], CategoryTables[table], new[] { Client(key, ClientUID) }, StartingIndex, NumRecords, ModifiedSince, SyncStartTime);
        }

        public byte[] syncDownloadCategoryData(int ClientUID, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key)
        {
            return CategoryDownload(0, ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key);
        }

        public byte[] syncDownloadCategoryAttributeData(int ClientUID, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key)
        {
            return CategoryDownload(1, ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key);
        }

        public byte[] syncDownloadAttributeData(int ClientUID, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key)
        {
            return CategoryDownload(2, ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key);
        }

        public byte[] syncDownloadAttributeDropDownData(int ClientUID, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key)
        {
            return CategoryDownload(3, ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key);
        }

        public byte[] syncDownloadCatsAttribsPrefills(int ClientUID, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key)
        {
            return CategoryDownload(4, ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key);
        }

        public byte[] syncDownloadCatsAttribsPrefillsDetails(int ClientUID, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key)
        {
            return CategoryDownload(5, ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key);
        }

        public byte[] syncDownloadCategoriesClientsDefaultsData(int ClientUID, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key)
        {
            return CategoryDownload(6, ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key);
        }

        public byte[] syncDownloadPrefillsFiles(int ClientUID, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key, bool refresh)
        {
            return CategoryDownload(7, ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key);
        }

        public byte[] syncDownloadCatsAttribsClientsVisibility(int ClientUID, DateTime ModifiedSince, string key)
        {
            return Json(Rows("pribevio1_CategoriesAttributesClientsVisibility", Client(key, ClientUID), ModifiedSince, null));
        }

        public byte[] syncDownloadModels(int ClientUID, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key)
        {
            return Json(Page(Rows("pribevio1_Models", Client(key, ClientUID), ModifiedSince, SyncStartTime), StartingIndex, NumRecords));
        }

        #endregion

        #region Forms

        public byte[] syncDownloadOperationsData(int ClientUID, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTim, string keye)
        {
            return Download(Store.Operations, "procMobileSyncOperations", new[] { Client(keye, ClientUID) }, StartingIndex, NumRecords, ModifiedSince, SyncStartTim);
        }

        public byte[] syncDownloadOperationsTasksData(int ClientUID, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key)
        {
            return Download(Store.OperationsTasks, "procMobileSyncOperationsTasks", new[] { Client(key, ClientUID) }, StartingIndex, NumRecords, ModifiedSince, SyncStartTime);
        }

        public byte[] syncDownloadTasksData(int ClientUID, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key)
        {
            return Download(Store.Tasks, "procMobileSyncTasks", new[] { Client(key, ClientUID) }, StartingIndex, NumRecords, ModifiedSince, SyncStartTime);
        }

        public byte[] syncDownloadTasksDropDownsData(int ClientUID, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key)
        {
            return Download("pribevio1_TasksDropDowns", "procMobileSyncTasksDropDowns", new[] { Client(key, ClientUID) }, StartingIndex, NumRecords, ModifiedSince, SyncStartTime);
        }

        public byte[] syncDownloadCommentsData(int ClientUID, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key)
        {
            return Download("pribevio1_Comments", "pribevio1_Comments", new[] { Client(key, ClientUID) }, StartingIndex, NumRecords, ModifiedSince, SyncStartTime);
        }

        public byte[] syncDownloadMPFAssociationsData(int ClientUID, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key)
        {
            return Download("pribevio1_MPFAssociations", "procMobileSyncMPFAssociations", new[] { Client(key, ClientUID) }, StartingIndex, NumRecords, ModifiedSince, SyncStartTime);
        }

        public byte[] syncDownloadOperationsOnItemsData(int ClientUID, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key)
        {
            return Download(Store.OperationsOnItems, "procMobileSyncOperationsOnItems", Allowed(Client(key, ClientUID)), StartingIndex, NumRecords, ModifiedSince, SyncStartTime);
        }

        public byte[] syncDownloadSchedulesDetailsData(string ScheduleDetailsIDs, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key)
        {
            Client(key);
            var ids = new HashSet<string>((ScheduleDetailsIDs ?? string.Empty).Split(',').Select(id => id.Trim()));
            IEnumerable<XElement> rows = _store.Rows(Store.SchedulesDetails)
                .Where(s => ids.Contains((string)s.Element("SchedulesDetailsID")) && Store.Changed(s, ModifiedSince, SyncStartTime));
            return Document(Named(Store.SchedulesDetails, Page(rows, StartingIndex, NumRecords)));
        }

        public byte[] syncDownloadPartialCompletedOpsData(int ClientUID, DateTime ModifiedSince, DateTime SyncStartTime, string key)
        {
            return CompletedWork(PartialOpResults(Client(key, ClientUID), SyncStartTime).ToList());
        }

        /// <summary>Forms with their details, their files' links and the files</summary>
        byte[] CompletedWork(List<XElement> opResults)
        {
            HashSet<string> guids = Strings(opResults, "OpResultsGUID");
            List<XElement> links = _store.Rows(Store.OpResultsFiles).Where(f => guids.Contains((string)f.Element("OpResultsGUID"))).ToList();
            HashSet<string> files = Strings(links, "FileGUID");
            return Document(opResults, _store.Rows(Store.OpResultsDetails).Where(d => guids.Contains((string)d.Element("OpResultsGUID"))),
                _store.Rows(Store.Files).Where(f => files.Contains((string)f.Element("FileGUID"))), links);
        }

        public byte[] syncDownloadOpResultsData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key)
        {
            return Download(Store.OpResults, "procMobileSyncOpResults", Customers(Client(key, ClientUID), CustomersUidArray), StartingIndex, NumRecords, ModifiedSince, SyncStartTime);
        }

        public byte[] syncDownloadOpResultsDetailsData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key)
        {
            return Download(Store.OpResultsDetails, "procMobileSyncOpResultsDetails", Customers(Client(key, ClientUID), CustomersUidArray), StartingIndex, NumRecords, ModifiedSince, SyncStartTime);
        }

        public byte[] syncDownloadOpResultsFilesData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key)
        {
            return Download(Store.OpResultsFiles, "procMobileSyncOpResultsFiles", Customers(Client(key, ClientUID), CustomersUidArray), StartingIndex, NumRecords, ModifiedSince, SyncStartTime);
        }

        #endregion
    }
}
