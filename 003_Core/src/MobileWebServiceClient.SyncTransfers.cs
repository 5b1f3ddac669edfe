public partial class MobileWebServiceClient : System.ServiceModel.ClientBase<MobileWebService>, MobileWebService {
    /// <summary>
    /// Unpacks the argument array that syncDownloadPrefillsFilesAsync builds, by position, so these
    /// seven indexes must match the order of that array initializer. A wrong type throws
    /// InvalidCastException, and a null where an int, DateTime or bool is expected throws
    /// NullReferenceException. Two ints or two DateTimes that trade places pass silently, though:
    /// NumRecords and StartingIndex swapped would still unbox without error.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadPrefillsFiles(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int NumRecords = ((int)(inValues[1]));
        int StartingIndex = ((int)(inValues[2]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
        string key = ((string)(inValues[5]));
        bool refresh = ((bool)(inValues[6]));
        // Calls Begin through the MobileWebService interface type and passes on ClientBase's
        // callback and state, so the base class can later run the end delegate for this same call.
        return ((MobileWebService)(this)).BeginsyncDownloadPrefillsFiles(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, refresh, callback, asyncState);
    }
    
    /// <summary>
    /// Runs when the begin call completes. ClientBase expects an object array back, so the single
    /// byte array result is wrapped as element 0. ClientBase catches an exception from the End call
    /// here and reports it as the Error of the completion event rather than throwing it to the
    /// caller.
    /// </summary>
    private object[] OnEndsyncDownloadPrefillsFiles(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadPrefillsFiles(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Receives the InvokeAsyncCompletedEventArgs that ClientBase posts through the synchronization
    /// context captured when InvokeAsync was called, so handlers run on that context. Results,
    /// Error, Cancelled and UserState are copied unchanged into the operation-specific event args.
    /// </summary>
    private void OnsyncDownloadPrefillsFilesCompleted(object state) {
        // With no handler attached, the result and any error are dropped, so a caller must
        // subscribe before the call completes to observe either.
        if ((this.syncDownloadPrefillsFilesCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadPrefillsFilesCompleted(this, new syncDownloadPrefillsFilesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    /// <remarks/>
    public void syncDownloadPrefillsFilesAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh) {
        // Convenience overload that passes null as userState, so handlers cannot tell overlapping
        // calls of this operation apart by UserState.
        this.syncDownloadPrefillsFilesAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, refresh, null);
    }
    
    /// <remarks/>
    public void syncDownloadPrefillsFilesAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh, object userState) {
        // The three delegates are created on first use and stored in instance fields, so later
        // calls on the same client reuse them instead of allocating new ones.
        if ((this.onBeginsyncDownloadPrefillsFilesDelegate == null)) {
            this.onBeginsyncDownloadPrefillsFilesDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadPrefillsFiles);
        }
        if ((this.onEndsyncDownloadPrefillsFilesDelegate == null)) {
            this.onEndsyncDownloadPrefillsFilesDelegate = new EndOperationDelegate(this.OnEndsyncDownloadPrefillsFiles);
        }
        if ((this.onsyncDownloadPrefillsFilesCompletedDelegate == null)) {
            this.onsyncDownloadPrefillsFilesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadPrefillsFilesCompleted);
        }
        // Boxes the arguments into an array in the order OnBeginsyncDownloadPrefillsFiles reads
        // them. ClientBase calls the begin delegate with this array, calls the end delegate when
        // the call finishes, then posts the completed callback with userState attached. Adding or
        // reordering a parameter means changing this initializer and the index reads together.
        base.InvokeAsync(this.onBeginsyncDownloadPrefillsFilesDelegate, new object[] {
                    ClientUID,
                    NumRecords,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key,
                    refresh}, this.onEndsyncDownloadPrefillsFilesDelegate, this.onsyncDownloadPrefillsFilesCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Explicit interface implementation that forwards straight to the ClientBase channel. The
    /// attribute hides it from default IntelliSense lists, and callers reach it only through a
    /// MobileWebService reference.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadSchedulesDetailsData(string ScheduleDetailsIDs, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadSchedulesDetailsData(ScheduleDetailsIDs, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Must receive the IAsyncResult returned by the matching Begin call; the byte array from the
    /// channel is passed on without inspection.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadSchedulesDetailsData(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadSchedulesDetailsData(result);
    }
    
    /// <summary>
    /// Takes six arguments, not the seven used for prefills files: there is no refresh flag, and
    /// index 0 is a string rather than an int. A null there therefore casts without error, unlike
    /// the int at index 0 of the other download operations.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadSchedulesDetailsData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        string ScheduleDetailsIDs = ((string)(inValues[0]));
        int NumRecords = ((int)(inValues[1]));
        int StartingIndex = ((int)(inValues[2]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
        string key = ((string)(inValues[5]));
        // The cast is needed because BeginsyncDownloadSchedulesDetailsData is implemented
        // explicitly above, so it is not reachable as a member of this class.
        return ((MobileWebService)(this)).BeginsyncDownloadSchedulesDetailsData(ScheduleDetailsIDs, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }
    
    /// <summary>
    /// Wraps the byte array as element 0 of the results that ClientBase hands to the completed
    /// callback, as the other End wrappers do.
    /// </summary>
    private object[] OnEndsyncDownloadSchedulesDetailsData(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadSchedulesDetailsData(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Raises syncDownloadSchedulesDetailsDataCompleted with the posted results, and does nothing
    /// when no handler is attached.
    /// </summary>
    private void OnsyncDownloadSchedulesDetailsDataCompleted(object state) {
        if ((this.syncDownloadSchedulesDetailsDataCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadSchedulesDetailsDataCompleted(this, new syncDownloadSchedulesDetailsDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    /// <remarks/>
    public void syncDownloadSchedulesDetailsDataAsync(string ScheduleDetailsIDs, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
        // Overload that passes null userState to the full version below.
        this.syncDownloadSchedulesDetailsDataAsync(ScheduleDetailsIDs, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
    }
    
    /// <remarks/>
    public void syncDownloadSchedulesDetailsDataAsync(string ScheduleDetailsIDs, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
        // Creates the begin, end and completion delegates for this operation once, then reuses
        // them from instance fields on later calls.
        if ((this.onBeginsyncDownloadSchedulesDetailsDataDelegate == null)) {
            this.onBeginsyncDownloadSchedulesDetailsDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadSchedulesDetailsData);
        }
        if ((this.onEndsyncDownloadSchedulesDetailsDataDelegate == null)) {
            this.onEndsyncDownloadSchedulesDetailsDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadSchedulesDetailsData);
        }
        if ((this.onsyncDownloadSchedulesDetailsDataCompletedDelegate == null)) {
            this.onsyncDownloadSchedulesDetailsDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadSchedulesDetailsDataCompleted);
        }
        // Worked trace: syncDownloadSchedulesDetailsDataAsync(s, 50, 100, a, b, k) builds {s, 50,
        // 100, a, b, k}. OnBeginsyncDownloadSchedulesDetailsData then reads index 1 as NumRecords
        // = 50 and index 2 as StartingIndex = 100, so the channel receives the values in the order
        // the caller gave them.
        base.InvokeAsync(this.onBeginsyncDownloadSchedulesDetailsDataDelegate, new object[] {
                    ScheduleDetailsIDs,
                    NumRecords,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key}, this.onEndsyncDownloadSchedulesDetailsDataDelegate, this.onsyncDownloadSchedulesDetailsDataCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Uses the shared download shape, also used for task drop-downs and models below: int
    /// ClientUID, NumRecords, StartingIndex, two DateTimes and key, with no refresh flag.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadTasksData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadTasksData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Ends the call started by BeginsyncDownloadTasksData and returns the channel's byte array
    /// unchanged.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadTasksData(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadTasksData(result);
    }
    
    /// <summary>
    /// Reads the six values at the positions syncDownloadTasksDataAsync packs them: 0 ClientUID, 1
    /// NumRecords, 2 StartingIndex, 3 ModifiedSince, 4 SyncStartTime, 5 key.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadTasksData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int NumRecords = ((int)(inValues[1]));
        int StartingIndex = ((int)(inValues[2]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
        string key = ((string)(inValues[5]));
        return ((MobileWebService)(this)).BeginsyncDownloadTasksData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }
    
    /// <summary>
    /// Packs the byte result into the one-element array that becomes e.Results in
    /// OnsyncDownloadTasksDataCompleted.
    /// </summary>
    private object[] OnEndsyncDownloadTasksData(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadTasksData(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Runs on the captured synchronization context and raises syncDownloadTasksDataCompleted only
    /// if a handler is attached.
    /// </summary>
    private void OnsyncDownloadTasksDataCompleted(object state) {
        if ((this.syncDownloadTasksDataCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadTasksDataCompleted(this, new syncDownloadTasksDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    /// <remarks/>
    public void syncDownloadTasksDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
        // Overload that passes null userState.
        this.syncDownloadTasksDataAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
    }
    
    /// <remarks/>
    public void syncDownloadTasksDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
        // Lazily creates the delegates for the tasks operation. Each operation keeps its own three
        // fields, so the operations do not share callbacks.
        if ((this.onBeginsyncDownloadTasksDataDelegate == null)) {
            this.onBeginsyncDownloadTasksDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadTasksData);
        }
        if ((this.onEndsyncDownloadTasksDataDelegate == null)) {
            this.onEndsyncDownloadTasksDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadTasksData);
        }
        if ((this.onsyncDownloadTasksDataCompletedDelegate == null)) {
            this.onsyncDownloadTasksDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadTasksDataCompleted);
        }
        // Hands ClientBase the boxed arguments together with the end delegate and completion
        // callback. This method returns as soon as InvokeAsync has started the call, and the
        // result arrives only through the completed event.
        base.InvokeAsync(this.onBeginsyncDownloadTasksDataDelegate, new object[] {
                    ClientUID,
                    NumRecords,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key}, this.onEndsyncDownloadTasksDataDelegate, this.onsyncDownloadTasksDataCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Same argument shape as the tasks download, sent to the drop-downs operation on the channel.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadTasksDropDownsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadTasksDropDownsData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadTasksDropDownsData(System.IAsyncResult result) {
        // Returns the channel's byte array for the drop-downs call matched by this IAsyncResult.
        return base.Channel.EndsyncDownloadTasksDropDownsData(result);
    }
    
    /// <summary>
    /// Index order must match the initializer in syncDownloadTasksDropDownsDataAsync, since a
    /// swapped pair of ints or DateTimes would not fail.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadTasksDropDownsData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int NumRecords = ((int)(inValues[1]));
        int StartingIndex = ((int)(inValues[2]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
        string key = ((string)(inValues[5]));
        return ((MobileWebService)(this)).BeginsyncDownloadTasksDropDownsData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }
    
    /// <summary>
    /// Wraps the result for ClientBase; OnsyncDownloadTasksDropDownsDataCompleted receives it in
    /// e.Results.
    /// </summary>
    private object[] OnEndsyncDownloadTasksDropDownsData(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadTasksDropDownsData(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Copies the completion data into syncDownloadTasksDropDownsDataCompletedEventArgs and skips
    /// the work when nobody listens.
    /// </summary>
    private void OnsyncDownloadTasksDropDownsDataCompleted(object state) {
        if ((this.syncDownloadTasksDropDownsDataCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadTasksDropDownsDataCompleted(this, new syncDownloadTasksDropDownsDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    /// <remarks/>
    public void syncDownloadTasksDropDownsDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
        // Overload that passes null userState.
        this.syncDownloadTasksDropDownsDataAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
    }
    
    /// <remarks/>
    public void syncDownloadTasksDropDownsDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
        // Creates the three delegates once per client instance.
        if ((this.onBeginsyncDownloadTasksDropDownsDataDelegate == null)) {
            this.onBeginsyncDownloadTasksDropDownsDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadTasksDropDownsData);
        }
        if ((this.onEndsyncDownloadTasksDropDownsDataDelegate == null)) {
            this.onEndsyncDownloadTasksDropDownsDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadTasksDropDownsData);
        }
        if ((this.onsyncDownloadTasksDropDownsDataCompletedDelegate == null)) {
            this.onsyncDownloadTasksDropDownsDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadTasksDropDownsDataCompleted);
        }
        // Starts the call through ClientBase with the arguments in the order
        // OnBeginsyncDownloadTasksDropDownsData expects.
        base.InvokeAsync(this.onBeginsyncDownloadTasksDropDownsDataDelegate, new object[] {
                    ClientUID,
                    NumRecords,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key}, this.onEndsyncDownloadTasksDropDownsDataDelegate, this.onsyncDownloadTasksDropDownsDataCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Forwards the models download to the channel, with the same parameters as the tasks download.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadModels(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadModels(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Completes the models download and returns its bytes.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadModels(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadModels(result);
    }
    
    /// <summary>
    /// Unpacks the models arguments by index, in the same positions as the other ClientUID-based
    /// downloads.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadModels(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int NumRecords = ((int)(inValues[1]));
        int StartingIndex = ((int)(inValues[2]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
        string key = ((string)(inValues[5]));
        return ((MobileWebService)(this)).BeginsyncDownloadModels(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }
    
    /// <summary>
    /// Single-element result array for ClientBase.
    /// </summary>
    private object[] OnEndsyncDownloadModels(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadModels(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Raises syncDownloadModelsCompleted only when a handler is attached; Error is set instead of
    /// a usable result when the End call threw.
    /// </summary>
    private void OnsyncDownloadModelsCompleted(object state) {
        if ((this.syncDownloadModelsCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadModelsCompleted(this, new syncDownloadModelsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    /// <remarks/>
    public void syncDownloadModelsAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
        // Overload that passes null userState.
        this.syncDownloadModelsAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
    }
    
    /// <remarks/>
    public void syncDownloadModelsAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
        // One-time delegate creation for the models operation.
        if ((this.onBeginsyncDownloadModelsDelegate == null)) {
            this.onBeginsyncDownloadModelsDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadModels);
        }
        if ((this.onEndsyncDownloadModelsDelegate == null)) {
            this.onEndsyncDownloadModelsDelegate = new EndOperationDelegate(this.OnEndsyncDownloadModels);
        }
        if ((this.onsyncDownloadModelsCompletedDelegate == null)) {
            this.onsyncDownloadModelsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadModelsCompleted);
        }
        // Boxes the six models arguments and starts the asynchronous call.
        base.InvokeAsync(this.onBeginsyncDownloadModelsDelegate, new object[] {
                    ClientUID,
                    NumRecords,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key}, this.onEndsyncDownloadModelsDelegate, this.onsyncDownloadModelsCompletedDelegate, userState);
    }
    
    /// <summary>
    /// The upload operations take a different shape: the byte payload comes first, then clientUID,
    /// a string syncID and key, with no paging or date arguments. A byte array is still returned.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncUploadChipsOnItemsHistory(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncUploadChipsOnItemsHistory(data, clientUID, syncID, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the channel's reply bytes for the history upload that matches this IAsyncResult.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncUploadChipsOnItemsHistory(System.IAsyncResult result) {
        return base.Channel.EndsyncUploadChipsOnItemsHistory(result);
    }
    
    /// <summary>
    /// Index 0 is the payload and indexes 2 and 3 are strings, so null is accepted for those
    /// without a cast failure; only index 1 must be a non-null int.
    /// </summary>
    private System.IAsyncResult OnBeginsyncUploadChipsOnItemsHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
        byte[] data = ((byte[])(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        string syncID = ((string)(inValues[2]));
        string key = ((string)(inValues[3]));
        return ((MobileWebService)(this)).BeginsyncUploadChipsOnItemsHistory(data, clientUID, syncID, key, callback, asyncState);
    }
    
    /// <summary>
    /// Wraps the reply bytes for the completed callback.
    /// </summary>
    private object[] OnEndsyncUploadChipsOnItemsHistory(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncUploadChipsOnItemsHistory(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Raises syncUploadChipsOnItemsHistoryCompleted with the reply, and does nothing when no
    /// handler is attached.
    /// </summary>
    private void OnsyncUploadChipsOnItemsHistoryCompleted(object state) {
        if ((this.syncUploadChipsOnItemsHistoryCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncUploadChipsOnItemsHistoryCompleted(this, new syncUploadChipsOnItemsHistoryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    /// <remarks/>
    public void syncUploadChipsOnItemsHistoryAsync(byte[] data, int clientUID, string syncID, string key) {
        // Overload that passes null userState.
        this.syncUploadChipsOnItemsHistoryAsync(data, clientUID, syncID, key, null);
    }
    
    /// <remarks/>
    public void syncUploadChipsOnItemsHistoryAsync(byte[] data, int clientUID, string syncID, string key, object userState) {
        // Caches the history-upload delegates on first use.
        if ((this.onBeginsyncUploadChipsOnItemsHistoryDelegate == null)) {
            this.onBeginsyncUploadChipsOnItemsHistoryDelegate = new BeginOperationDelegate(this.OnBeginsyncUploadChipsOnItemsHistory);
        }
        if ((this.onEndsyncUploadChipsOnItemsHistoryDelegate == null)) {
            this.onEndsyncUploadChipsOnItemsHistoryDelegate = new EndOperationDelegate(this.OnEndsyncUploadChipsOnItemsHistory);
        }
        if ((this.onsyncUploadChipsOnItemsHistoryCompletedDelegate == null)) {
            this.onsyncUploadChipsOnItemsHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncUploadChipsOnItemsHistoryCompleted);
        }
        // The payload array goes into the argument array by reference, not copied, and
        // OnBeginsyncUploadChipsOnItemsHistory reads it back from index 0.
        base.InvokeAsync(this.onBeginsyncUploadChipsOnItemsHistoryDelegate, new object[] {
                    data,
                    clientUID,
                    syncID,
                    key}, this.onEndsyncUploadChipsOnItemsHistoryDelegate, this.onsyncUploadChipsOnItemsHistoryCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Same four-argument upload shape as the history upload, routed to the updates operation.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncUploadChipsOnItemsUpdates(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncUploadChipsOnItemsUpdates(data, clientUID, syncID, key, callback, asyncState);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncUploadChipsOnItemsUpdates(System.IAsyncResult result) {
        // Ends the updates upload and returns the channel's byte reply.
        return base.Channel.EndsyncUploadChipsOnItemsUpdates(result);
    }
    
    /// <summary>
    /// Reads data, clientUID, syncID and key in the order syncUploadChipsOnItemsUpdatesAsync packs
    /// them.
    /// </summary>
    private System.IAsyncResult OnBeginsyncUploadChipsOnItemsUpdates(object[] inValues, System.AsyncCallback callback, object asyncState) {
        byte[] data = ((byte[])(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        string syncID = ((string)(inValues[2]));
        string key = ((string)(inValues[3]));
        return ((MobileWebService)(this)).BeginsyncUploadChipsOnItemsUpdates(data, clientUID, syncID, key, callback, asyncState);
    }
    
    /// <summary>
    /// Result wrapping for ClientBase, as with the other uploads.
    /// </summary>
    private object[] OnEndsyncUploadChipsOnItemsUpdates(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncUploadChipsOnItemsUpdates(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Raises syncUploadChipsOnItemsUpdatesCompleted when a handler is attached.
    /// </summary>
    private void OnsyncUploadChipsOnItemsUpdatesCompleted(object state) {
        if ((this.syncUploadChipsOnItemsUpdatesCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncUploadChipsOnItemsUpdatesCompleted(this, new syncUploadChipsOnItemsUpdatesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    /// <remarks/>
    public void syncUploadChipsOnItemsUpdatesAsync(byte[] data, int clientUID, string syncID, string key) {
        // Overload that passes null userState.
        this.syncUploadChipsOnItemsUpdatesAsync(data, clientUID, syncID, key, null);
    }
    
    /// <remarks/>
    public void syncUploadChipsOnItemsUpdatesAsync(byte[] data, int clientUID, string syncID, string key, object userState) {
        // Creates the updates-upload delegates once per client.
        if ((this.onBeginsyncUploadChipsOnItemsUpdatesDelegate == null)) {
            this.onBeginsyncUploadChipsOnItemsUpdatesDelegate = new BeginOperationDelegate(this.OnBeginsyncUploadChipsOnItemsUpdates);
        }
        if ((this.onEndsyncUploadChipsOnItemsUpdatesDelegate == null)) {
            this.onEndsyncUploadChipsOnItemsUpdatesDelegate = new EndOperationDelegate(this.OnEndsyncUploadChipsOnItemsUpdates);
        }
        if ((this.onsyncUploadChipsOnItemsUpdatesCompletedDelegate == null)) {
            this.onsyncUploadChipsOnItemsUpdatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncUploadChipsOnItemsUpdatesCompleted);
        }
        // Starts the updates upload through ClientBase with the four boxed arguments.
        base.InvokeAsync(this.onBeginsyncUploadChipsOnItemsUpdatesDelegate, new object[] {
                    data,
                    clientUID,
                    syncID,
                    key}, this.onEndsyncUploadChipsOnItemsUpdatesDelegate, this.onsyncUploadChipsOnItemsUpdatesCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Forwards the file upload to the channel with the same four-argument shape as the other sync
    /// uploads.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncUploadFiles(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncUploadFiles(data, clientUID, syncID, key, callback, asyncState);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncUploadFiles(System.IAsyncResult result) {
        // Returns the reply bytes for the file upload.
        return base.Channel.EndsyncUploadFiles(result);
    }
    
    /// <summary>
    /// The unpack order must match the initializer in syncUploadFilesAsync; data and key are both
    /// reference types but of different types, so swapping them would throw here.
    /// </summary>
    private System.IAsyncResult OnBeginsyncUploadFiles(object[] inValues, System.AsyncCallback callback, object asyncState) {
        byte[] data = ((byte[])(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        string syncID = ((string)(inValues[2]));
        string key = ((string)(inValues[3]));
        return ((MobileWebService)(this)).BeginsyncUploadFiles(data, clientUID, syncID, key, callback, asyncState);
    }
    
    /// <summary>
    /// Wraps the reply bytes for the completed callback.
    /// </summary>
    private object[] OnEndsyncUploadFiles(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncUploadFiles(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Raises syncUploadFilesCompleted with the reply when a handler is attached.
    /// </summary>
    private void OnsyncUploadFilesCompleted(object state) {
        if ((this.syncUploadFilesCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncUploadFilesCompleted(this, new syncUploadFilesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    /// <remarks/>
    public void syncUploadFilesAsync(byte[] data, int clientUID, string syncID, string key) {
        // Overload that passes null userState.
        this.syncUploadFilesAsync(data, clientUID, syncID, key, null);
    }
    
    /// <remarks/>
    public void syncUploadFilesAsync(byte[] data, int clientUID, string syncID, string key, object userState) {
        // Lazily creates the file-upload delegates.
        if ((this.onBeginsyncUploadFilesDelegate == null)) {
            this.onBeginsyncUploadFilesDelegate = new BeginOperationDelegate(this.OnBeginsyncUploadFiles);
        }
        if ((this.onEndsyncUploadFilesDelegate == null)) {
            this.onEndsyncUploadFilesDelegate = new EndOperationDelegate(this.OnEndsyncUploadFiles);
        }
        if ((this.onsyncUploadFilesCompletedDelegate == null)) {
            this.onsyncUploadFilesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncUploadFilesCompleted);
        }
        // Starts the file upload via ClientBase.InvokeAsync.
        base.InvokeAsync(this.onBeginsyncUploadFilesDelegate, new object[] {
                    data,
                    clientUID,
                    syncID,
                    key}, this.onEndsyncUploadFilesDelegate, this.onsyncUploadFilesCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Has an argument order unlike the sync uploads: clientUID, fileName, data, the SoF flag and
    /// key. It returns bool rather than a byte array.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginuploadDataStream(int clientUID, string fileName, byte[] data, bool SoF, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginuploadDataStream(clientUID, fileName, data, SoF, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the channel's bool for the matching Begin call.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    bool MobileWebService.EnduploadDataStream(System.IAsyncResult result) {
        return base.Channel.EnduploadDataStream(result);
    }
    
    /// <summary>
    /// Index 2, not 0, holds the bytes here; copying the unpack order from the sync uploads would
    /// fail the cast on index 0.
    /// </summary>
    private System.IAsyncResult OnBeginuploadDataStream(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int clientUID = ((int)(inValues[0]));
        string fileName = ((string)(inValues[1]));
        byte[] data = ((byte[])(inValues[2]));
        bool SoF = ((bool)(inValues[3]));
        string key = ((string)(inValues[4]));
        return ((MobileWebService)(this)).BeginuploadDataStream(clientUID, fileName, data, SoF, key, callback, asyncState);
    }
    
    /// <summary>
    /// Boxes the bool into element 0, so e.Results carries a boxed bool rather than a byte array.
    /// </summary>
    private object[] OnEnduploadDataStream(System.IAsyncResult result) {
        bool retVal = ((MobileWebService)(this)).EnduploadDataStream(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Raises uploadDataStreamCompleted with the boxed bool result when a handler is attached.
    /// </summary>
    private void OnuploadDataStreamCompleted(object state) {
        if ((this.uploadDataStreamCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.uploadDataStreamCompleted(this, new uploadDataStreamCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
}
