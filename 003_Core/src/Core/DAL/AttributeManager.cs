/*
 * Thin wrapper over a shared Database for attribute rows: save one or many, look up by ID or
 * alias, and delete by marking status. Only the list methods run on background tasks.
 */
using Core.DL;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Core.DAL
{
    public class AttributeManager
    {
        private Database db;


        public int Count 
        {
            get
            {
                return db.AttributeCount;
            }
        }

		public AttributeManager(Database database)
		{
            this.db = database;
		}

		public int SaveAttribute(BL.Attribute attribute)
        {
            return db.SaveRow<BL.Attribute>(attribute);
        }

        public int DeleteAttribute(int AttributeID)
        {
            int count = 0;

            try
            {
                // Delete is a status change: the row is reloaded, given BL.Constants.STATUS_D and
                // saved. Any exception is swallowed and 0 is returned; otherwise the result comes
                // from SaveAttribute.
                BL.Attribute attribute = GetAttributeByAttributeID(AttributeID);
                attribute.Status = BL.Constants.STATUS_D;
                count = SaveAttribute(attribute);
            }
            catch (Exception e)
            {

            }
            
            return count;
                
        }

        public Task<int> SaveAttributesAsync(List<BL.Attribute> attributes)
        {
            // The list reference is handed to SaveRows on a started task, so callers should not
            // modify the list until the task finishes.
            return Task.Factory.StartNew(() => { return db.SaveRows<BL.Attribute>(attributes); });
        }


        public BL.Attribute GetAttributeByAttributeID(int AttributeID)
        {
            return (db.GetAttributeByAttributeID(AttributeID));
        }

        public Task<List<BL.Attribute>> GetAttributesAsync()
        {
            return Task.Factory.StartNew(()=>{return db.GetAttributes();});
        }

        public BL.Attribute GetAttributeByAlias(string Alias)
        {
            return (db.GetAttributeByAlias(Alias));
        }
	}
}
