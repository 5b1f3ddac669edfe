/*
 * Wraps a shared Database for attribute drop-down rows: saving one or many, a status-based delete,
 * and lookups by ID, by attribute with a category filter, or by attribute and client. The
 * task-returning methods run the synchronous Database calls inside Task.Factory.StartNew, so the
 * work begins as soon as the method is called and the result arrives through the returned task.
 */
using Core.DL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Core.DAL
{
    public class AttributeDropDownManager
    {
        private Database db;


        public int Count 
        {
            get
            {
                return db.AttributeDropDownCount;
            }
        }

        public AttributeDropDownManager(Database database)
        {
            this.db = database;
        }

        public int SaveAttributeDropDowns(BL.AttributeDropDown attributeDropDown)
        {
            return (db.SaveRow<BL.AttributeDropDown>(attributeDropDown));
        }

        public Task<int> SaveAttributeDropDownsAsync(IEnumerable<BL.AttributeDropDown> attributeDropDowns)
        {
            // The whole collection goes to SaveRows in one call on a background task, and the task
            // yields the int that SaveRows returns.
            return Task.Factory.StartNew(() => db.SaveRows<BL.AttributeDropDown>(attributeDropDowns));
        }

        public int DeleteAttributeDropDown(int AttributesDropDownsID)
        {
            int count = 0;

            try
            {
                // Deletion keeps the row: it is reloaded, given BL.Constants.STATUS_D and saved
                // again. Any exception during the load or save is caught and 0 is returned, so
                // callers see failure only as a zero result.
                BL.AttributeDropDown attributeDropDown = GetAttributeDropDownByID(AttributesDropDownsID);
                attributeDropDown.Status = BL.Constants.STATUS_D;
                count = SaveAttributeDropDowns(attributeDropDown);
            }
            catch (Exception e)
            {

            }

            return count;

        }

        public BL.AttributeDropDown GetAttributeDropDownByID(int AttributesDropDownsID)
        {
            return (db.GetAttributeDropDownByID(AttributesDropDownsID));
        }

        public Task<List<BL.AttributeDropDown>> GetAttributeDropDownsByAttributeID(int AttributeID, int filterByCategoryID)
        {
            // Rows with CategoryID 0 pass for every category; with filterByCategoryID 5, rows in
            // categories 0 and 5 are kept and rows in category 7 are dropped. Despite its name,
            // this also returns a started task.
            return Task.Factory.StartNew(() => db.GetAttributeDropDownByAttributeID(AttributeID)
                                                .Where(x => x.CategoryID == 0 || x.CategoryID == filterByCategoryID).ToList());
        }

        public Task<List<BL.AttributeDropDown>> GetAttributeDropDownsByAttributeIDAsync(int AttributeID, int clientUID)
        {
            return Task.Factory.StartNew(() => FindAttributeDropDownsByAttributeID(AttributeID, clientUID));
        }
        public Task<List<BL.AttributeDropDown>> GetAttributeDropDownsAsync()
        {
            return Task.Factory.StartNew(() => db.GetAttributeDropDowns());
        }

        private List<BL.AttributeDropDown> FindAttributeDropDownsByAttributeID(int AttributeID, int clientUID)
        {
            // Every drop-down row is read and then filtered in memory, so the cost grows with the
            // whole table rather than with one attribute.
            return db.GetAttributeDropDowns().Where(s => s.AttributeID == AttributeID && s.ClientUID == clientUID).ToList<BL.AttributeDropDown>();
        }
    }
}
