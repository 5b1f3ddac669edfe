/*
 * Records the change history of items on top of a shared Database, which does all the storage.
 * SaveItemHistory writes one record on the caller's thread. The two Task-returning methods run the
 * same kind of database call on a thread-pool task. CreateNewHistory compares an edited item with
 * its earlier state and builds an ItemHistory holding either a full snapshot or only the fields
 * that differ. It saves that record itself only when something was recorded, so callers should not
 * save it again.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Core.BL;
using Core.DL;
using SQLite;

namespace Core.DAL
{
    /// <summary>
    /// Holds no state of its own beyond the database handle, so every instance built on the same
    /// Database reads and writes the same history rows.
    /// </summary>
    class ItemHistoryManager
    {
        /// <summary>
        /// Set once by the constructor and used by every method; the synchronous and task-based
        /// methods may therefore reach this one instance from different threads.
        /// </summary>
        private Database db;        

        public ItemHistoryManager(Database database)
        {
            db = database;
        }


        /// <summary>
        /// Writes a single record straight away and passes back whatever integer SaveRow reports.
        /// </summary>
        public int SaveItemHistory(ItemHistory history)
        {
            return db.SaveRow<ItemHistory>(history);
        }

        /// <summary>
        /// Starts the bulk write on a thread-pool task, so the caller gets a Task at once and the
        /// rows are written later; the enumerable is read inside the task, and changing it before
        /// the task finishes changes what gets saved.
        /// </summary>
        public Task<int> SaveItemHistoriesAsync(IEnumerable<ItemHistory> histories)
        {
            return Task<int>.Factory.StartNew(()=>
            {
                return db.SaveRows<ItemHistory>(histories);
            });
        }

        /// <summary>
        /// Reads every stored history row on a thread-pool task and returns it as a list, with no
        /// filtering by item.
        /// </summary>
        public Task<List<ItemHistory>> GetItemHistories()
        {
            return Task<List<ItemHistory>>.Factory.StartNew(()=>
            {
                return db.GetItemHistories();
            });
        }

        /// <summary>
        /// Both items must be non-null, because ItemUID is read from modified and original is read
        /// in both branches. With recordOriginal true, the record is a full copy of original.
        /// Otherwise it holds only the fields that differ, and the two ID arguments are recorded as
        /// the author of the change.
        /// </summary>
        internal ItemHistory CreateNewHistory(Item modified, Item original, int ModifiedByEmployeeID, string ReaderID, bool recordOriginal = false)
        {
            ItemHistory it = new ItemHistory();
            // Seeding this with recordOriginal makes a first-record snapshot always count as a
            // change, so it is always saved below even when nothing differs.
            bool changed = recordOriginal;
            it.ItemUID = modified.ItemUID;
            // Local time is kept as a text stamp, with its zone offset stored separately on the
            // next line. For example, the stamp "2024-03-01 14:05:09" goes with an offset of
            // "+02:00", while ModifiedDate holds the matching UTC instant.
            it.ArchivedDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            it.ArchivedOffset = DateTime.Now.ToString("zzz");
            it.ModifiedDate = DateTime.UtcNow;

            // Snapshot branch: copies every tracked field from original, regardless of what
            // modified contains.
            if (recordOriginal)
            {
                it.FirstRecord = true;
                it.AssetNumber = original.AssetNumber;
                it.AssignedToEmployeeID = original.AssignedToEmployeeID;
                it.CertificationSchedulesDetailsID = original.CertificationSchedulesDetailsID;
                it.CertInterval = original.CertInterval;
                it.CertIntervalUnitsID = original.CertIntervalUnitsID;
                it.CertStatus = original.CertStatus;
                it.CreatedByEmployeeID = original.CreatedByEmployeeID;
                it.CreatedByReaderID = original.CreatedByReaderID;
                it.CreatedDate = original.CreatedDate;
                it.CreatedDateOffset = original.CreatedDateOffset;
                it.Description = original.Description;
                it.ExpiryDate = original.ExpiryDate;
                it.InServiceDate = original.InServiceDate;
                it.InspectionInterval = original.InspectionInterval;
                it.InspectionIntervalUnitsID = original.InspectionIntervalUnitsID;
                it.InspectionSchedulesDetailsID = original.InspectionSchedulesDetailsID;
                it.InspectionStatus = original.InspectionStatus;
                it.ItemSubCategoryUID = original.ItemSubCategoryUID;
                it.KitID = original.KitID;
                it.LastCertDate = original.LastCertDate;
                it.LastInspectionDate = original.LastInspectionDate;
                it.LatestCertID = original.LatestCertID;
                it.LatestCertificationOpResultsGUID = original.LatestCertificationOpResultsGUID;
                it.LatestInspectionOpResultsGUID = original.LatestInspectionOpResultsGUID;
                it.LocationID = original.LocationID;
                it.Make = original.Make;
                it.Model = original.Model;
                it.NextCertDate = original.NextCertDate;
                it.NextInspectionDate = original.NextInspectionDate;
                it.OutOfServiceDate = original.OutOfServiceDate;
                it.OwnerClientUID = original.OwnerClientUID;
                it.ParentItemUID = original.ParentItemUID;
                it.ParentItemValuePath = original.ParentItemValuePath;
                it.PeriodicCertRequired = original.PeriodicCertRequired;
                it.PeriodicInspectionRequired = original.PeriodicInspectionRequired;
                it.RentalItem = original.RentalItem;
                it.RentalStatusID = original.RentalStatusID;
                it.SerialNum = original.SerialNum;
                it.Status = original.Status;
                it.UnavailableForRental = original.UnavailableForRental;
                it.GpsCoordinates = original.GpsCoordinates;

                // ModifiedDate was just set, so this subtracts one second from it; 12:00:05 UTC
                // becomes 12:00:04, placing the snapshot a second before the creation moment.
                if (it.ModifiedDate.HasValue)
                    it.ModifiedDate = it.ModifiedDate.Value.AddSeconds(-1);

                // A snapshot is attributed to whoever created the original item, not to the
                // employee and reader passed in.
                it.ModifiedByEmployeeID = original.CreatedByEmployeeID;
                it.ModifiedByReaderID = original.CreatedByReaderID;

            }
            else
            {
                // Diff branch: each field that differs is copied from modified, and any field that
                // matches keeps the default value ItemHistory gives it. If only Make went from "A"
                // to "B", the record carries Make "B", the IDs and the timestamps, and nothing
                // else.
                if (modified.AssetNumber != original.AssetNumber)
                {
                    changed = true;
                    it.AssetNumber = modified.AssetNumber;

                }
                if (modified.AssignedToEmployeeID != original.AssignedToEmployeeID)
                {
                    changed = true;
                    it.AssignedToEmployeeID = modified.AssignedToEmployeeID;
                }
                if (modified.CertificationSchedulesDetailsID != original.CertificationSchedulesDetailsID)
                {
                    changed = true;
                    it.CertificationSchedulesDetailsID = modified.CertificationSchedulesDetailsID;
                }
                if (modified.CertInterval != original.CertInterval)
                {
                    changed = true;
                    it.CertInterval = modified.CertInterval;
                }
                if (modified.CertIntervalUnitsID != original.CertIntervalUnitsID)
                {
                    changed = true;
                    it.CertIntervalUnitsID = modified.CertIntervalUnitsID;
                }
                if (modified.CertStatus != original.CertStatus)
                {
                    changed = true;
                    it.CertStatus = modified.CertStatus;
                }
                if (modified.CreatedByEmployeeID != original.CreatedByEmployeeID)
                {
                    changed = true;
                    it.CreatedByEmployeeID = modified.CreatedByEmployeeID;
                }
                if (modified.CreatedByReaderID != original.CreatedByReaderID)
                {
                    changed = true;
                    it.CreatedByReaderID = modified.CreatedByReaderID;
                }

                if (modified.CreatedDate != original.CreatedDate)
                {
                    changed = true;
                    it.CreatedDate = modified.CreatedDate;
                }
                if (modified.CreatedDateOffset != original.CreatedDateOffset)
                {
                    changed = true;
                    it.CreatedDateOffset = modified.CreatedDateOffset;
                }
                if (modified.Description != original.Description)
                {
                    changed = true;
                    it.Description = modified.Description;
                }
                if (modified.ExpiryDate != original.ExpiryDate)
                {
                    changed = true;
                    it.ExpiryDate = modified.ExpiryDate;
                }
                if (modified.InServiceDate != original.InServiceDate)
                {
                    changed = true;
                    it.InServiceDate = modified.InServiceDate;
                }
                if (modified.InspectionInterval != original.InspectionInterval)
                {
                    changed = true;
                    it.InspectionInterval = modified.InspectionInterval;
                }
                if (modified.InspectionIntervalUnitsID != original.InspectionIntervalUnitsID)
                {
                    changed = true;
                    it.InspectionIntervalUnitsID = modified.InspectionIntervalUnitsID;
                }
                if (modified.InspectionSchedulesDetailsID != original.InspectionSchedulesDetailsID)
                {
                    changed = true;
                    it.InspectionSchedulesDetailsID = modified.InspectionSchedulesDetailsID;
                }
                if (modified.InspectionStatus != original.InspectionStatus)
                {
                    changed = true;
                    it.InspectionStatus = modified.InspectionStatus;
                }
                // This field breaks the pattern: the old subcategory stays in ItemSubCategoryUID
                // and the new one goes to NewCatID, so a category move keeps both values.
                if (modified.ItemSubCategoryUID != original.ItemSubCategoryUID)
                {
                    changed = true;
                    it.ItemSubCategoryUID = original.ItemSubCategoryUID;
                    it.NewCatID = modified.ItemSubCategoryUID;
                }
                if (modified.KitID != original.KitID)
                {
                    changed = true;
                    it.KitID = modified.KitID;
                }
                if (modified.LastCertDate != original.LastCertDate)
                {
                    changed = true;
                    it.LastCertDate = modified.LastCertDate;
                }
                if (modified.LastInspectionDate != original.LastInspectionDate)
                {
                    changed = true;
                    it.LastInspectionDate = modified.LastInspectionDate;
                }

                if (modified.LatestCertID != original.LatestCertID)
                {
                    changed = true;
                    it.LatestCertID = modified.LatestCertID;
                }

                if (modified.LatestCertificationOpResultsGUID != original.LatestCertificationOpResultsGUID)
                {
                    changed = true;
                    it.LatestCertificationOpResultsGUID = modified.LatestCertificationOpResultsGUID;
                }

                if (modified.LatestInspectionOpResultsGUID != original.LatestInspectionOpResultsGUID)
                {
                    changed = true;
                    it.LatestInspectionOpResultsGUID = modified.LatestInspectionOpResultsGUID;
                }

                if (modified.LocationID != original.LocationID)

                {
                    // Only a location change also stamps LocationIDChangeDate, and it uses local
                    // time rather than the UTC used for ModifiedDate.
                    changed = true;
                    it.LocationID = modified.LocationID;
                    it.LocationIDChangeDate = DateTime.Now;
                }
                if (modified.Make != original.Make)
                {
                    changed = true;
                    it.Make = modified.Make;
                }
                if (modified.Model != original.Model)
                {
                    changed = true;
                    it.Model = modified.Model;
                }
                if (modified.NextCertDate != original.NextCertDate)
                {
                    changed = true;
                    it.NextCertDate = modified.NextCertDate;
                }
                if (modified.NextInspectionDate != original.NextInspectionDate)
                {
                    changed = true;
                    it.NextInspectionDate = modified.NextInspectionDate;
                }
                if (modified.OutOfServiceDate != original.OutOfServiceDate)
                {
                    changed = true;
                    it.OutOfServiceDate = modified.OutOfServiceDate;
                }
                if (modified.OwnerClientUID != original.OwnerClientUID)
                {
                    changed = true;
                    it.OwnerClientUID = modified.OwnerClientUID;
                }
                if (modified.ParentItemUID != original.ParentItemUID)
                {
                    changed = true;
                    it.ParentItemUID = modified.ParentItemUID;
                }
                if (modified.ParentItemValuePath != original.ParentItemValuePath)
                {
                    changed = true;
                    it.ParentItemValuePath = modified.ParentItemValuePath;
                }
                if (modified.PeriodicCertRequired != original.PeriodicCertRequired)
                {
                    changed = true;
                    it.PeriodicCertRequired = modified.PeriodicCertRequired;
                }
                if (modified.PeriodicInspectionRequired != original.PeriodicInspectionRequired)
                {
                    changed = true;
                    it.PeriodicInspectionRequired = modified.PeriodicInspectionRequired;
                }

                if (modified.RentalItem != original.RentalItem)
                {
                    changed = true;
                    it.RentalItem = modified.RentalItem;
                }

                if (modified.RentalStatusID != original.RentalStatusID)
                {
                    changed = true;
                    it.RentalStatusID = modified.RentalStatusID;
                }
                if (modified.SerialNum != original.SerialNum)
                {
                    changed = true;
                    it.SerialNum = modified.SerialNum;
                }
                if (modified.Status != original.Status)
                {
                    changed = true;
                    it.Status = modified.Status;
                }
                if (modified.UnavailableForRental != original.UnavailableForRental)
                {
                    changed = true;
                    it.UnavailableForRental = modified.UnavailableForRental;
                }
                if (modified.GpsCoordinates != original.GpsCoordinates)
                {
                    changed = true;
                    it.GpsCoordinates = modified.GpsCoordinates;
                }

                // These are set even when no field differed, but in that case the record is
                // returned without being saved.
                it.ModifiedByEmployeeID = ModifiedByEmployeeID;
                it.ModifiedByReaderID = ReaderID;

            }


            // A record still at ID 0 takes the current number of history rows as its ID; with 5
            // rows stored, it gets 5.
            if (it.itemHistoryID == 0)
            {
                it.itemHistoryID = db.GetItemHistoryCount();
            }

            // Nothing is written when every compared field matched and recordOriginal was false.
            if (changed)
            {
                db.SaveRow<ItemHistory>(it);
            }

            // The record is returned whether or not it was saved, so callers cannot tell from the
            // result alone whether a row was written.
            return it;
        }
    }
}
