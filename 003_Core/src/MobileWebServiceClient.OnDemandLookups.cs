public partial class MobileWebServiceClient : System.ServiceModel.ClientBase<MobileWebService>, MobileWebService {
    
    /// <summary>
    /// Begin half of the adapter pair that ClientBase.InvokeAsync calls for
    /// getOperationTasksByOperationID. It unpacks the object array built by
    /// getOperationTasksByOperationIDAsync and starts the request through the service contract.
    /// </summary>
    private System.IAsyncResult OnBegingetOperationTasksByOperationID(object[] inValues, System.AsyncCallback callback, object asyncState) {
        // The array is positional: index 0 is the operation ID, 1 the client UID and 2 the
        // security value, in the same order getOperationTasksByOperationIDAsync packs them. If one
        // side changes order without the other, these unboxing casts throw InvalidCastException.
        int OperationID = ((int)(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        string securityValue = ((string)(inValues[2]));
        // Casting this to MobileWebService reaches the explicit interface implementation of the
        // Begin method, which forwards to base.Channel in the same way as the implementations
        // further down this class.
        return ((MobileWebService)(this)).BegingetOperationTasksByOperationID(OperationID, clientUID, securityValue, callback, asyncState);
    }
    
    /// <summary>
    /// End half of the adapter pair. It finishes the request and wraps the returned byte array in a
    /// one-element object array, which InvokeAsync hands on as the Results of the completed-event
    /// arguments.
    /// </summary>
    private object[] OnEndgetOperationTasksByOperationID(System.IAsyncResult result) {
        // A fault from the service or the channel surfaces as an exception here. InvokeAsync
        // catches it and reports it through the Error property of the completed event instead of
        // throwing to whoever started the call.
        byte[] retVal = ((MobileWebService)(this)).EndgetOperationTasksByOperationID(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// InvokeAsync posts this callback when the request ends. If a synchronization context such as
    /// a UI thread was captured when the call started, handlers run on that context rather than on
    /// the I/O completion thread.
    /// </summary>
    private void OngetOperationTasksByOperationIDCompleted(object state) {
        // With no subscriber the outcome, including any error, is dropped without notice, although
        // the request has still gone to the service.
        if ((this.getOperationTasksByOperationIDCompleted != null)) {
            // The posted state is the InvokeAsyncCompletedEventArgs that ClientBase builds,
            // holding the Results array from OnEndgetOperationTasksByOperationID together with the
            // error, the cancelled flag and the user state.
            System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
            // Re-wraps the generic arguments in the operation-specific event arguments type,
            // passing the same Results array, error, cancelled flag and user state unchanged.
            this.getOperationTasksByOperationIDCompleted(this, new getOperationTasksByOperationIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    /// <summary>
    /// Convenience overload that passes a null user state. Handlers of overlapping calls started
    /// this way cannot tell them apart by UserState.
    /// </summary>
    public void getOperationTasksByOperationIDAsync(int OperationID, int clientUID, string securityValue) {
        this.getOperationTasksByOperationIDAsync(OperationID, clientUID, securityValue, null);
    }
    
    /// <summary>
    /// Event-based entry point that returns at once. The outcome arrives later through the
    /// getOperationTasksByOperationIDCompleted event, never as a return value.
    /// </summary>
    public void getOperationTasksByOperationIDAsync(int OperationID, int clientUID, string securityValue, object userState) {
        // The three delegates are built only on the first call and cached in fields, so later
        // calls reuse the same delegate instances.
        if ((this.onBegingetOperationTasksByOperationIDDelegate == null)) {
            this.onBegingetOperationTasksByOperationIDDelegate = new System.ServiceModel.ClientBase<MobileWebService>.BeginOperationDelegate(this.OnBegingetOperationTasksByOperationID);
        }
        if ((this.onEndgetOperationTasksByOperationIDDelegate == null)) {
            this.onEndgetOperationTasksByOperationIDDelegate = new System.ServiceModel.ClientBase<MobileWebService>.EndOperationDelegate(this.OnEndgetOperationTasksByOperationID);
        }
        if ((this.ongetOperationTasksByOperationIDCompletedDelegate == null)) {
            this.ongetOperationTasksByOperationIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetOperationTasksByOperationIDCompleted);
        }
        // The argument order in this array must match the indexes read in
        // OnBegingetOperationTasksByOperationID. The userState travels untouched to the completed
        // event, so a caller can match each response to its request.
        base.InvokeAsync(this.onBegingetOperationTasksByOperationIDDelegate, new object[] {
                    OperationID,
                    clientUID,
                    securityValue}, this.onEndgetOperationTasksByOperationIDDelegate, this.ongetOperationTasksByOperationIDCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Explicit implementation of the contract's Begin method. It forwards straight to the channel
    /// proxy that ClientBase creates, which is where the request actually leaves the client.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegingetTasksByTaskIDs(int[] taskIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
        // The callback and asyncState are passed through unchanged. When InvokeAsync is the
        // caller, they are its own completion callback and bookkeeping state.
        return base.Channel.BegingetTasksByTaskIDs(taskIDs, clientUID, securityValue, callback, asyncState);
    }
    
    /// <summary>
    /// Matching End method. It must receive the IAsyncResult returned by the Begin call above, and
    /// it returns the channel's byte array as is, since nothing in this class decodes it.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndgetTasksByTaskIDs(System.IAsyncResult result) {
        return base.Channel.EndgetTasksByTaskIDs(result);
    }
    
    /// <summary>
    /// Same Begin-adapter pattern as the operation-tasks lookup, but the first slot holds an array
    /// of task IDs instead of a single ID.
    /// </summary>
    private System.IAsyncResult OnBegingetTasksByTaskIDs(object[] inValues, System.AsyncCallback callback, object asyncState) {
        // Unlike the int slots, this reference cast accepts null, so a null taskIDs array passes
        // through to the service call unchanged. An empty array is also forwarded without any
        // check.
        int[] taskIDs = ((int[])(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        string securityValue = ((string)(inValues[2]));
        return ((MobileWebService)(this)).BegingetTasksByTaskIDs(taskIDs, clientUID, securityValue, callback, asyncState);
    }
    
    /// <summary>
    /// Wraps the byte array result for InvokeAsync. The event arguments later read it from Results
    /// index 0.
    /// </summary>
    private object[] OnEndgetTasksByTaskIDs(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndgetTasksByTaskIDs(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Raises getTasksByTaskIDsCompleted on the captured context, or does nothing if no handler is
    /// attached.
    /// </summary>
    private void OngetTasksByTaskIDsCompleted(object state) {
        if ((this.getTasksByTaskIDsCompleted != null)) {
            System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
            this.getTasksByTaskIDsCompleted(this, new getTasksByTaskIDsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void getTasksByTaskIDsAsync(int[] taskIDs, int clientUID, string securityValue) {
        this.getTasksByTaskIDsAsync(taskIDs, clientUID, securityValue, null);
    }
    
    /// <summary>
    /// Lazily creates and caches the begin, end and completion delegates, then hands the packed
    /// arguments to InvokeAsync. The taskIDs array is stored by reference in the object array, not
    /// copied.
    /// </summary>
    public void getTasksByTaskIDsAsync(int[] taskIDs, int clientUID, string securityValue, object userState) {
        if ((this.onBegingetTasksByTaskIDsDelegate == null)) {
            this.onBegingetTasksByTaskIDsDelegate = new System.ServiceModel.ClientBase<MobileWebService>.BeginOperationDelegate(this.OnBegingetTasksByTaskIDs);
        }
        if ((this.onEndgetTasksByTaskIDsDelegate == null)) {
            this.onEndgetTasksByTaskIDsDelegate = new System.ServiceModel.ClientBase<MobileWebService>.EndOperationDelegate(this.OnEndgetTasksByTaskIDs);
        }
        if ((this.ongetTasksByTaskIDsCompletedDelegate == null)) {
            this.ongetTasksByTaskIDsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetTasksByTaskIDsCompleted);
        }
        base.InvokeAsync(this.onBegingetTasksByTaskIDsDelegate, new object[] {
                    taskIDs,
                    clientUID,
                    securityValue}, this.onEndgetTasksByTaskIDsDelegate, this.ongetTasksByTaskIDsCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Forwards the item-results request to the channel. The argument order here is item UID,
    /// client UID, security value, the same as the public async method.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegingetOpResultsByItemUID(int ItemUID, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegingetOpResultsByItemUID(ItemUID, clientUID, securityValue, callback, asyncState);
    }
    
    /// <summary>
    /// Returns the byte array produced by the channel for this item-results request.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndgetOpResultsByItemUID(System.IAsyncResult result) {
        return base.Channel.EndgetOpResultsByItemUID(result);
    }
    
    /// <summary>
    /// Unpacks the item UID, client UID and security value in the order getOpResultsByItemUIDAsync
    /// packed them.
    /// </summary>
    private System.IAsyncResult OnBegingetOpResultsByItemUID(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ItemUID = ((int)(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        string securityValue = ((string)(inValues[2]));
        return ((MobileWebService)(this)).BegingetOpResultsByItemUID(ItemUID, clientUID, securityValue, callback, asyncState);
    }
    
    /// <summary>
    /// A single-element array is enough because this operation has one return value and no out
    /// parameters.
    /// </summary>
    private object[] OnEndgetOpResultsByItemUID(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndgetOpResultsByItemUID(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Raises getOpResultsByItemUIDCompleted with the result, error, cancelled flag and user state
    /// from ClientBase.
    /// </summary>
    private void OngetOpResultsByItemUIDCompleted(object state) {
        if ((this.getOpResultsByItemUIDCompleted != null)) {
            System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
            this.getOpResultsByItemUIDCompleted(this, new getOpResultsByItemUIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void getOpResultsByItemUIDAsync(int ItemUID, int clientUID, string securityValue) {
        this.getOpResultsByItemUIDAsync(ItemUID, clientUID, securityValue, null);
    }
    
    /// <summary>
    /// Starts the item-results request without blocking. The outcome, including failures, arrives
    /// only through getOpResultsByItemUIDCompleted.
    /// </summary>
    public void getOpResultsByItemUIDAsync(int ItemUID, int clientUID, string securityValue, object userState) {
        if ((this.onBegingetOpResultsByItemUIDDelegate == null)) {
            this.onBegingetOpResultsByItemUIDDelegate = new System.ServiceModel.ClientBase<MobileWebService>.BeginOperationDelegate(this.OnBegingetOpResultsByItemUID);
        }
        if ((this.onEndgetOpResultsByItemUIDDelegate == null)) {
            this.onEndgetOpResultsByItemUIDDelegate = new System.ServiceModel.ClientBase<MobileWebService>.EndOperationDelegate(this.OnEndgetOpResultsByItemUID);
        }
        if ((this.ongetOpResultsByItemUIDCompletedDelegate == null)) {
            this.ongetOpResultsByItemUIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetOpResultsByItemUIDCompleted);
        }
        base.InvokeAsync(this.onBegingetOpResultsByItemUIDDelegate, new object[] {
                    ItemUID,
                    clientUID,
                    securityValue}, this.onEndgetOpResultsByItemUIDDelegate, this.ongetOpResultsByItemUIDCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Forwards the completed-work request to the channel. OpResultsGUID stays a string throughout
    /// this class and is never parsed, so any text, including null, is passed on as given.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegingetCompletedWorkDataByOpResultsGUID(string OpResultsGUID, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegingetCompletedWorkDataByOpResultsGUID(OpResultsGUID, clientUID, securityValue, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndgetCompletedWorkDataByOpResultsGUID(System.IAsyncResult result) {
        return base.Channel.EndgetCompletedWorkDataByOpResultsGUID(result);
    }
    
    /// <summary>
    /// Slot 0 is read as a string here, matching the string that
    /// getCompletedWorkDataByOpResultsGUIDAsync puts first.
    /// </summary>
    private System.IAsyncResult OnBegingetCompletedWorkDataByOpResultsGUID(object[] inValues, System.AsyncCallback callback, object asyncState) {
        string OpResultsGUID = ((string)(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        string securityValue = ((string)(inValues[2]));
        return ((MobileWebService)(this)).BegingetCompletedWorkDataByOpResultsGUID(OpResultsGUID, clientUID, securityValue, callback, asyncState);
    }
    
    /// <summary>
    /// Wraps the returned byte array as the sole entry of Results.
    /// </summary>
    private object[] OnEndgetCompletedWorkDataByOpResultsGUID(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndgetCompletedWorkDataByOpResultsGUID(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Raises getCompletedWorkDataByOpResultsGUIDCompleted, or drops the outcome when nothing is
    /// subscribed.
    /// </summary>
    private void OngetCompletedWorkDataByOpResultsGUIDCompleted(object state) {
        if ((this.getCompletedWorkDataByOpResultsGUIDCompleted != null)) {
            System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
            this.getCompletedWorkDataByOpResultsGUIDCompleted(this, new getCompletedWorkDataByOpResultsGUIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void getCompletedWorkDataByOpResultsGUIDAsync(string OpResultsGUID, int clientUID, string securityValue) {
        this.getCompletedWorkDataByOpResultsGUIDAsync(OpResultsGUID, clientUID, securityValue, null);
    }
    
    /// <summary>
    /// Same lazy delegate caching and InvokeAsync hand-off as the other operations, with the GUID
    /// string, client UID and security value as arguments.
    /// </summary>
    public void getCompletedWorkDataByOpResultsGUIDAsync(string OpResultsGUID, int clientUID, string securityValue, object userState) {
        if ((this.onBegingetCompletedWorkDataByOpResultsGUIDDelegate == null)) {
            this.onBegingetCompletedWorkDataByOpResultsGUIDDelegate = new System.ServiceModel.ClientBase<MobileWebService>.BeginOperationDelegate(this.OnBegingetCompletedWorkDataByOpResultsGUID);
        }
        if ((this.onEndgetCompletedWorkDataByOpResultsGUIDDelegate == null)) {
            this.onEndgetCompletedWorkDataByOpResultsGUIDDelegate = new System.ServiceModel.ClientBase<MobileWebService>.EndOperationDelegate(this.OnEndgetCompletedWorkDataByOpResultsGUID);
        }
        if ((this.ongetCompletedWorkDataByOpResultsGUIDCompletedDelegate == null)) {
            this.ongetCompletedWorkDataByOpResultsGUIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetCompletedWorkDataByOpResultsGUIDCompleted);
        }
        base.InvokeAsync(this.onBegingetCompletedWorkDataByOpResultsGUIDDelegate, new object[] {
                    OpResultsGUID,
                    clientUID,
                    securityValue}, this.onEndgetCompletedWorkDataByOpResultsGUIDDelegate, this.ongetCompletedWorkDataByOpResultsGUIDCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Unlike the lookups above, this search takes a single string and no client UID or security
    /// value, so only one value goes on the channel call.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsearchItemsByItemUIDs(string ItemUID_CSV, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsearchItemsByItemUIDs(ItemUID_CSV, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsearchItemsByItemUIDs(System.IAsyncResult result) {
        return base.Channel.EndsearchItemsByItemUIDs(result);
    }
    
    /// <summary>
    /// The inValues array has length 1 for this operation, so only index 0 is read.
    /// </summary>
    private System.IAsyncResult OnBeginsearchItemsByItemUIDs(object[] inValues, System.AsyncCallback callback, object asyncState) {
        string ItemUID_CSV = ((string)(inValues[0]));
        return ((MobileWebService)(this)).BeginsearchItemsByItemUIDs(ItemUID_CSV, callback, asyncState);
    }
    
    /// <summary>
    /// Wraps the search result bytes for the completed event.
    /// </summary>
    private object[] OnEndsearchItemsByItemUIDs(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsearchItemsByItemUIDs(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Raises searchItemsByItemUIDsCompleted on the captured context when a handler is attached.
    /// </summary>
    private void OnsearchItemsByItemUIDsCompleted(object state) {
        if ((this.searchItemsByItemUIDsCompleted != null)) {
            System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
            this.searchItemsByItemUIDsCompleted(this, new searchItemsByItemUIDsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void searchItemsByItemUIDsAsync(string ItemUID_CSV) {
        this.searchItemsByItemUIDsAsync(ItemUID_CSV, null);
    }
    
    /// <summary>
    /// Packs the single ItemUID_CSV string, passed through without splitting or validation, and
    /// starts the request through InvokeAsync.
    /// </summary>
    public void searchItemsByItemUIDsAsync(string ItemUID_CSV, object userState) {
        if ((this.onBeginsearchItemsByItemUIDsDelegate == null)) {
            this.onBeginsearchItemsByItemUIDsDelegate = new System.ServiceModel.ClientBase<MobileWebService>.BeginOperationDelegate(this.OnBeginsearchItemsByItemUIDs);
        }
        if ((this.onEndsearchItemsByItemUIDsDelegate == null)) {
            this.onEndsearchItemsByItemUIDsDelegate = new System.ServiceModel.ClientBase<MobileWebService>.EndOperationDelegate(this.OnEndsearchItemsByItemUIDs);
        }
        if ((this.onsearchItemsByItemUIDsCompletedDelegate == null)) {
            this.onsearchItemsByItemUIDsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsearchItemsByItemUIDsCompleted);
        }
        base.InvokeAsync(this.onBeginsearchItemsByItemUIDsDelegate, new object[] {
                    ItemUID_CSV}, this.onEndsearchItemsByItemUIDsDelegate, this.onsearchItemsByItemUIDsCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Takes only an item UID, with no client UID or security value, and forwards it to the
    /// channel.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegingetCompleteItemByItemUID(int ItemUID, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegingetCompleteItemByItemUID(ItemUID, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndgetCompleteItemByItemUID(System.IAsyncResult result) {
        return base.Channel.EndgetCompleteItemByItemUID(result);
    }
    
    /// <summary>
    /// Unboxes the lone int argument. It always comes from getCompleteItemByItemUIDAsync as a boxed
    /// int, so the cast cannot meet null.
    /// </summary>
    private System.IAsyncResult OnBegingetCompleteItemByItemUID(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ItemUID = ((int)(inValues[0]));
        return ((MobileWebService)(this)).BegingetCompleteItemByItemUID(ItemUID, callback, asyncState);
    }
    
    /// <summary>
    /// Wraps the complete-item byte array result.
    /// </summary>
    private object[] OnEndgetCompleteItemByItemUID(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndgetCompleteItemByItemUID(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Raises getCompleteItemByItemUIDCompleted with the posted completion state.
    /// </summary>
    private void OngetCompleteItemByItemUIDCompleted(object state) {
        if ((this.getCompleteItemByItemUIDCompleted != null)) {
            System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
            this.getCompleteItemByItemUIDCompleted(this, new getCompleteItemByItemUIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void getCompleteItemByItemUIDAsync(int ItemUID) {
        this.getCompleteItemByItemUIDAsync(ItemUID, null);
    }
    
    /// <summary>
    /// One-argument operation: the object array carries only the item UID.
    /// </summary>
    public void getCompleteItemByItemUIDAsync(int ItemUID, object userState) {
        if ((this.onBegingetCompleteItemByItemUIDDelegate == null)) {
            this.onBegingetCompleteItemByItemUIDDelegate = new System.ServiceModel.ClientBase<MobileWebService>.BeginOperationDelegate(this.OnBegingetCompleteItemByItemUID);
        }
        if ((this.onEndgetCompleteItemByItemUIDDelegate == null)) {
            this.onEndgetCompleteItemByItemUIDDelegate = new System.ServiceModel.ClientBase<MobileWebService>.EndOperationDelegate(this.OnEndgetCompleteItemByItemUID);
        }
        if ((this.ongetCompleteItemByItemUIDCompletedDelegate == null)) {
            this.ongetCompleteItemByItemUIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetCompleteItemByItemUIDCompleted);
        }
        base.InvokeAsync(this.onBegingetCompleteItemByItemUIDDelegate, new object[] {
                    ItemUID}, this.onEndgetCompleteItemByItemUIDDelegate, this.ongetCompleteItemByItemUIDCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Forwards the chip ID and client UID. Unlike the other lookups, this operation's End method
    /// returns a string instead of a byte array.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegingetItemUIDbyChipID(string chipID, int clientUID, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegingetItemUIDbyChipID(chipID, clientUID, callback, asyncState);
    }
    
    /// <summary>
    /// Returns the string from the channel, so Results index 0 in the completed event holds a
    /// string rather than a byte array.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    string MobileWebService.EndgetItemUIDbyChipID(System.IAsyncResult result) {
        return base.Channel.EndgetItemUIDbyChipID(result);
    }
    
    /// <summary>
    /// Two slots only: index 0 is the chip ID string and index 1 the client UID.
    /// </summary>
    private System.IAsyncResult OnBegingetItemUIDbyChipID(object[] inValues, System.AsyncCallback callback, object asyncState) {
        string chipID = ((string)(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        return ((MobileWebService)(this)).BegingetItemUIDbyChipID(chipID, clientUID, callback, asyncState);
    }
    
    /// <summary>
    /// The string result is wrapped as-is; a null reply from the service becomes a null entry in
    /// Results.
    /// </summary>
    private object[] OnEndgetItemUIDbyChipID(System.IAsyncResult result) {
        string retVal = ((MobileWebService)(this)).EndgetItemUIDbyChipID(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Raises getItemUIDbyChipIDCompleted with the string-bearing Results array.
    /// </summary>
    private void OngetItemUIDbyChipIDCompleted(object state) {
        if ((this.getItemUIDbyChipIDCompleted != null)) {
            System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
            this.getItemUIDbyChipIDCompleted(this, new getItemUIDbyChipIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void getItemUIDbyChipIDAsync(string chipID, int clientUID) {
        this.getItemUIDbyChipIDAsync(chipID, clientUID, null);
    }
    
    /// <summary>
    /// Packs the chip ID and client UID in the order OnBegingetItemUIDbyChipID unpacks them, then
    /// starts the request.
    /// </summary>
    public void getItemUIDbyChipIDAsync(string chipID, int clientUID, object userState) {
        if ((this.onBegingetItemUIDbyChipIDDelegate == null)) {
            this.onBegingetItemUIDbyChipIDDelegate = new System.ServiceModel.ClientBase<MobileWebService>.BeginOperationDelegate(this.OnBegingetItemUIDbyChipID);
        }
        if ((this.onEndgetItemUIDbyChipIDDelegate == null)) {
            this.onEndgetItemUIDbyChipIDDelegate = new System.ServiceModel.ClientBase<MobileWebService>.EndOperationDelegate(this.OnEndgetItemUIDbyChipID);
        }
        if ((this.ongetItemUIDbyChipIDCompletedDelegate == null)) {
            this.ongetItemUIDbyChipIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetItemUIDbyChipIDCompleted);
        }
        base.InvokeAsync(this.onBegingetItemUIDbyChipIDDelegate, new object[] {
                    chipID,
                    clientUID}, this.onEndgetItemUIDbyChipIDDelegate, this.ongetItemUIDbyChipIDCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Parameter order differs from the other operations here: client UID first, then a DateTime
    /// filter and a string named key, with no security value.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegingetClientsCustomers(int ClientUID, System.DateTime ModifiedSince, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegingetClientsCustomers(ClientUID, ModifiedSince, key, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndgetClientsCustomers(System.IAsyncResult result) {
        return base.Channel.EndgetClientsCustomers(result);
    }
    
    /// <summary>
    /// Slot 1 must hold a boxed System.DateTime exactly. Unboxing a boxed value of any other type
    /// throws InvalidCastException, and since the public method takes a DateTime, that always holds
    /// when the call goes through getClientsCustomersAsync.
    /// </summary>
    private System.IAsyncResult OnBegingetClientsCustomers(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[1]));
        string key = ((string)(inValues[2]));
        return ((MobileWebService)(this)).BegingetClientsCustomers(ClientUID, ModifiedSince, key, callback, asyncState);
    }
    
    /// <summary>
    /// Wraps the customers byte array result.
    /// </summary>
    private object[] OnEndgetClientsCustomers(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndgetClientsCustomers(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Raises getClientsCustomersCompleted with the posted completion state.
    /// </summary>
    private void OngetClientsCustomersCompleted(object state) {
        if ((this.getClientsCustomersCompleted != null)) {
            System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
            this.getClientsCustomersCompleted(this, new getClientsCustomersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void getClientsCustomersAsync(int ClientUID, System.DateTime ModifiedSince, string key) {
        this.getClientsCustomersAsync(ClientUID, ModifiedSince, key, null);
    }
    
    /// <summary>
    /// ModifiedSince is boxed into the object array as given, with no conversion of its Kind or
    /// time zone in this class.
    /// </summary>
    public void getClientsCustomersAsync(int ClientUID, System.DateTime ModifiedSince, string key, object userState) {
        if ((this.onBegingetClientsCustomersDelegate == null)) {
            this.onBegingetClientsCustomersDelegate = new System.ServiceModel.ClientBase<MobileWebService>.BeginOperationDelegate(this.OnBegingetClientsCustomers);
        }
        if ((this.onEndgetClientsCustomersDelegate == null)) {
            this.onEndgetClientsCustomersDelegate = new System.ServiceModel.ClientBase<MobileWebService>.EndOperationDelegate(this.OnEndgetClientsCustomers);
        }
        if ((this.ongetClientsCustomersCompletedDelegate == null)) {
            this.ongetClientsCustomersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetClientsCustomersCompleted);
        }
        base.InvokeAsync(this.onBegingetClientsCustomersDelegate, new object[] {
                    ClientUID,
                    ModifiedSince,
                    key}, this.onEndgetClientsCustomersDelegate, this.ongetClientsCustomersCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Forwards the file path to the channel. The path is not checked or normalised on the client
    /// side.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegingetFileSize(string filePath, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegingetFileSize(filePath, callback, asyncState);
    }
    
    /// <summary>
    /// The End method returns a long, not a byte array.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    long MobileWebService.EndgetFileSize(System.IAsyncResult result) {
        return base.Channel.EndgetFileSize(result);
    }
    
    private System.IAsyncResult OnBegingetFileSize(object[] inValues, System.AsyncCallback callback, object asyncState) {
        string filePath = ((string)(inValues[0]));
        return ((MobileWebService)(this)).BegingetFileSize(filePath, callback, asyncState);
    }
    
    /// <summary>
    /// The long is boxed into the one-element array, so handlers receive Results index 0 as a boxed
    /// long that must be unboxed as long, not int.
    /// </summary>
    private object[] OnEndgetFileSize(System.IAsyncResult result) {
        long retVal = ((MobileWebService)(this)).EndgetFileSize(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Raises getFileSizeCompleted with the boxed size in Results.
    /// </summary>
    private void OngetFileSizeCompleted(object state) {
        if ((this.getFileSizeCompleted != null)) {
            System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
            this.getFileSizeCompleted(this, new getFileSizeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void getFileSizeAsync(string filePath) {
        this.getFileSizeAsync(filePath, null);
    }
    
    /// <summary>
    /// Packs the file path alone and starts the size request through InvokeAsync.
    /// </summary>
    public void getFileSizeAsync(string filePath, object userState) {
        if ((this.onBegingetFileSizeDelegate == null)) {
            this.onBegingetFileSizeDelegate = new System.ServiceModel.ClientBase<MobileWebService>.BeginOperationDelegate(this.OnBegingetFileSize);
        }
        if ((this.onEndgetFileSizeDelegate == null)) {
            this.onEndgetFileSizeDelegate = new System.ServiceModel.ClientBase<MobileWebService>.EndOperationDelegate(this.OnEndgetFileSize);
        }
        if ((this.ongetFileSizeCompletedDelegate == null)) {
            this.ongetFileSizeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetFileSizeCompleted);
        }
        base.InvokeAsync(this.onBegingetFileSizeDelegate, new object[] {
                    filePath}, this.onEndgetFileSizeDelegate, this.ongetFileSizeCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Forwards the path, starting index and maximum buffer size to the channel unchanged. No range
    /// check happens here, so negative or zero values reach the service as given.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadFileStream(string filePath, int startingIndex, int maxBufferSize, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadFileStream(filePath, startingIndex, maxBufferSize, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadFileStream(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadFileStream(result);
    }
    
    /// <summary>
    /// Three slots: the path string, then two ints. Their order must match
    /// syncDownloadFileStreamAsync, since swapping the two int slots would not raise an error and
    /// would only change the request silently.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadFileStream(object[] inValues, System.AsyncCallback callback, object asyncState) {
        string filePath = ((string)(inValues[0]));
        int startingIndex = ((int)(inValues[1]));
        int maxBufferSize = ((int)(inValues[2]));
        return ((MobileWebService)(this)).BeginsyncDownloadFileStream(filePath, startingIndex, maxBufferSize, callback, asyncState);
    }
    
    /// <summary>
    /// Returns the channel's byte array unchanged. For example, a call with startingIndex 0 and
    /// maxBufferSize 4096 passes on whatever array the service sends, without checking its length
    /// against 4096.
    /// </summary>
    private object[] OnEndsyncDownloadFileStream(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadFileStream(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Raises syncDownloadFileStreamCompleted with the byte array, error, cancelled flag and user
    /// state.
    /// </summary>
    private void OnsyncDownloadFileStreamCompleted(object state) {
        if ((this.syncDownloadFileStreamCompleted != null)) {
            System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadFileStreamCompleted(this, new syncDownloadFileStreamCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void syncDownloadFileStreamAsync(string filePath, int startingIndex, int maxBufferSize) {
        this.syncDownloadFileStreamAsync(filePath, startingIndex, maxBufferSize, null);
    }
    
    /// <summary>
    /// Each call starts an independent request. Several overlapping calls may complete in any
    /// order, so a caller reading consecutive ranges can tell the replies apart through userState.
    /// </summary>
    public void syncDownloadFileStreamAsync(string filePath, int startingIndex, int maxBufferSize, object userState) {
        if ((this.onBeginsyncDownloadFileStreamDelegate == null)) {
            this.onBeginsyncDownloadFileStreamDelegate = new System.ServiceModel.ClientBase<MobileWebService>.BeginOperationDelegate(this.OnBeginsyncDownloadFileStream);
        }
        if ((this.onEndsyncDownloadFileStreamDelegate == null)) {
            this.onEndsyncDownloadFileStreamDelegate = new System.ServiceModel.ClientBase<MobileWebService>.EndOperationDelegate(this.OnEndsyncDownloadFileStream);
        }
        if ((this.onsyncDownloadFileStreamCompletedDelegate == null)) {
            this.onsyncDownloadFileStreamCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadFileStreamCompleted);
        }
        base.InvokeAsync(this.onBeginsyncDownloadFileStreamDelegate, new object[] {
                    filePath,
                    startingIndex,
                    maxBufferSize}, this.onEndsyncDownloadFileStreamDelegate, this.onsyncDownloadFileStreamCompletedDelegate, userState);
    }
}
