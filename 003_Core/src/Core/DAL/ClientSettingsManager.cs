/*
 * Reads and writes ClientSetting rows through the shared Database. Deletes are a status change to
 * "D", and the async members run the synchronous Database calls through Task.Factory.StartNew.
 * isCasClient answers whether any active setting has SettingType "CAS".
 */
using Core.BL;
using Core.DL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Core.DAL
{
    public class ClientSettingsManager
    {
        Database db;

        public ClientSettingsManager(Database database)
        {
            db = database;
        }

        public int Count
        {
            get
            {
                return db.ClientSettingCount;
            }
        }

        public int DeleteClientSetting(int ClientsSettingsID)
        {
            int retVal = 0;

            try
            {
                // Soft delete: loads the row by ID, sets Status to "D" and saves it, returning the
                // SaveRow result.
                ClientSetting clientSetting = GetClientSetting(ClientsSettingsID);
                clientSetting.Status = "D";
                retVal = db.SaveRow(clientSetting);
            }
            catch (Exception ex)
            {

            }

            return retVal;
        }

        public int SaveClientSetting(ClientSetting clientSetting)
        {
            return db.SaveRow(clientSetting);
        }

        public Task<int> SaveClientSettingsAsync(IEnumerable<ClientSetting> clientSettings)
        {
            return Task.Factory.StartNew(() =>
            {
                // Writes all given settings in one SaveRows call on a background thread; the task
                // carries its return value.
                return db.SaveRows(clientSettings);
            });
        }

        public ClientSetting GetClientSetting(int ClientsSettingsID)
        {
            return db.GetClientSetting(ClientsSettingsID);
        }

        public Task<List<ClientSetting>> GetClientSettingsAsync(int ClientUID)
        {
            return Task.Factory.StartNew(() =>
            {
                // Every setting is loaded and then filtered by ClientUID in memory.
                return db.GetClientSettings().Where(s => s.ClientUID == ClientUID).ToList();
            });
        }

        public Task<List<ClientSetting>> GetClientSettingsAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetClientSettings();
            });
        }

        public Task<bool> isCasClient()
        {
            return Task.Factory.StartNew(() =>
            {
                // True when at least one setting is both of type "CAS" and active; deleted CAS
                // settings do not count.
                ClientSetting clientSetting = (from x in db.GetClientSettings() where (x.SettingType == "CAS" && x.Status == "A") select x).FirstOrDefault();
                return clientSetting != null;
            });
        }
    }
}
