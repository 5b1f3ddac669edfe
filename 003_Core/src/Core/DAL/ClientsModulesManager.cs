/*
 * Reads and writes ClientModule rows through the shared Database. Deletes set Status to "D", and
 * list queries and batch saves run on thread-pool threads. HasModule turns a lookup by module ID
 * into a boolean.
 */
using Core.BL;
using Core.DL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Core.DAL
{
    public class ClientModuleManager
    {
        Database db;

        public ClientModuleManager(Database database)
        {
            db = database;
        }

        public int Count
        {
            get
            {
                return db.ClientModuleCount;
            }
        }

        public bool HasModule(int ClientUID, string ModuleID)
        {
            bool retVal = false;

            // The result is true when the lookup returns a row and false when it returns null.
            ClientModule module = db.GetClientModuleByModuleAndClientID(ModuleID);

            if (module != null)
            {
                retVal = true;
            }

            return retVal;
        }

        public int SaveClientModule(ClientModule clientModule)
        {
            return db.SaveRow(clientModule);
        }

        /// <summary>
        /// Saves all given rows in one SaveRows call on a background thread; the task carries its
        /// return value.
        /// </summary>
        public Task<int> SaveClientModulesAsync(IEnumerable<ClientModule> clientModules)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.SaveRows(clientModules);
            });
        }

        public int DeleteClientModule(string ModuleID)
        {
            int retVal = 0;

            try
            {
                // Soft delete by module ID: sets status "D" and saves, returning the SaveRow
                // result.
                ClientModule module = GetClientModuleByModuleID(ModuleID);
                module.Status = "D";
                retVal = db.SaveRow(module);
            }
            catch (Exception ex)
            {


            }

            return retVal;
        }



        public ClientModule GetClientModuleByModuleID(string ModuleID)
        {
            return db.GetClientModuleByModuleID(ModuleID);
        }

        public ClientModule GetClientModule(string ModuleID, int ClientUID)
        {
            return db.GetClientModuleByModuleAndClientID(ModuleID);
        }

        public Task<List<ClientModule>> GetClientModulesAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetClientModules();
            });
        }


        public Task<List<ClientModule>> GetClientsModulesByClientUID(int ClientUID)
        {
            return Task.Factory.StartNew(() =>
            {
                // Every module row is loaded and then filtered by ClientUID in memory.
                return db.GetClientModules().Where(s => s.ClientUID == ClientUID).ToList();
            });
        }

    }
}
