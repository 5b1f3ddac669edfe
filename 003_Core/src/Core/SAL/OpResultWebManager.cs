/*
 * Moves form results between the local database and the web service: a blocking download of the
 * client's partial results, an online query of one asset's results, and an ad hoc upload of one
 * result. The upload sends each attached file needing it, then the result with its details and
 * files, then climbs to the master form. Any failed file upload ends it with false before the
 * result itself is sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Xml.Serialization;
using Core.BL;
using Core.DL;
using Core.SL;

namespace Core.SAL
{
    public class OpResultWebManager : WebServiceManager
    {
        public OpResultWebManager(WebServiceConnection webServiceConnection, Database database, Core.BL.Authentication.Authenticator.WebServiceToken webserviceToken) :
			base(webServiceConnection, database, webserviceToken)
		{
		}

        /// <summary>
        /// Downloads the partially completed (in progress) forms of the client into the local database, done when it returns
        /// (its caller goes on to the list without awaiting it)
        /// </summary>
        public virtual Task<bool> GetLatestPartialOpsAdhoc(int clientUID, Func<int, bool> sleep)
        {
            var myParams = new IC_Online_Sync.SyncParams
            {
                ws = WebService,
                db = Database,
                clientUID = clientUID,
                ModifiedSince = DateTime.Parse("1900-01-01"),
                SyncStartTime = DateTime.UtcNow,
                StartingIndex = 1,
                key = Key,
                TAG = "downloadPartialOpResultsData"
            };
            // webServiceMethod is static on IC_Online_Sync, so it is set just before
            // downloadTable, which reads it to pick the service call.
            IC_Online_Sync.webServiceMethod = Sync2IcOnline_WebManager.downloadPartialOpResultsData;
            // Reading .Result blocks the caller until downloadTable finishes on a pool thread, so
            // the returned task is already complete.
            return Task.FromResult(Task.Run(() => IC_Online_Sync.downloadTable(myParams)).Result);
        }

        /// <summary>
        /// The forms completed online on this asset
        /// </summary>
        public async Task<List<vw_OpResultsByItem>> GetOpResultFromItemUID(int ItemUID)
        {
            var securityValue = await GetSecurityValue();
            var Client = WebService.GetClient();

            // The handler is attached before the Async call so the completion event cannot fire
            // unobserved.
            var wcfAsyncWrapper = new AsyncWrapper<getOpResultsByItemUIDCompletedEventArgs, byte[]>(true);
            Client.getOpResultsByItemUIDCompleted += wcfAsyncWrapper.Event;
            Client.getOpResultsByItemUIDAsync(ItemUID, Token.ClientUID, securityValue);
            var payload = await wcfAsyncWrapper.Task;
            DiscardSecurityValue(securityValue);

            // A failed call leaves its error on the wrapper instead of throwing at the await, so
            // it is rethrown here.
            if (wcfAsyncWrapper.Exception != null)
            {
                throw IC_Tools.GenerateSyncException(wcfAsyncWrapper.Exception);
            }

            // Each XML element named after the view's enum member becomes one row; a payload
            // without such elements gives an empty list.
            var rowName = Tables_enum.vw_pribevio1_OpResultsByItem.ToString();
            var serializer = new XmlSerializer(typeof(vw_OpResultsByItem), new XmlRootAttribute(rowName));
            return XDocument.Parse(IC_Tools.DecompressMyStringData(payload)).Descendants(rowName)
                .Select(x => (vw_OpResultsByItem)serializer.Deserialize(x.CreateReader())).ToList();
        }

        /// <summary>
        /// Uploads one completed form now, its attachments first
        /// </summary>
        public async Task<bool> UploadOpResultDataByOpResultsGUID(int ClientUID, string OpResultsGUID, Func<string, string, bool> UploadFileFTP)
        {
            Config configFile = Database.GetConfigurationData();
            // Every upload in this call shares one sync ID; the master form's recursive call makes
            // its own.
            string syncID = IC_Tools.GetNewSyncID(configFile.ReaderID, IC_Tools.SyncType.ADHOC);

            OpResult opResult = Database.GetOpResultByOpResultsGUID(OpResultsGUID);
            if (opResult == null)
            {
                return false;
            }

            // A null file list counts as empty, so the result still uploads.
            List<OpResultFile> opResultFiles = Database.GetOpResultFilesByOpResultGUID(OpResultsGUID) ?? new List<OpResultFile>();
            // Distinct sends a file linked to several rows only once.
            foreach (string fileGUID in opResultFiles.Select(x => x.FileGUID).Distinct())
            {
                BL.File file = Database.GetFileByFileGUID(fileGUID);
                if (file != null && file.RequiresUpload)
                {
                    // The service upload runs only after the FTP callback returns true.
                    if (!UploadFileFTP(file.FilesystemFolder + "/" + file.OrigFileName, file.FileGUID)
                        || !await Sync2IcOnline_WebManager.UploadFile(WebService, Database, file, ClientUID, syncID, Key))
                    {
                        return false;
                    }
                }
            }

            bool uploaded = await Sync2IcOnline_WebManager.UploadOpResultsCompleted(WebService, Database, ClientUID, opResult,
                Database.GetOpResultDetailsByOpResultGUID(OpResultsGUID), opResultFiles, syncID, Key);
            if (uploaded)
            {
                // the rows came back with the server's ids, as in the sync's UploadOpResultsComplete
                Database.DeleteOpResultDetailsWithNegativeID(OpResultsGUID);
                Database.DeleteOpResultFilesWithNegativeID(OpResultsGUID);
            }

            // a sub-form's save also sets its master form's result and status (OperationForm.SaveFormData): that row goes up with it
            OpResult masterForm = String.IsNullOrEmpty(opResult.MasterFormOpResultsGUID) ? null : Database.GetOpResultByOpResultsGUID(opResult.MasterFormOpResultsGUID);
            // For sub-form A whose master B needs upload, the return value is B's upload result,
            // and B's own master follows the same way.
            if (uploaded && masterForm != null && masterForm.RequiresUpload)
            {
                return await UploadOpResultDataByOpResultsGUID(ClientUID, masterForm.OpResultsGUID, UploadFileFTP);
            }
            return uploaded;
        }
    }
}
