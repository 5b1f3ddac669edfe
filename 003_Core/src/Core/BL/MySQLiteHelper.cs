/*
 * Declares an internal helper class that has only an empty constructor.
 */
namespace Core.BL
{
    class MySQLiteHelper
    {
        public MySQLiteHelper() {

            
        }


    }
}
