/*
 * Keeps module rows in the shared Database, which are keyed by a string ModuleID. It saves one or
 * many modules, soft-deletes a module by setting its Status to "D" and saving it again, and reads
 * one module or all modules. The async methods wrap the synchronous Database calls in
 * Task.Factory.StartNew.
 */
using Core.BL;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Core.DL;

namespace Core.DAL
{
    public class ModulesManager
    {
        #region Members
        Database db;

        #endregion

        #region ModulesManager
        public ModulesManager(Database database)
        {
            db = database;
        }

        #endregion

        #region Save, Get, Delete

        public int SaveModule(Module module)
        {
            return db.SaveRow(module);
        }

        public Task<int> SaveModulesAsync(IEnumerable<Module> modules)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.SaveRows(modules);
            });
        }

        /// <summary>
        /// If the module is not found or the save throws, the exception is caught and 0 is
        /// returned; otherwise the method returns SaveRow's result.
        /// </summary>
        public int DeleteModule(string ModuleID, string Status)
        {
            int iReturn = 0;

            try
            {
                Module module = GetModuleByModuleID(ModuleID);
                module.Status = "D";
                iReturn = db.SaveRow(module);
            }
            catch (Exception)
            {
            }

            return iReturn;
        }

        public Module GetModuleByModuleID(string ModuleID)
        {
            Module module = null;

            module = db.GetModuleByModuleID(ModuleID);

            return module;
        }

        public Task<List<Module>> GetModulesAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetModules();
            });
        }

        #endregion
    }
}
