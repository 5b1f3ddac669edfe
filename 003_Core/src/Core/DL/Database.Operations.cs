/*
 * Reads and removes rows of the operation, task, lookup and op-result tables through the shared
 * database connection and the class's Execute and ClearTable helpers. Most single-row getters look
 * a row up by its key with Find. The list getters read a table through Table, and where asked they
 * filter and sort it in the query before ToList builds the list. Detail and file rows are tied to
 * their op result by OpResultsGUID, and the delete methods remove them with raw SQL keyed on that
 * GUID. Each history table is cleared as a whole rather than row by row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core.BL;

namespace Core.DL
{
    public partial class Database
    {
        #region Operations and tasks

        public Operation GetOperationByOperationID(int OperationID)
        {
            return database.Find<Operation>(OperationID);
        }

        public List<Operation> GetOperations()
        {
            return database.Table<Operation>().ToList();
        }

        public List<OperationOnItems> GetOperationOnItems()
        {
            return database.Table<OperationOnItems>().ToList();
        }

        public OperationOnItems GetOperationOnItemsByOperationsOnItemsID(int OperationsOnItemsID)
        {
            return database.Find<OperationOnItems>(OperationsOnItemsID);
        }

        public OperationTask GetOperationTaskByOperationTaskID(int OperationsTasksID)
        {
            return database.Find<OperationTask>(OperationsTasksID);
        }

        public List<OperationTask> GetOperationTasks()
        {
            return database.Table<OperationTask>().ToList();
        }

        /// <summary>
        /// Only this operation's tasks come back, in SortOrder. Rows with Status D are left out.
        /// The filter and the sort run in the query, so the list holds nothing else.
        /// </summary>
        public List<OperationTask> GetOperationTasksByOperationID(int OperationID)
        {
            return database.Table<OperationTask>().Where(t => t.OperationID == OperationID && t.Status != "D").OrderBy(t => t.SortOrder).ToList();
        }

        /// <summary>
        /// The sub forms of a master form, in their order.
        /// </summary>
        public List<MPFAssociations> GetSubFormOperationsByOperationID(int MasterFormOpID)
        {
            // Only associations with Status A are kept, so inactive sub forms drop out of the
            // master form's list.
            return database.Table<MPFAssociations>().Where(m => m.MasterFormOpID == MasterFormOpID && m.Status == "A").OrderBy(m => m.SortOrder).ToList();
        }

        public TaskEntity GetTaskByTaskID(int TaskID)
        {
            return database.Find<TaskEntity>(TaskID);
        }

        public List<TaskEntity> GetTasks()
        {
            return database.Table<TaskEntity>().ToList();
        }

        public List<TaskEntity> GetTasksByType(string TaskType)
        {
            return database.Table<TaskEntity>().Where(t => t.TaskType == TaskType).ToList();
        }

        public TaskDropDown GetTaskDropDownByTasksDropDownsID(int TasksDropDownsID)
        {
            return database.Find<TaskDropDown>(TasksDropDownsID);
        }

        public List<TaskDropDown> GetTaskDropDowns()
        {
            return database.Table<TaskDropDown>().ToList();
        }

        /// <summary>
        /// With onlyActive false every dropdown row of the task comes back, whatever its Status.
        /// With it true only Status A rows remain. In both cases the rows are in SortOrder.
        /// </summary>
        public List<TaskDropDown> GetTaskDropDownsByTaskID(int TaskID, bool onlyActive)
        {
            return database.Table<TaskDropDown>().Where(d => d.TaskID == TaskID && (!onlyActive || d.Status == "A")).OrderBy(d => d.SortOrder).ToList();
        }

        public UnitConversion GetUnitConversionByUnitConversionsID(int UnitConversionsID)
        {
            return database.Find<UnitConversion>(UnitConversionsID);
        }

        public List<UnitConversion> GetUnitConversions()
        {
            return database.Table<UnitConversion>().ToList();
        }

        public List<Units> GetUnits()
        {
            return database.Table<Units>().ToList();
        }

        public UserCategoryPermission GetUserCategoryPermissionByUsersCategoriesPermissionsID(int UsersCategoriesPermissionsID)
        {
            return database.Find<UserCategoryPermission>(UsersCategoriesPermissionsID);
        }

        public List<UserCategoryPermission> GetUserCategoryPermissions()
        {
            return database.Table<UserCategoryPermission>().ToList();
        }

        public List<ReOrderEmail> GetReOrderEmails()
        {
            return database.Table<ReOrderEmail>().ToList();
        }

        /// <summary>
        /// Only rows whose RequiresUpload flag is set are returned. The flag is not cleared here.
        /// </summary>
        public List<ReOrderEmail> GetReOrderEmailsRequiringUpload()
        {
            return database.Table<ReOrderEmail>().Where(r => r.RequiresUpload).ToList();
        }

        /// <summary>
        /// The ID is bound as a parameter, and the method hands back whatever Execute returns for
        /// the DELETE.
        /// </summary>
        public int DeleteReOrderEmail(int ReOrderEmailID)
        {
            return Execute("DELETE FROM ReOrderEmail WHERE ReOrderEmailID = ?", ReOrderEmailID);
        }

        #endregion

        #region Op results

        /// <summary>
        /// Op results are keyed by a GUID string rather than an int, so Find is given the string
        /// itself.
        /// </summary>
        public OpResult GetOpResultByOpResultsGUID(string OpResultsGUID)
        {
            return database.Find<OpResult>(OpResultsGUID);
        }

        public List<OpResult> GetOpResults()
        {
            return database.Table<OpResult>().ToList();
        }

        public List<OpResult> GetOpResultsByItemUID(int ItemUID)
        {
            // Newest CompletedDate first, so the item's latest result sits at index 0.
            return database.Table<OpResult>().Where(o => o.ItemUID == ItemUID).OrderByDescending(o => o.CompletedDate).ToList();
        }

        public List<OpResult> GetOpResultsByMasterFormOpResultGUID(string MasterFormOpResultsGUID)
        {
            return database.Table<OpResult>().Where(o => o.MasterFormOpResultsGUID == MasterFormOpResultsGUID).ToList();
        }

        public List<OpResult> GetMultiItemOpResults(string MultiItemOpGUID)
        {
            return database.Table<OpResult>().Where(o => o.MultiItemOpGUID == MultiItemOpGUID).ToList();
        }

        /// <summary>
        /// Forms saved part way (status P).
        /// </summary>
        public List<OpResult> GetPartialOpResults()
        {
            // Only Status P rows come back, whichever item or master form they belong to.
            return database.Table<OpResult>().Where(o => o.Status == "P").ToList();
        }

        public List<OpResult> GetOpResultsForUpload()
        {
            return database.Table<OpResult>().Where(o => o.RequiresUpload).ToList();
        }

        /// <summary>
        /// Removes an op result the web service refused, with its details and files.
        /// </summary>
        public void DeleteErroneousOpResult(string OpResultsGUID)
        {
            // Detail and file rows go first, then the op result itself, all matched by the same
            // GUID. The counts Execute returns are ignored, so a GUID with no rows in a table just
            // deletes nothing there.
            Execute("DELETE FROM OpResultDetail WHERE OpResultsGUID = ?", OpResultsGUID);
            Execute("DELETE FROM OpResultFile WHERE OpResultsGUID = ?", OpResultsGUID);
            Execute("DELETE FROM OpResult WHERE OpResultsGUID = ?", OpResultsGUID);
        }

        public List<OpResultHistory> GetOpResultHistories()
        {
            return database.Table<OpResultHistory>().ToList();
        }

        public OpResultHistory GetOpResultHistoryByOpResultsGUID(string OpResultsGUID)
        {
            return database.Find<OpResultHistory>(OpResultsGUID);
        }

        public int CountOpResultHistoryByOpResultsGUID(string OpResultsGUID)
        {
            // Counts the history rows for the GUID, giving 0 when there are none. Unlike the Find
            // above, it does not stop at one row.
            return database.Table<OpResultHistory>().Where(h => h.OpResultsGUID == OpResultsGUID).Count();
        }

        public int CountOpResultHistorysForUpload()
        {
            // Counts every OpResultHistory row in the table, with no filter on GUID or flag.
            return database.Table<OpResultHistory>().Count();
        }

        public void DeleteOpResultHistory()
        {
            // Empties the whole history table, not just one op result's rows.
            ClearTable<OpResultHistory>();
        }

        #endregion

        #region Op result details

        public OpResultDetail GetOpResultDetailByOpResultsDetailsID(int OpResultsDetailsID)
        {
            return database.Find<OpResultDetail>(OpResultsDetailsID);
        }

        public OpResultDetail GetOpResultDetailByComboKey(string OpResultsGUID, int TaskID)
        {
            // Takes the first of the rows matching both GUID and TaskID, or null when none match.
            // The query has no ORDER BY, so with duplicates the row picked is whichever the query
            // yields first.
            return GetOpResultDetails(OpResultsGUID, TaskID).FirstOrDefault();
        }

        public List<OpResultDetail> GetOpResultDetails()
        {
            return database.Table<OpResultDetail>().ToList();
        }

        public List<OpResultDetail> GetOpResultDetails(string OpResultsGUID, int TaskID)
        {
            return database.Table<OpResultDetail>().Where(d => d.OpResultsGUID == OpResultsGUID && d.TaskID == TaskID).ToList();
        }

        public List<OpResultDetail> GetOpResultDetailsByOpResultGUID(string OpResultsGUID)
        {
            // Sorted by TaskSortOrder so the details come back in the form's task order.
            return database.Table<OpResultDetail>().Where(d => d.OpResultsGUID == OpResultsGUID).OrderBy(d => d.TaskSortOrder).ToList();
        }

        public List<OpResultDetail> getOpResultDetailsForUpload()
        {
            // Only details flagged RequiresUpload are returned, across every op result.
            return database.Table<OpResultDetail>().Where(d => d.RequiresUpload).ToList();
        }

        public void DeleteOpResultDetailsWithNegativeID(string OpResultsGUID)
        {
            // Only this op result's rows with an ID below zero are removed; positive IDs stay. For
            // example, IDs -3, -1 and 12 leave just 12.
            Execute("DELETE FROM OpResultDetail WHERE OpResultsGUID = ? AND OpResultsDetailsID < 0", OpResultsGUID);
        }

        public List<OpResultDetailHistory> GetOpResultDetailHistories()
        {
            return database.Table<OpResultDetailHistory>().ToList();
        }

        public OpResultDetailHistory GetOpResultDetailHistoryByOpResultsDetailsID(int OpResultsDetailsID)
        {
            return database.Find<OpResultDetailHistory>(OpResultsDetailsID);
        }

        public int CountOpResultDetailHistoryByOpResultsDetailsID(int OpResultsDetailsID)
        {
            return database.Table<OpResultDetailHistory>().Where(h => h.OpResultsDetailsID == OpResultsDetailsID).Count();
        }

        public int CountOpResultDetailHistorysForUpload()
        {
            // Counts every detail history row, with no filter.
            return database.Table<OpResultDetailHistory>().Count();
        }

        public void DeleteOpResultDetailsHistory()
        {
            // Empties the whole detail history table.
            ClearTable<OpResultDetailHistory>();
        }

        #endregion

        #region Op result files

        public OpResultFile GetOpResultFileByOpResultsFilesID(int OpResultsFilesID)
        {
            return database.Find<OpResultFile>(OpResultsFilesID);
        }

        public OpResultFile GetOpResultFileByFileGUID(string OpResultsGUID, string FileGUID)
        {
            // Both the op result GUID and the FileGUID must match. Rows of any Status qualify, and
            // the result is null when there is no match.
            return database.Table<OpResultFile>().Where(f => f.OpResultsGUID == OpResultsGUID && f.FileGUID == FileGUID).FirstOrDefault();
        }

        public OpResultFile GetOpResultFileByTaskID(string OpResultsGUID, int TaskID)
        {
            // Rows with Status D are skipped. The first remaining file for the op result and task
            // is returned, or null.
            return database.Table<OpResultFile>().Where(f => f.OpResultsGUID == OpResultsGUID && f.TaskID == TaskID && f.Status != "D").FirstOrDefault();
        }

        public List<OpResultFile> GetOpResultFiles()
        {
            return database.Table<OpResultFile>().ToList();
        }

        public List<OpResultFile> GetOpResultFilesByFileGUID(string FileGUID)
        {
            // Searches by FileGUID across all op results, so one file GUID can yield rows from
            // several of them.
            return database.Table<OpResultFile>().Where(f => f.FileGUID == FileGUID).ToList();
        }

        public List<OpResultFile> GetOpResultFilesByOpResultGUID(string OpResultsGUID)
        {
            return database.Table<OpResultFile>().Where(f => f.OpResultsGUID == OpResultsGUID).ToList();
        }

        public List<OpResultFile> GetOpResultFilesForUpload()
        {
            return database.Table<OpResultFile>().Where(f => f.RequiresUpload).ToList();
        }

        public void DeleteOpResultFilesWithNegativeID(string OpResultsGUID)
        {
            // As with details, only this op result's file rows with a negative ID are deleted.
            Execute("DELETE FROM OpResultFile WHERE OpResultsGUID = ? AND OpResultsFilesID < 0", OpResultsGUID);
        }

        #endregion
    }
}
