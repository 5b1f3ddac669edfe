/*
 * Writes tagged lines to the debug output only; for example, d("Sync", "done") gives "D/Sync:
 * done".
 */
using System;

namespace PribeVio.AL
{
    /// <summary>
    /// The app's Java-style debug log (Log.d / Log.e)
    /// </summary>
    public static class Log
    {
        public static void d(string tag, string message)
        {
            System.Diagnostics.Debug.WriteLine(string.Format("D/{0}: {1}", tag, message));
        }

        public static void e(string tag, string message, Exception ex = null)
        {
            // With no exception, the line ends in a trailing space.
            System.Diagnostics.Debug.WriteLine(string.Format("E/{0}: {1} {2}", tag, message, ex));
        }
    }
}
