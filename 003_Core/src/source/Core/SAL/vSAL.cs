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

    internal class OpResultsDataEventArgs : EventArgs
    {
        public bool Success { get; set; }
        public OpResultsDataEventArgs(bool success)
        {
            Success = success;
        }
    }
    
    public class SyncExecutionResult {
        internal Exception _SyncException;
        public Exception SyncException {
            get {
                return _SyncException;
            }
        }
        internal string _result;
        public string Result {
            get {
                return _result;
            }
        }
    }
}
