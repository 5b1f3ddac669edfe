/*
 * Reads, saves and deletes ReOrderEmail rows through the shared Database. A single save first
 * gives a new row an ID, while batch saves and the list query run on thread-pool threads.
 */
using Core.BL;
using Core.DL;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Core.DAL
{
    public class ReOrderEmailsManager
    {
        Database db;

        public ReOrderEmailsManager(Database database)
        {
            db = database;
        }

        public int Count
        {
            get
            {
                // Counts by loading every ReOrderEmail row, so the cost grows with the size of the
                // table.
                return db.GetReOrderEmails().Count;
            }
        }


        public int DeleteReOrderEmail(int ReOrderEmailID)
        {
            return db.DeleteReOrderEmail(ReOrderEmailID);
        }

        public int SaveReOrderEmail(ReOrderEmail reorderEmail)
        {
            // An ID of 0 marks a new row: it gets an ID from GetNewNegativeID and is flagged
            // RequiresUpload, while rows with any other ID are saved as passed.
            if (reorderEmail.ReOrderEmailID == 0)
            {
                reorderEmail.ReOrderEmailID = db.GetNewNegativeID("ReOrderEmail", "ReOrderEmailID");
                reorderEmail.RequiresUpload = true;
            }

            return db.SaveRow(reorderEmail);
        }

        public Task<int> SaveReOrderEmailsAsync(IEnumerable<ReOrderEmail> reorderEmails)
        {
            return Task.Factory.StartNew(() =>
            {
                // Batch saves skip the ID assignment of SaveReOrderEmail, so rows are stored with
                // whatever IDs they carry.
                return db.SaveRows(reorderEmails);
            });
        }

        public Task<List<ReOrderEmail>> GetReOrderEmailsAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetReOrderEmails();
            });
        }
    }
}
