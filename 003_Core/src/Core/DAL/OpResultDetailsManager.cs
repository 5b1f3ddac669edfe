using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Core.DL;
using Core.BL;

namespace Core.DAL
{
    /// <summary>
    /// Keeps OpResultDetail rows and writes a history entry each time an existing detail is changed
    /// or blanked.
    /// </summary>
    public class OpResultDetailsManager
    {
        private Database db;

        public int Count
        {
            get { return db.OpResultDetailCount; }
        }

        public OpResultDetailsManager(DL.Database database)
        {
            db = database;
        }

        /// <summary>
        ///  Saves a new Inspection Report to the database.
        /// </summary>
        /// <param name="opResultDetail"></param>
        /// <returns>int  (1 = success)</returns>
        public int SaveOpResultDetail(OpResultDetail opResultDetail)
        {
            int returnInt = 0;
            try
            {
                if (string.IsNullOrEmpty(opResultDetail.OpResultsGUID) || opResultDetail.TaskID == 0)
                {
                    throw new ArgumentException("Missing data in one or more required fields");
                }

                bool hasExistingData = true;

                OpResultDetail OrdExisting = null;
                // An OpResultsGUID plus TaskID pair decides between insert and update, so any
                // OpResultsDetailsID the caller set is overwritten either way.
                OrdExisting = db.GetOpResultDetailByComboKey(opResultDetail.OpResultsGUID, opResultDetail.TaskID);

                if (OrdExisting == null)
                {
                    hasExistingData = false;
                    // New rows get a negative ID, for example -5, so they are not mistaken for IDs
                    // already held elsewhere.
                    opResultDetail.OpResultsDetailsID = db.GetNewNegativeID("OpResultDetail","OpResultsDetailsID");
                }
                else
                {
                    opResultDetail.OpResultsDetailsID = OrdExisting.OpResultsDetailsID;
                    // The first change to a row that has no history yet writes the original
                    // reference before the change entry. Without it, the stored value before the
                    // first edit would be lost.
                    if (db.CountOpResultDetailHistoryByOpResultsDetailsID(OrdExisting.OpResultsDetailsID) == 0)
                    {
                        // No records of this OpResultDetail entry exist, so create the original reference.
                        OpResultDetailsHistoryManager OpResultDetailsHistoryMgr = new OpResultDetailsHistoryManager(db);
                        OpResultDetailsHistoryMgr.CreateNewHistory(opResultDetail, OrdExisting, true);
                    }
                       
                }

                // check for blanks.
                if (string.IsNullOrEmpty(opResultDetail.Data))
                {
                    if (hasExistingData)
                    {
                        OpResultDetailsHistoryManager OpResultDetailsHistoryMgr = new OpResultDetailsHistoryManager(db);
                        OpResultDetailsHistoryMgr.CreateNewHistory(opResultDetail, OrdExisting);
                    }

                    // if no data, call delete.
                    db.database.Delete(opResultDetail);
                    return 1;
                }
                // An unset RecordedDate (default DateTime) is stamped with local time. An unset
                // Status defaults to active "A".
                if (opResultDetail.RecordedDate == default(DateTime))
                {
                    opResultDetail.RecordedDate = DateTime.Now;
                }
                if (string.IsNullOrEmpty(opResultDetail.Status))
                { 
                    opResultDetail.Status = "A";
                }

                opResultDetail.RequiresUpload = true;
                // RequiresUpload is set just before the save so the row is flagged for upload.
                returnInt = db.SaveRow<OpResultDetail>(opResultDetail); 

                // History is written only after a successful save of an existing row, so a failed
                // save leaves no change entry.
                if (returnInt == 1)          
                {
                    //Create the history entry.
                    if (hasExistingData)
                    {
                        OpResultDetailsHistoryManager OpResultDetailsHistoryMgr = new OpResultDetailsHistoryManager(db);
                        OpResultDetailsHistoryMgr.CreateNewHistory(opResultDetail, OrdExisting);
                    }
                }
                // Only an error if there was data and something didn't work
                // If there was new data, save the new data; do not save their blank
                else if (string.IsNullOrEmpty(opResultDetail.Data))
                {
                    returnInt = 1;
                }
            }
            catch (Exception /*ex*/)
            {
                throw;
            }

            return returnInt;
        }

        //Asynchronous 
        /// <summary>
        /// Saves a collection of opresultdetails to the database.
        /// </summary>
        /// <param name="opResultsDetails">Collection of opresultdetails.</param>
        /// <returns>Task(int)  (1 = success)</returns>
        public Task<int> SaveOpResultsDetailsAsync(IEnumerable<OpResultDetail> opResultsDetails)
        {
            Task<int> taskResult = null;
            try
            {
                int NextResultsDetailsID = 0;

                OpResultDetailsHistoryManager OpResultDetailsHistoryMgr = new OpResultDetailsHistoryManager(db);

                //Give the OpResultDetails a negatively precalculated ID so we can save a history entry.
                foreach (OpResultDetail OrdDetail in opResultsDetails)
                {
                    bool hasExistingData = true;
                    // Unlike the single save, blank Data or an unset RecordedDate is rejected here
                    // instead of being defaulted or deleted.
                    if (string.IsNullOrEmpty(OrdDetail.OpResultsGUID) || OrdDetail.TaskID == 0 || string.IsNullOrEmpty(OrdDetail.Data) || OrdDetail.RecordedDate == default(DateTime))
                    {
                        throw new ArgumentException("Missing data in one or more required fields");
                    }

                    if (string.IsNullOrEmpty(OrdDetail.Status))
                    {
                        OrdDetail.Status = "A";
                    }

                    if (OrdDetail.OpResultsDetailsID == 0)
                    {
                        hasExistingData = false;
                        // The negative seed is fetched once per batch and counts down. With a seed
                        // of -5, three new items get -5, -6 and -7. Items that already have an ID
                        // use none of these values.
                        if (NextResultsDetailsID == 0)
                        {
                            NextResultsDetailsID = db.GetNewNegativeID("OpResultDetail","OpResultsDetailsID");
                        }
                        OrdDetail.OpResultsDetailsID = NextResultsDetailsID;
                        NextResultsDetailsID--;
                    }

                    OrdDetail.RequiresUpload = true;

                    if (hasExistingData)
                    {
                        //Create the History Entry if the OpResultDetail already existed.
                        OpResultDetail Original = db.GetOpResultDetailByOpResultsDetailsID(OrdDetail.OpResultsDetailsID);
                        if (Original != null)
                        {
                            if (db.CountOpResultDetailHistoryByOpResultsDetailsID(OrdDetail.OpResultsDetailsID) == 0)
                            {
                                // No records of this OpResultDetail entry exist, so create the original reference.
                                OpResultDetailsHistoryMgr.CreateNewHistory(OrdDetail, Original, true);
                            }
                            OpResultDetailsHistoryMgr.CreateNewHistory(OrdDetail, Original);
                        }
                    }
                }

                //save the OpResultDetails to the database in a background thread.
                taskResult = Task.Factory.StartNew(() =>
                {
                    // SaveRows walks the sequence a second time, so it must yield the same objects
                    // the loop changed.
                    return db.SaveRows<OpResultDetail>(opResultsDetails);
                });
            }
            catch (Exception) { throw; }
            return taskResult;
        }

        /// <summary>
        ///  Sets an OpResults related document to be marked for deletion
        /// </summary>
        /// <param name="OpResultsDetailsID"></param>
        /// <returns>int  (1 = Success)</returns>
        public int DeleteOpResultDetail(int OpResultsDetailsID)
        {
            int returnInt =  0;
            try
            {
                OpResultDetail opResultDetail = GetOpResultDetailByOpResultsDetailsID(OpResultsDetailsID);
                opResultDetail.Status = "D";
                returnInt = db.SaveRow<OpResultDetail>(opResultDetail);
            }
            catch (Exception /*ex*/) { }
            return returnInt;
        }

        /// <summary>
        /// Returns the requested OpResultsDetails
        /// </summary>
        /// <param name="OpResultsDetailsID"></param>
        /// <returns></returns>
        public OpResultDetail GetOpResultDetailByOpResultsDetailsID(int OpResultsDetailsID)
        {
            return db.GetOpResultDetailByOpResultsDetailsID(OpResultsDetailsID);
        }


        /// <summary>
        /// Returns a list of OpResultDetail using the supplied OpResultsGUID.
        /// </summary>
        /// <returns></returns>
        public Task<List<OpResultDetail>> GetOpResultDetailsByOpResultsGUIDAsync(string OpResultsGUID)
        {
            return Task.Factory.StartNew<List<OpResultDetail>>(() =>
            {
                return db.GetOpResultDetailsByOpResultGUID(OpResultsGUID);
            }
            );
        }

        /// <summary>
        ///Returns all OpResultDetails from the database.
        /// </summary>
        /// <returns>List(OpResultDetail)</returns>
        public Task<List<OpResultDetail>> GetOpResultDetailsAsync()
        {
            return Task.Factory.StartNew<List<OpResultDetail>>(() =>
            {
                return db.GetOpResultDetails();
            }
            );
        }

        /// <summary>
        /// Returns the requested taskID and OpResultsGUID's details
        /// </summary>
        /// <param name="OpResultsGUID">OpResultsGUID string</param>
        /// <returns>OpResultDetail</returns>
        public OpResultDetail GetOpResultDetailsByTaskID(string OpResultsGUID, int TaskID)
        {
            return db.GetOpResultDetails(OpResultsGUID, TaskID).FirstOrDefault();
        }

        public string GetCommentByTaskID(string OpResultsGUID, int TaskID)
        {
            // With no matching detail the result is empty; otherwise the stored Comment is
            // returned as is.
            string retString = string.Empty;
            OpResultDetail OrdDetail = GetOpResultDetailsByTaskID(OpResultsGUID, TaskID);
            if (OrdDetail != null)
            {
                retString = OrdDetail.Comment;
            }
            return retString;
        }

    }
}
