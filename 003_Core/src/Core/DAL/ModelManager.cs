/*
 * Gives access to Model rows through the shared Database: a row count, a lookup by ModelID, and
 * the models of a category, which are fetched on a thread-pool thread.
 */
using Core.BL;
using Core.DL;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Core.DAL
{
    public class ModelManager
    {

        Database db;

        public ModelManager(Database database)
        {

            db = database;
        }

        public int CountModelRows()
        {
            return db.CountModelRows();
        }

        public Model GetModelByModelID(int ModelID)
        {
            return db.GetModelByModelID(ModelID);
        }

        public Task<List<Model>> GetModelByCategoryID(int CategoryID)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetModelByCategoryID(CategoryID);
            });
        }

    }
}
