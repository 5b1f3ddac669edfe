/*
 * Returns the PrefillsFiles rows for a given CatsAttribsPrefillID by passing the ID straight to
 * the shared Database.
 */
using Core.DL;
using Core.BL;
using System.Collections.Generic;

namespace Core.DAL
{
    public class PrefillsFilesManager
    {
        Database db; 
        public PrefillsFilesManager(Database database)
        {
            db = database;
        }
        public List<PrefillsFiles> getPrefillsFilesByPrefillID(int CatsAttribsPrefillID)
        {
             return db.getPrefillsFilesByPrefillID(CatsAttribsPrefillID);
        } 
    }
}
