/*
 * Runs one HTTPS web service on a free loopback port, seeded from a JSON file. It gives tests what
 * they need to talk to it: its Url, a Connection built like the app's, new local databases inside
 * its data folder, and the rows it has stored. TestUpdateManager and TestFileContract supply the
 * device side of a sync with no connectivity check, no retry wait and files kept in one folder.
 * The constructor starts the server and Dispose stops it and deletes its folder. ServerCollection
 * lets xUnit share one instance across every class marked [Collection("server")].
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Microsoft.AspNetCore.Builder;
using Xunit;

namespace PribeVio.Tests
{
    /// <summary>
    /// Starts the server stand-in once for the test run, on a free loopback port over HTTPS, with the seed below, and
    /// points the client's setting PRIBEVIO_ENDPOINT_URL at it (WebServiceConnection reads it once).
    /// </summary>
    public class ServerStandIn : IDisposable
    {
        /// <summary>
        /// Written with single quotes so the verbatim string needs no doubled quotes; they become
        /// double quotes before the file is saved. Client 3, its employee 30 and location 300 have
        /// no link to client 1. ChipsOnItems ties chip E2000001 to item 1000.
        /// </summary>
        public const string Seed = @"{
  'pribevio1_Clients': [ { 'ClientUID': 1, 'Name': 'Northwind Rigging', 'Status': 'A' }, { 'ClientUID': 2, 'Name': 'Harbour Cranes', 'Status': 'A' },
                         { 'ClientUID': 3, 'Name': 'Elsewhere Ltd', 'Status': 'A' } ],
  'pribevio1_ClientsCustomers': [ { 'ClientsCustomersID': 1, 'ClientUID': 1, 'CustomersClientUID': 2, 'Status': 'A' } ],
  'pribevio1_ClientsModules': [ { 'ClientsModulesID': 1, 'ClientUID': 1, 'ModuleID': 'UNLIMITEDDOWNLOADDATA', 'Status': 'A' } ],
  'pribevio1_Employees': [ { 'EmployeeID': 10, 'Name': 'inspector', 'Password': 'inspect123', 'ClientUID': 1, 'RoleID': '77E4B1CF-7383-4BC4-BFB1-0F428A7CDE9D', 'Status': 'A' },
                           { 'EmployeeID': 30, 'Name': 'inspector', 'Password': 'other', 'ClientUID': 3, 'Status': 'A' } ],
  'pribevio1_Locations': [ { 'LocationID': 100, 'ShortDescription': 'Main yard', 'ParentID': 0, 'ClientUID': 1, 'Status': 'A' },
                           { 'LocationID': 300, 'ShortDescription': 'Not ours', 'ParentID': 0, 'ClientUID': 3, 'Status': 'A' } ],
  'pribevio1_Categories': [ { 'CategoryID': 200, 'ShortDescription': 'Slings', 'ParentID': 0, 'ClientUID': 1, 'Status': 'A' } ],
  'pribevio1_Items': [ { 'ItemUID': 1000, 'Description': 'Chain sling', 'AssetNumber': 'NW-1000', 'ItemSubCategoryUID': 200, 'LocationID': 100, 'isLocation': false,
                         'PeriodicCertRequired': false, 'PeriodicInspectionRequired': true, 'OwnerClientUID': 1, 'Status': 'A' },
                       { 'ItemUID': 1001, 'Description': 'Wire rope', 'AssetNumber': 'HC-1001', 'ItemSubCategoryUID': 200, 'LocationID': 100, 'isLocation': false,
                         'PeriodicCertRequired': false, 'PeriodicInspectionRequired': false, 'OwnerClientUID': 2, 'Status': 'A' } ],
  'pribevio1_ChipsOnItems': [ { 'ChipsOnItemsID': 1, 'ChipID': 'E2000001', 'ItemUID': 1000, 'Status': 'A' } ]
}";

        readonly WebApplication _server;
        /// <summary>
        /// A folder under the temp path named with a new GUID per instance. It holds the seed, the
        /// server's data and every database made by NewDatabase.
        /// </summary>
        readonly string _data;

        public ServerStandIn() : this(null)
        {
            // Runs after the protected constructor has set Url. Only this public constructor sets
            // PRIBEVIO_ENDPOINT_URL, so a subclass built on the protected one leaves that setting
            // as it was.
            Environment.SetEnvironmentVariable("PRIBEVIO_ENDPOINT_URL", Url);
        }

        /// <summary>A server of a subclass's own, seeded from seedFile (the test seed above when null); Url is its address.</summary>
        protected ServerStandIn(string seedFile)
        {
            _data = Path.Combine(Path.GetTempPath(), "pribevio-server-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_data);
            // A seed file passed in is used as it is; only when none is given is the built-in Seed
            // written into the data folder.
            string seed = seedFile ?? Path.Combine(_data, "seed.json");
            if (seedFile == null)
                File.WriteAllText(seed, Seed.Replace('\'', '"'));

            // Port 0 lets the OS choose a free loopback port. The listener is stopped at once so
            // the server can bind that port itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            _server = MobileWebServiceStandIn.Program.Build(new[] { "--seed", seed, "--data", _data, "--urls", "https://127.0.0.1:" + port });
            // Blocks until the server has started, so Url is usable as soon as the constructor
            // returns.
            _server.StartAsync().Wait();
            // The address is the HTTPS base plus the service path taken from Program.Path.
            Url = "https://127.0.0.1:" + port + MobileWebServiceStandIn.Program.Path;
        }

        public string Url { get; private set; }

        /// <summary>The connection as the app makes it (MyWSConnection's binding: HTTPS transport, Basic credentials)</summary>
        public Core.SL.WebServiceConnection Connection
        {
            get
            {
                // Each read builds a new binding and connection. 500 * 1024 * 1024 = 524,288,000
                // bytes for both limits. Send, open and receive timeouts are five minutes each.
                var binding = new BasicHttpBinding();
                binding.Name = "basicHttpBinding";
                binding.MaxBufferSize = 500 * 1024 * 1024;
                binding.MaxReceivedMessageSize = 500 * 1024 * 1024;
                binding.SendTimeout = binding.OpenTimeout = binding.ReceiveTimeout = new TimeSpan(0, 5, 0);
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
                binding.Security.Mode = BasicHttpSecurityMode.Transport;
                return new Core.SL.WebServiceConnection(binding);
            }
        }

        public string Folder { get { return _data; } }

        /// <summary>The rows the server has stored in a table</summary>
        public System.Collections.Generic.List<System.Xml.Linq.XElement> Rows(string table)
        {
            using (var db = new SQLite.SQLiteConnection(Path.Combine(_data, "server.db")))
            {
                // The first ToList runs the query for the table's rows; each stored Xml string is
                // then parsed into an XElement in memory.
                return db.Table<MobileWebServiceStandIn.StoredRow>().Where(r => r.Tbl == table).ToList().Select(r => System.Xml.Linq.XElement.Parse(r.Xml)).ToList();
            }
        }

        /// <summary>A new local database, as the app creates it on first start</summary>
        public Core.DL.Database NewDatabase()
        {
            // A new GUID-named file per call keeps tests from sharing local data. The schema and
            // views are created the way a first start does, and the file goes when Dispose deletes
            // the folder.
            var db = new Core.DL.Database(new Core.DL.SQLite.Connection(Path.Combine(_data, Guid.NewGuid().ToString("N") + ".db3"), false));
            Core.BL.IC_SharedFunctions.CreateNewDatabase(db);
            Core.BL.IC_SharedFunctions.UpdateDatabaseViews(db);
            return db;
        }

        public void Dispose()
        {
            // Stops the server before deleting its folder. An IOException from the delete is
            // swallowed, so cleanup never fails the run.
            _server.StopAsync().Wait();
            try
            {
                Directory.Delete(_data, true);
            }
            catch (IOException)
            {
            }
        }
    }

    /// <summary>The app's side of a sync as its SyncManager gives it: connected, no waiting between retries, files in a folder</summary>
    public class TestUpdateManager : Core.SAL.UpdateManager
    {
        /// <summary>
        /// GetMyInventory starts true; every other sync option keeps its default.
        /// </summary>
        public TestUpdateManager(Core.BL.Authentication.Authenticator.WebServiceToken token) : base(token) { GetMyInventory = true; }
        public override bool isConnectedToInternet() { return true; }
        /// <summary>
        /// Returns at once, so retries within a sync add no delay.
        /// </summary>
        public override bool SleepBeforeRetry(int sleeptime) { return true; }
        public override byte[] ConvertFileToByteArray(string fullFilePath) { return File.ReadAllBytes(fullFilePath); }
        /// <summary>
        /// Returns false without sending anything.
        /// </summary>
        public override bool UploadFileToWebServer(string fullFilePath, string FileGUID) { return false; }
        public override bool GetMyInventory { get; set; }
        public override bool DownloadLatestOpResults { get; set; }
        public override bool DownloadLatestAssetsOnly { get; set; }
        public override int MaxAssetAge { get; set; }
        public override bool UseSelectiveSync { get; set; }
        public override bool RefreshClientSpecificData { get; set; }
    }

    public class TestFileContract : Core.BL.Contracts.IFileContract
    {
        /// <summary>
        /// Both storage and image files go to the same folder.
        /// </summary>
        public TestFileContract(string folder) { StorageDirectory = ImageStorageDirectory = folder; }
        public DateTime SyncErrorID { get; set; }
        public string StorageDirectory { get; private set; }
        public string ImageStorageDirectory { get; private set; }
        public void WriteFileText(string path, string text) { File.WriteAllText(path, text); }
        /// <summary>
        /// A missing file reads as an empty string; GetFileSize below gives 0 for one.
        /// </summary>
        public string ReadFileText(string path) { return File.Exists(path) ? File.ReadAllText(path) : string.Empty; }
        public string PathCombine(params string[] path) { return Path.Combine(path); }
        public void WriteImageBytes(string path, byte[] data) { File.WriteAllBytes(path, data); }
        public long GetFileSize(string path) { return File.Exists(path) ? new FileInfo(path).Length : 0; }
        public void DeleteFile(string path) { File.Delete(path); }
    }

    /// <summary>
    /// Tests in the "server" collection share one ServerStandIn, created before the first of them
    /// and disposed after the last.
    /// </summary>
    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerStandIn>
    {
    }
}
