/*
 * Defines event-argument types that report whether a data operation succeeded, plus a result
 * holder for synchronous execution. Each args class except UpdateFinishedEventArgs takes its
 * Success flag through the constructor. UpdateFinishedEventArgs takes only the update kind, so its
 * Success stays false until a caller sets it.
 */
using System;
namespace Core.SAL {
    internal class OperationsOnItemsDataEventArgs : EventArgs
    {
        public bool Success { get; set; }
        public OperationsOnItemsDataEventArgs(bool success)
        {
            Success = success;
        }
    }

    internal class ClientDataEventArgs : EventArgs
    {
        public bool Success { get; set; }
        public ClientDataEventArgs(bool success)
        {
            Success = success;
        }
    }

    internal class ItemsDataEventArgs : EventArgs
    {
        public bool Success { get; set; }
        public ItemsDataEventArgs(bool success)
        {
            Success = success;
        }
    }

    internal class LocationsDataEventArgs : EventArgs
    {
        public bool Success { get; set; }
        public LocationsDataEventArgs(bool success)
        {
            Success = success;
        }
    }

    internal class CategoriesDataEventArgs : EventArgs
    {
        public bool Success { get; set; }
        public CategoriesDataEventArgs(bool success)
        {
            Success = success;
        }
    }

    internal class OperationsDataEventArgs : EventArgs
    {
        public bool Success { get; set; }
        public OperationsDataEventArgs(bool success)
        {
            Success = success;
        }
    }

    public class UpdateFinishedEventArgs : EventArgs
    {
        /// <summary>
        /// The private setter fixes the update kind at construction, while Success remains publicly
        /// writable.
        /// </summary>
        public UpdateType UpdateType { get; private set; }
        public bool Success { get; set; }
        public UpdateFinishedEventArgs(UpdateType updateType)
        {
            UpdateType = updateType;
        }
    }

    internal class OpResultsDataEventArgs : EventArgs
    {
        public bool Success { get; set; }
        public OpResultsDataEventArgs(bool success)
        {
            Success = success;
        }
    }
    
    /// <summary>
    /// Public callers can only read the exception and the result; code in the same assembly fills
    /// them through the internal fields.
    /// </summary>
    public class SyncExecutionResult {
        internal Exception _SyncException;
        public Exception SyncException {
            get {
                // Returns null until code in this assembly assigns _SyncException.
                return _SyncException;
            }
        }
        internal string _result;
        public string Result {
            get {
                // Likewise null until _result is assigned.
                return _result;
            }
        }
    }
}
