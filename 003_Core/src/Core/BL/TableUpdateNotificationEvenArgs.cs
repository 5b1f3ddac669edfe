/*
 * Event data naming a table and a count of inserted rows.
 */
using System;

namespace Core.BL
{
    public class TableUpdateNotificationEvenArgs:EventArgs
    {
        public string TableName;
        public int RowsInserted;
    }
}
