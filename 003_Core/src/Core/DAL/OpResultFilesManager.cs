using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Core.DL;
using Core.BL;

namespace Core.DAL
{
    /// <summary>
    /// Saves OpResultFile rows and flags them for upload.
    /// </summary>
    public class OpResultFilesManager
    {
        private Database db;

        public int Count
        {
            get { return db.OpResultFileCount; }
        }

        public OpResultFilesManager(DL.Database database)
        {
            db = database;
        }

        /// <summary>
        ///  Saves a new OpResultFile to the database.
        /// </summary>
        /// <param name="opResultFile"></param>
        /// <returns>int  (1 = success)</returns>
        public int SaveOpResultFile(OpResultFile opResultFile)
        {
            // Both GUIDs are required. A missing one throws before any ID is assigned.
            if (string.IsNullOrEmpty(opResultFile.OpResultsGUID) || string.IsNullOrEmpty(opResultFile.FileGUID))
            {
                throw new Exception("GUIDs not set in SaveOpResultFile");
            }

            // Zero means a new row, which gets a negative ID. A nonzero ID is kept, so the save
            // updates that row.
            if (opResultFile.OpResultsFilesID == 0)
            {
                opResultFile.OpResultsFilesID = db.GetNewNegativeID("OpResultFile","OpResultsFilesID");       
            }
            if(string.IsNullOrEmpty(opResultFile.Status)){
                opResultFile.Status = "A";
            }

            opResultFile.RequiresUpload = true;
            return db.SaveRow<OpResultFile>(opResultFile);
        }

        /// <summary>
        /// Returns all OpResults that match an ItemUID
        /// </summary>
        /// <param name="itemUID"></param>
        /// <returns></returns>
        public async Task<List<OpResultFile>> GetOpResultsFilesByItemUID(int ItemUID)
        {
            List<OpResultFile> results = new List<OpResultFile>();
            List<OpResult> opResults = db.GetOpResultsByItemUID(ItemUID);
            if(opResults != null && opResults.Count > 0){
                foreach(OpResult opResult in opResults){
                    List<OpResultFile> opFiles = db.GetOpResultFilesByOpResultGUID(opResult.OpResultsGUID);
                    if (opFiles != null && opFiles.Count > 0) { 
                        results.AddRange(opFiles); 
                    }
                }
            }
            return results;
        }

        //Asynchronous 
        /// <summary>
        /// Saves a collection of opresultfiles to the database.
        /// </summary>
        /// <param name="opResultFiles">Collection of opresultfiles.</param>
        /// <returns>Task(int)  (1 = success)</returns>
        public Task<int> SaveOpResultFilesAsync(IEnumerable<OpResultFile> opResultFiles)
        {

            return Task.Factory.StartNew(() =>
            {
                return db.SaveRows<OpResultFile>(opResultFiles);
            });
        }

        /// <summary>
        /// Sets an OpResults related document to be marked for deletion
        /// </summary>
        /// <param name="OpResultsFilesID"></param>
        /// <returns>int  (1 = Success)</returns>
        public int DeleteOpResultFile(int OpResultsFilesID)
        {
            int returnInt = 0;
            try
            {
                OpResultFile opResultFile = GetOpResultFileByOpResultsFilesID(OpResultsFilesID);
                opResultFile.Status = "D";
                opResultFile.RequiresUpload = true;
                returnInt = db.SaveRow<OpResultFile>(opResultFile);
            }
            catch (Exception /*ex*/) { throw; }
            return returnInt;
        }

        /// <summary>
        /// Returns a specific OpResultFile based on OpResultGUID and FileGUID.
        /// </summary>
        public OpResultFile GetOpResultFileByFileGUID(string OpResultGUID, string FileGUID)
        {
            return db.GetOpResultFileByFileGUID(OpResultGUID, FileGUID);
        }

        /// <summary>
        /// Returns a list of OpResultFiles using the supplied FileGUID.
        /// </summary>
        /// <returns></returns>
        public Task<List<OpResultFile>> GetOpResultFilesByFileGUIDAsync(string FileGUID)
        {
            return Task.Factory.StartNew<List<OpResultFile>>(() =>
            {
                return db.GetOpResultFilesByFileGUID(FileGUID);
            }
            );
        }

        /// <summary>
        /// Returns the corresponding OpResultsFile
        /// </summary>
        /// <param name="OpResultsFilesID"></param>
        /// <returns></returns>
        public OpResultFile GetOpResultFileByOpResultsFilesID(int OpResultsFilesID)
        {
            return db.GetOpResultFileByOpResultsFilesID(OpResultsFilesID);
        }

        /// <summary>
        /// Returns a list of OpResultFiles using the supplied OpResultsGUID.
        /// </summary>
        /// <returns></returns>
        public Task<List<OpResultFile>> GetOpResultFilesByOpResultsGUIDAsync(string OpResultsGUID)
        {
            return Task.Factory.StartNew<List<OpResultFile>>(() =>
            {
                return db.GetOpResultFilesByOpResultGUID(OpResultsGUID);
            }
            );
        }

        /// <summary>
        ///Returns all OpResultFiles from the database.
        /// </summary>
        /// <returns>List(OpResultFile)</returns>
        public Task<List<OpResultFile>> GetOpResultFilesAsync()
        {
            return Task.Factory.StartNew<List<OpResultFile>>(() =>
            {
                return db.GetOpResultFiles();
            }
            );
        }

        /// <summary>
        /// Returns the OpResultFile by OpResultsGUID and TaskID
        /// </summary>
        /// <param name="OpResultsGUID">OpResultsGUID</param>
        /// <param name="TaskID">taskID</param>
        /// <returns>OpResultFile</returns>
        public OpResultFile GetOpResultFileByTaskID(string OpResultsGUID, int TaskID)
        {
            return db.GetOpResultFileByTaskID(OpResultsGUID, TaskID);
        }

    }
}
