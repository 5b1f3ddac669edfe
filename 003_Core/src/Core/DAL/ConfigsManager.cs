/*
 * Loads and saves the Config object through the shared Database; the async loader runs the
 * synchronous GetConfigurationData on a thread-pool thread and awaits it.
 */
using Core.BL;
using Core.DL;
using System;
using System.Threading.Tasks;

namespace Core.DAL
{
    public class ConfigManager
    {
        Database db;

        public ConfigManager(Database database)
        {
            db = database;
        }

        public Core.BL.Config GetConfigurationData()
        {
            return db.GetConfigurationData();
        }

        public int SaveConfigurationData(Config config)
        {
            return db.SaveRow(config);
        }

        public async Task<Config> GetConfigurationDataAsync()
        {
            // The awaited StartNew task yields the same Config that the synchronous method
            // returns.
            return await Task<Config>.Factory.StartNew(() =>
            {
                return GetConfigurationData();
            });
        }

    }
}
