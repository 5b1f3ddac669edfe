/*
 * Wraps a remote service contract whose download operations here hand back a raw byte array from
 * their End step. Each operation appears in three layers over one channel: an explicit interface
 * Begin/End pair that forwards to base.Channel, private OnBegin/OnEnd/On...Completed adapters, and
 * public ...Async methods. An ...Async call packs its arguments into an object array and gives
 * ClientBase.InvokeAsync three cached delegates. InvokeAsync runs the OnBegin adapter, which
 * unpacks the array by position and re-enters the interface Begin method. It then runs OnEnd to
 * collect the bytes and posts On...Completed, which raises the matching ...Completed event.
 */
namespace ZalvaNor.Core.ServiceReference {
    
    
    public partial class MobileWebServiceClient : System.ServiceModel.ClientBase<MobileWebService>, MobileWebService {
        /// <summary>
        /// Convenience overload that starts the items-files download with no caller state, so the
        /// UserState seen by the completion event will be null.
        /// </summary>
        public void syncDownloadItemsFilesDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
            this.syncDownloadItemsFilesDataAsync(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
        }
        
        /// <summary>
        /// Starts the items-files download without blocking. Nothing is returned here, and the
        /// bytes or any failure arrive only through the completion callback wired below. Several
        /// calls may be in flight at once, and userState is the only value that tells their
        /// completions apart.
        /// </summary>
        public void syncDownloadItemsFilesDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
            // The three delegate fields are built once on the first call and reused by every later
            // call of this operation, so repeated downloads do not allocate new delegate objects.
            if ((this.onBeginsyncDownloadItemsFilesDataDelegate == null)) {
                this.onBeginsyncDownloadItemsFilesDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadItemsFilesData);
            }
            if ((this.onEndsyncDownloadItemsFilesDataDelegate == null)) {
                this.onEndsyncDownloadItemsFilesDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadItemsFilesData);
            }
            // InvokeAsync posts this callback through the synchronization context captured when
            // the call starts, so with a UI context the completion event is raised on the thread
            // that issued the call.
            if ((this.onsyncDownloadItemsFilesDataCompletedDelegate == null)) {
                this.onsyncDownloadItemsFilesDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadItemsFilesDataCompleted);
            }
            // The order of this array is a contract with the OnBegin adapter, which reads values
            // back by index. Inserting, removing or reordering an entry here without changing the
            // adapter would shift every later value into the wrong slot.
            base.InvokeAsync(this.onBeginsyncDownloadItemsFilesDataDelegate, new object[] {
                        ClientUID,
                        CustomersUidArray,
                        NumRecords,
                        StartingIndex,
                        ModifiedSince,
                        SyncStartTime,
                        key}, this.onEndsyncDownloadItemsFilesDataDelegate, this.onsyncDownloadItemsFilesDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface implementation hidden from the default editor member list; it is
        /// reachable only through a MobileWebService reference, which is why the adapters cast this
        /// to the interface before calling it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ZalvaNor.Core.ServiceReference.MobileWebService.BeginsyncDownloadLocationsData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            // Forwards unchanged to the channel, so when reached from InvokeAsync the callback and
            // asyncState belong to InvokeAsync's own tracking, not to the caller of the ...Async
            // method.
            return base.Channel.BeginsyncDownloadLocationsData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult produced by the matching BeginsyncDownloadLocationsData
        /// call. Errors from the remote call surface from this End call, not from Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] ZalvaNor.Core.ServiceReference.MobileWebService.EndsyncDownloadLocationsData(System.IAsyncResult result) {
            return base.Channel.EndsyncDownloadLocationsData(result);
        }
        
        /// <summary>
        /// Rebuilds typed arguments from the packed array. For the locations download the layout is
        /// [0] ClientUID, [1] CustomersUidArray, [2] NumRecords, [3] StartingIndex, [4]
        /// ModifiedSince, [5] SyncStartTime, [6] key. Each value-type entry is unboxed with an
        /// exact cast, so a mismatched slot throws InvalidCastException instead of converting.
        /// </summary>
        private System.IAsyncResult OnBeginsyncDownloadLocationsData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int ClientUID = ((int)(inValues[0]));
            int[] CustomersUidArray = ((int[])(inValues[1]));
            int NumRecords = ((int)(inValues[2]));
            int StartingIndex = ((int)(inValues[3]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[4]));
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[5]));
            // A null key or a null CustomersUidArray passes through these casts unchanged, because
            // reference-type casts accept null.
            string key = ((string)(inValues[6]));
            // Re-enters the explicit Begin method through the interface, keeping one forwarding
            // path to the channel for both direct and InvokeAsync-driven calls.
            return ((MobileWebService)(this)).BeginsyncDownloadLocationsData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single byte[] result in a one-element array because EndOperationDelegate
        /// returns object[]; the array becomes Results on the completion arguments. An exception
        /// thrown by the End call leaves this method without producing an array.
        /// </summary>
        private object[] OnEndsyncDownloadLocationsData(System.IAsyncResult result) {
            byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadLocationsData(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Receives the InvokeAsyncCompletedEventArgs posted by InvokeAsync. When no handler is
        /// attached, the downloaded bytes and any error are dropped without notice.
        /// </summary>
        private void OnsyncDownloadLocationsDataCompleted(object state) {
            if ((this.syncDownloadLocationsDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Copies Results, Error, Cancelled and UserState into the operation-specific event
                // arguments, so handlers should check Error before reading Results.
                this.syncDownloadLocationsDataCompleted(this, new syncDownloadLocationsDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the userState overload with null state; use the other overload when several
        /// locations downloads run concurrently and their completions must be matched.
        /// </summary>
        public void syncDownloadLocationsDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
            this.syncDownloadLocationsDataAsync(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
        }
        
        /// <summary>
        /// Pages through locations using NumRecords and StartingIndex together with the
        /// ModifiedSince and SyncStartTime values; the method only carries these values to the
        /// service and applies no rule of its own to them.
        /// </summary>
        public void syncDownloadLocationsDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
            if ((this.onBeginsyncDownloadLocationsDataDelegate == null)) {
                this.onBeginsyncDownloadLocationsDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadLocationsData);
            }
            if ((this.onEndsyncDownloadLocationsDataDelegate == null)) {
                this.onEndsyncDownloadLocationsDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadLocationsData);
            }
            if ((this.onsyncDownloadLocationsDataCompletedDelegate == null)) {
                this.onsyncDownloadLocationsDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadLocationsDataCompleted);
            }
            // Seven values fill slots 0 to 6, the same layout OnBeginsyncDownloadLocationsData
            // expects.
            base.InvokeAsync(this.onBeginsyncDownloadLocationsDataDelegate, new object[] {
                        ClientUID,
                        CustomersUidArray,
                        NumRecords,
                        StartingIndex,
                        ModifiedSince,
                        SyncStartTime,
                        key}, this.onEndsyncDownloadLocationsDataDelegate, this.onsyncDownloadLocationsDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unlike the locations download this contract takes no customer array, so only six values
        /// precede the callback; the parameter names SyncStartTim and keye are the ones the
        /// interface uses for this operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ZalvaNor.Core.ServiceReference.MobileWebService.BeginsyncDownloadOperationsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTim, string keye, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsyncDownloadOperationsData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTim, keye, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the operations payload as bytes; the layer does not inspect or decode it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] ZalvaNor.Core.ServiceReference.MobileWebService.EndsyncDownloadOperationsData(System.IAsyncResult result) {
            return base.Channel.EndsyncDownloadOperationsData(result);
        }
        
        /// <summary>
        /// With no customer array the slots shift down one place: [0] ClientUID, [1] NumRecords,
        /// [2] StartingIndex, [3] ModifiedSince, [4] SyncStartTim, [5] keye. Copying the locations
        /// adapter here unchanged would read a DateTime from slot 4 as expected, but would cast
        /// slot 1 as int[] and throw.
        /// </summary>
        private System.IAsyncResult OnBeginsyncDownloadOperationsData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int ClientUID = ((int)(inValues[0]));
            int NumRecords = ((int)(inValues[1]));
            int StartingIndex = ((int)(inValues[2]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
            System.DateTime SyncStartTim = ((System.DateTime)(inValues[4]));
            string keye = ((string)(inValues[5]));
            // Reaches the explicit Begin implementation for this operation through the interface
            // cast.
            return ((MobileWebService)(this)).BeginsyncDownloadOperationsData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTim, keye, callback, asyncState);
        }
        
        /// <summary>
        /// One-element result wrapper; an End failure propagates to InvokeAsync, which passes it to
        /// the completion event as Error.
        /// </summary>
        private object[] OnEndsyncDownloadOperationsData(System.IAsyncResult result) {
            byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadOperationsData(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises syncDownloadOperationsDataCompleted only when a handler is attached at the moment
        /// the posted callback runs.
        /// </summary>
        private void OnsyncDownloadOperationsDataCompleted(object state) {
            if ((this.syncDownloadOperationsDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.syncDownloadOperationsDataCompleted(this, new syncDownloadOperationsDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the full overload below.
        /// </summary>
        public void syncDownloadOperationsDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTim, string keye) {
            this.syncDownloadOperationsDataAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTim, keye, null);
        }
        
        /// <summary>
        /// Lazily builds this operation's three cached delegates, then starts the call; the method
        /// returns before any network reply.
        /// </summary>
        public void syncDownloadOperationsDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTim, string keye, object userState) {
            if ((this.onBeginsyncDownloadOperationsDataDelegate == null)) {
                this.onBeginsyncDownloadOperationsDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadOperationsData);
            }
            if ((this.onEndsyncDownloadOperationsDataDelegate == null)) {
                this.onEndsyncDownloadOperationsDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadOperationsData);
            }
            if ((this.onsyncDownloadOperationsDataCompletedDelegate == null)) {
                this.onsyncDownloadOperationsDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadOperationsDataCompleted);
            }
            // Six entries matching the shifted layout read by OnBeginsyncDownloadOperationsData.
            base.InvokeAsync(this.onBeginsyncDownloadOperationsDataDelegate, new object[] {
                        ClientUID,
                        NumRecords,
                        StartingIndex,
                        ModifiedSince,
                        SyncStartTim,
                        keye}, this.onEndsyncDownloadOperationsDataDelegate, this.onsyncDownloadOperationsDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same six-argument shape as the operations download, using the names SyncStartTime and
        /// key; only the channel operation invoked differs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ZalvaNor.Core.ServiceReference.MobileWebService.BeginsyncDownloadOperationsOnItemsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsyncDownloadOperationsOnItemsData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] ZalvaNor.Core.ServiceReference.MobileWebService.EndsyncDownloadOperationsOnItemsData(System.IAsyncResult result) {
            return base.Channel.EndsyncDownloadOperationsOnItemsData(result);
        }
        
        /// <summary>
        /// Layout: [0] ClientUID, [1] NumRecords, [2] StartingIndex, [3] ModifiedSince, [4]
        /// SyncStartTime, [5] key, identical to the operations adapter, so both can be kept in step
        /// when either signature changes.
        /// </summary>
        private System.IAsyncResult OnBeginsyncDownloadOperationsOnItemsData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int ClientUID = ((int)(inValues[0]));
            int NumRecords = ((int)(inValues[1]));
            int StartingIndex = ((int)(inValues[2]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
            string key = ((string)(inValues[5]));
            return ((MobileWebService)(this)).BeginsyncDownloadOperationsOnItemsData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        /// <summary>
        /// Turns the End result into the Results array read by the completion event arguments.
        /// </summary>
        private object[] OnEndsyncDownloadOperationsOnItemsData(System.IAsyncResult result) {
            byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadOperationsOnItemsData(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Converts the posted state into syncDownloadOperationsOnItemsDataCompletedEventArgs;
        /// without a subscriber nothing happens.
        /// </summary>
        private void OnsyncDownloadOperationsOnItemsDataCompleted(object state) {
            if ((this.syncDownloadOperationsOnItemsDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.syncDownloadOperationsOnItemsDataCompleted(this, new syncDownloadOperationsOnItemsDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void syncDownloadOperationsOnItemsDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
            this.syncDownloadOperationsOnItemsDataAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
        }
        
        /// <summary>
        /// Uses its own delegate fields, so starting this download never disturbs the cached
        /// delegates of any other operation.
        /// </summary>
        public void syncDownloadOperationsOnItemsDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
            if ((this.onBeginsyncDownloadOperationsOnItemsDataDelegate == null)) {
                this.onBeginsyncDownloadOperationsOnItemsDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadOperationsOnItemsData);
            }
            if ((this.onEndsyncDownloadOperationsOnItemsDataDelegate == null)) {
                this.onEndsyncDownloadOperationsOnItemsDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadOperationsOnItemsData);
            }
            if ((this.onsyncDownloadOperationsOnItemsDataCompletedDelegate == null)) {
                this.onsyncDownloadOperationsOnItemsDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadOperationsOnItemsDataCompleted);
            }
            // Values are boxed here and unboxed by position in
            // OnBeginsyncDownloadOperationsOnItemsData.
            base.InvokeAsync(this.onBeginsyncDownloadOperationsOnItemsDataDelegate, new object[] {
                        ClientUID,
                        NumRecords,
                        StartingIndex,
                        ModifiedSince,
                        SyncStartTime,
                        key}, this.onEndsyncDownloadOperationsOnItemsDataDelegate, this.onsyncDownloadOperationsOnItemsDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Tasks download with the same six-argument shape as the operations and items-operations
        /// downloads.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ZalvaNor.Core.ServiceReference.MobileWebService.BeginsyncDownloadOperationsTasksData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsyncDownloadOperationsTasksData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] ZalvaNor.Core.ServiceReference.MobileWebService.EndsyncDownloadOperationsTasksData(System.IAsyncResult result) {
            return base.Channel.EndsyncDownloadOperationsTasksData(result);
        }
        
        /// <summary>
        /// Example trace: a call with ClientUID 5, NumRecords 100, StartingIndex 200 yields
        /// inValues [5, 100, 200, ModifiedSince, SyncStartTime, key], which these lines unbox back
        /// into the same typed locals.
        /// </summary>
        private System.IAsyncResult OnBeginsyncDownloadOperationsTasksData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int ClientUID = ((int)(inValues[0]));
            int NumRecords = ((int)(inValues[1]));
            int StartingIndex = ((int)(inValues[2]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
            string key = ((string)(inValues[5]));
            return ((MobileWebService)(this)).BeginsyncDownloadOperationsTasksData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the byte payload for InvokeAsync; nothing here copies or inspects the array.
        /// </summary>
        private object[] OnEndsyncDownloadOperationsTasksData(System.IAsyncResult result) {
            byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadOperationsTasksData(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises the tasks completion event on the posted context when a handler is attached.
        /// </summary>
        private void OnsyncDownloadOperationsTasksDataCompleted(object state) {
            if ((this.syncDownloadOperationsTasksDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.syncDownloadOperationsTasksDataCompleted(this, new syncDownloadOperationsTasksDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void syncDownloadOperationsTasksDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
            this.syncDownloadOperationsTasksDataAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
        }
        
        /// <summary>
        /// Each call starts a separate asynchronous operation; calls are not queued, so overlapping
        /// pages can complete in any order.
        /// </summary>
        public void syncDownloadOperationsTasksDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
            if ((this.onBeginsyncDownloadOperationsTasksDataDelegate == null)) {
                this.onBeginsyncDownloadOperationsTasksDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadOperationsTasksData);
            }
            if ((this.onEndsyncDownloadOperationsTasksDataDelegate == null)) {
                this.onEndsyncDownloadOperationsTasksDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadOperationsTasksData);
            }
            if ((this.onsyncDownloadOperationsTasksDataCompletedDelegate == null)) {
                this.onsyncDownloadOperationsTasksDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadOperationsTasksDataCompleted);
            }
            // Six boxed values in the order the tasks adapter reads them.
            base.InvokeAsync(this.onBeginsyncDownloadOperationsTasksDataDelegate, new object[] {
                        ClientUID,
                        NumRecords,
                        StartingIndex,
                        ModifiedSince,
                        SyncStartTime,
                        key}, this.onEndsyncDownloadOperationsTasksDataDelegate, this.onsyncDownloadOperationsTasksDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Operation-results download that, like the locations download, carries a customer array
        /// as its second argument.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ZalvaNor.Core.ServiceReference.MobileWebService.BeginsyncDownloadOpResultsData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsyncDownloadOpResultsData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] ZalvaNor.Core.ServiceReference.MobileWebService.EndsyncDownloadOpResultsData(System.IAsyncResult result) {
            return base.Channel.EndsyncDownloadOpResultsData(result);
        }
        
        /// <summary>
        /// Seven-slot layout with CustomersUidArray at index 1, so NumRecords sits at index 2 here,
        /// not at index 1 as in the operations adapters.
        /// </summary>
        private System.IAsyncResult OnBeginsyncDownloadOpResultsData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int ClientUID = ((int)(inValues[0]));
            int[] CustomersUidArray = ((int[])(inValues[1]));
            int NumRecords = ((int)(inValues[2]));
            int StartingIndex = ((int)(inValues[3]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[4]));
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[5]));
            string key = ((string)(inValues[6]));
            return ((MobileWebService)(this)).BeginsyncDownloadOpResultsData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        /// <summary>
        /// Returns a one-element array holding the results bytes, or propagates the End failure to
        /// InvokeAsync.
        /// </summary>
        private object[] OnEndsyncDownloadOpResultsData(System.IAsyncResult result) {
            byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadOpResultsData(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Passes the completion fields through unchanged to the results event arguments.
        /// </summary>
        private void OnsyncDownloadOpResultsDataCompleted(object state) {
            if ((this.syncDownloadOpResultsDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.syncDownloadOpResultsDataCompleted(this, new syncDownloadOpResultsDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void syncDownloadOpResultsDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
            this.syncDownloadOpResultsDataAsync(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
        }
        
        /// <summary>
        /// Builds and caches the results delegates on first use, then hands the packed arguments to
        /// InvokeAsync.
        /// </summary>
        public void syncDownloadOpResultsDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
            if ((this.onBeginsyncDownloadOpResultsDataDelegate == null)) {
                this.onBeginsyncDownloadOpResultsDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadOpResultsData);
            }
            if ((this.onEndsyncDownloadOpResultsDataDelegate == null)) {
                this.onEndsyncDownloadOpResultsDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadOpResultsData);
            }
            if ((this.onsyncDownloadOpResultsDataCompletedDelegate == null)) {
                this.onsyncDownloadOpResultsDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadOpResultsDataCompleted);
            }
            // Seven entries, with the customer array second, matching the results adapter.
            base.InvokeAsync(this.onBeginsyncDownloadOpResultsDataDelegate, new object[] {
                        ClientUID,
                        CustomersUidArray,
                        NumRecords,
                        StartingIndex,
                        ModifiedSince,
                        SyncStartTime,
                        key}, this.onEndsyncDownloadOpResultsDataDelegate, this.onsyncDownloadOpResultsDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Details download sharing the seven-argument customer-array shape of the results
        /// download.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ZalvaNor.Core.ServiceReference.MobileWebService.BeginsyncDownloadOpResultsDetailsData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsyncDownloadOpResultsDetailsData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] ZalvaNor.Core.ServiceReference.MobileWebService.EndsyncDownloadOpResultsDetailsData(System.IAsyncResult result) {
            return base.Channel.EndsyncDownloadOpResultsDetailsData(result);
        }
        
        /// <summary>
        /// Reads the same seven slots as the results adapter; both must change together if the
        /// shared layout changes.
        /// </summary>
        private System.IAsyncResult OnBeginsyncDownloadOpResultsDetailsData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int ClientUID = ((int)(inValues[0]));
            int[] CustomersUidArray = ((int[])(inValues[1]));
            int NumRecords = ((int)(inValues[2]));
            int StartingIndex = ((int)(inValues[3]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[4]));
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[5]));
            string key = ((string)(inValues[6]));
            return ((MobileWebService)(this)).BeginsyncDownloadOpResultsDetailsData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the details bytes so the completion event arguments can expose them.
        /// </summary>
        private object[] OnEndsyncDownloadOpResultsDetailsData(System.IAsyncResult result) {
            byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadOpResultsDetailsData(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises the details completion event only when someone is subscribed; the outcome is
        /// otherwise lost.
        /// </summary>
        private void OnsyncDownloadOpResultsDetailsDataCompleted(object state) {
            if ((this.syncDownloadOpResultsDetailsDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.syncDownloadOpResultsDetailsDataCompleted(this, new syncDownloadOpResultsDetailsDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void syncDownloadOpResultsDetailsDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
            this.syncDownloadOpResultsDetailsDataAsync(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
        }
        
        /// <summary>
        /// Full overload for the details download; the shorter one above supplies null state.
        /// </summary>
        public void syncDownloadOpResultsDetailsDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
            if ((this.onBeginsyncDownloadOpResultsDetailsDataDelegate == null)) {
                this.onBeginsyncDownloadOpResultsDetailsDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadOpResultsDetailsData);
            }
            if ((this.onEndsyncDownloadOpResultsDetailsDataDelegate == null)) {
                this.onEndsyncDownloadOpResultsDetailsDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadOpResultsDetailsData);
            }
            if ((this.onsyncDownloadOpResultsDetailsDataCompletedDelegate == null)) {
                this.onsyncDownloadOpResultsDetailsDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadOpResultsDetailsDataCompleted);
            }
            // Packed in the order OnBeginsyncDownloadOpResultsDetailsData unboxes them.
            base.InvokeAsync(this.onBeginsyncDownloadOpResultsDetailsDataDelegate, new object[] {
                        ClientUID,
                        CustomersUidArray,
                        NumRecords,
                        StartingIndex,
                        ModifiedSince,
                        SyncStartTime,
                        key}, this.onEndsyncDownloadOpResultsDetailsDataDelegate, this.onsyncDownloadOpResultsDetailsDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Results-files download, again taking the customer array after ClientUID.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ZalvaNor.Core.ServiceReference.MobileWebService.BeginsyncDownloadOpResultsFilesData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsyncDownloadOpResultsFilesData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] ZalvaNor.Core.ServiceReference.MobileWebService.EndsyncDownloadOpResultsFilesData(System.IAsyncResult result) {
            return base.Channel.EndsyncDownloadOpResultsFilesData(result);
        }
        
        /// <summary>
        /// Seven-slot unpacking identical in layout to the other customer-array adapters in this
        /// class.
        /// </summary>
        private System.IAsyncResult OnBeginsyncDownloadOpResultsFilesData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int ClientUID = ((int)(inValues[0]));
            int[] CustomersUidArray = ((int[])(inValues[1]));
            int NumRecords = ((int)(inValues[2]));
            int StartingIndex = ((int)(inValues[3]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[4]));
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[5]));
            string key = ((string)(inValues[6]));
            return ((MobileWebService)(this)).BeginsyncDownloadOpResultsFilesData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the files payload as the single element of the result array.
        /// </summary>
        private object[] OnEndsyncDownloadOpResultsFilesData(System.IAsyncResult result) {
            byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadOpResultsFilesData(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Delivers the files outcome, including any Error from the End step, to subscribers of its
        /// completion event.
        /// </summary>
        private void OnsyncDownloadOpResultsFilesDataCompleted(object state) {
            if ((this.syncDownloadOpResultsFilesDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.syncDownloadOpResultsFilesDataCompleted(this, new syncDownloadOpResultsFilesDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void syncDownloadOpResultsFilesDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
            this.syncDownloadOpResultsFilesDataAsync(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
        }
        
        /// <summary>
        /// Starts the files download without waiting; any failure is reported through the
        /// completion event.
        /// </summary>
        public void syncDownloadOpResultsFilesDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
            if ((this.onBeginsyncDownloadOpResultsFilesDataDelegate == null)) {
                this.onBeginsyncDownloadOpResultsFilesDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadOpResultsFilesData);
            }
            if ((this.onEndsyncDownloadOpResultsFilesDataDelegate == null)) {
                this.onEndsyncDownloadOpResultsFilesDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadOpResultsFilesData);
            }
            if ((this.onsyncDownloadOpResultsFilesDataCompletedDelegate == null)) {
                this.onsyncDownloadOpResultsFilesDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadOpResultsFilesDataCompleted);
            }
            // Seven boxed values in the order the files adapter expects.
            base.InvokeAsync(this.onBeginsyncDownloadOpResultsFilesDataDelegate, new object[] {
                        ClientUID,
                        CustomersUidArray,
                        NumRecords,
                        StartingIndex,
                        ModifiedSince,
                        SyncStartTime,
                        key}, this.onEndsyncDownloadOpResultsFilesDataDelegate, this.onsyncDownloadOpResultsFilesDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Prefill-files download takes an extra bool refresh after key, so eight values precede
        /// the callback and asyncState.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ZalvaNor.Core.ServiceReference.MobileWebService.BeginsyncDownloadPrefillsFiles(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh, System.AsyncCallback callback, object asyncState) {
            // Passes refresh straight to the channel; this layer gives it no meaning of its own.
            return base.Channel.BeginsyncDownloadPrefillsFiles(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, refresh, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the prefill-files call and returns its bytes; it must receive the IAsyncResult from
        /// the matching Begin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] ZalvaNor.Core.ServiceReference.MobileWebService.EndsyncDownloadPrefillsFiles(System.IAsyncResult result) {
            return base.Channel.EndsyncDownloadPrefillsFiles(result);
        }
    }
}
