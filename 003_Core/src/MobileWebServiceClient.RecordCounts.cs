/*
 * Wraps a set of record-count and sync-download service operations in the event-based asynchronous
 * pattern that ClientBase provides. Each public Async call packs its arguments into an object
 * array and hands three cached delegates to InvokeAsync. OnBegin unpacks the array by position and
 * starts the call through the explicit MobileWebService Begin member, which forwards to the
 * channel. OnEnd finishes the call and wraps its return value in a one-element array, and the
 * Completed callback turns that array into the matching Completed event. The delegate fields and
 * events are shared by every call of one operation, and the packing order in each Async method
 * must match the unpacking order in its OnBegin.
 */
using System;
using System.ServiceModel;

public partial class MobileWebServiceClient : System.ServiceModel.ClientBase<MobileWebService>, MobileWebService {
    
    /// <summary>
    /// Passes null as userState, so the completed event's UserState is null and handlers cannot use
    /// it to tell concurrent calls apart.
    /// </summary>
    public void countChipsOnItemsRecordsAsync(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh) {
        this.countChipsOnItemsRecordsAsync(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh, null);
    }
    
    /// <summary>
    /// Returns at once. The int count arrives later through the completion callback, not as a
    /// return value.
    /// </summary>
    public void countChipsOnItemsRecordsAsync(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, object userState) {
        // Each of the three delegates is built on the first call and reused by later calls, so
        // repeated calls allocate no new delegate instances.
        if ((this.onBegincountChipsOnItemsRecordsDelegate == null)) {
            this.onBegincountChipsOnItemsRecordsDelegate = new System.ServiceModel.ClientBase<MobileWebService>.BeginOperationDelegate(this.OnBegincountChipsOnItemsRecords);
        }
        if ((this.onEndcountChipsOnItemsRecordsDelegate == null)) {
            this.onEndcountChipsOnItemsRecordsDelegate = new System.ServiceModel.ClientBase<MobileWebService>.EndOperationDelegate(this.OnEndcountChipsOnItemsRecords);
        }
        if ((this.oncountChipsOnItemsRecordsCompletedDelegate == null)) {
            this.oncountChipsOnItemsRecordsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OncountChipsOnItemsRecordsCompleted);
        }
        // The five values must stay in this order because the begin delegate reads them back by
        // index. userState travels separately and reappears as UserState in the completion
        // arguments.
        base.InvokeAsync(this.onBegincountChipsOnItemsRecordsDelegate, new object[] {
                    ClientUID,
                    CustomersUidArray,
                    ModifiedSince,
                    SyncStartTime,
                    refresh}, this.onEndcountChipsOnItemsRecordsDelegate, this.oncountChipsOnItemsRecordsCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Marked Advanced so editors may hide it from member lists. Callers normally use
    /// countFilesForRecordsAsync, and this member is reached by casting to MobileWebService, as
    /// OnBegincountFilesForRecords does.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegincountFilesForRecords(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState) {
        // Forwards unchanged to the channel that ClientBase exposes. The returned IAsyncResult
        // must later be passed to EndcountFilesForRecords on the same client.
        return base.Channel.BegincountFilesForRecords(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    int MobileWebService.EndcountFilesForRecords(System.IAsyncResult result) {
        // Yields the single int count from the reply. A fault reported by the service surfaces
        // when this End call runs.
        return base.Channel.EndcountFilesForRecords(result);
    }
    
    /// <summary>
    /// InvokeAsync calls this with the array built in countFilesForRecordsAsync. The casts unbox,
    /// so an element of the wrong type would throw InvalidCastException before any request is sent.
    /// </summary>
    private System.IAsyncResult OnBegincountFilesForRecords(object[] inValues, System.AsyncCallback callback, object asyncState) {
        // Example: countFilesForRecordsAsync(7, new[] { 3, 4 }, since, start, true) gives inValues
        // = {7, int[]{3,4}, since, start, true}, so index 0 yields 7 and index 4 yields true.
        int ClientUID = ((int)(inValues[0]));
        int[] CustomersUidArray = ((int[])(inValues[1]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[2]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[3]));
        bool refresh = ((bool)(inValues[4]));
        // Because Begin is implemented explicitly, the cast to the interface is what reaches the
        // forwarding member above.
        return ((MobileWebService)(this)).BegincountFilesForRecords(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh, callback, asyncState);
    }
    
    /// <summary>
    /// Finishes the call and returns the count as a one-element array, which becomes the Results of
    /// the completion arguments.
    /// </summary>
    private object[] OnEndcountFilesForRecords(System.IAsyncResult result) {
        int retVal = ((MobileWebService)(this)).EndcountFilesForRecords(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// InvokeAsync posts this when the call ends, through the synchronization context captured when
    /// the call started, so handlers normally run in the caller's context, such as a UI thread.
    /// </summary>
    private void OncountFilesForRecordsCompleted(object state) {
        // With no subscriber, the outcome is dropped without notice, including any Error.
        if ((this.countFilesForRecordsCompleted != null)) {
            // ClientBase passes an InvokeAsyncCompletedEventArgs as state, and this cast relies on
            // that.
            System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs invokeArgs = ((System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
            // Copies Results, Error, Cancelled and UserState into the typed event args. When Error
            // is set, handlers must check it before reading the result.
            this.countFilesForRecordsCompleted(this, new countFilesForRecordsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <summary>
    /// Overload with null userState, for callers that run one count at a time.
    /// </summary>
    public void countFilesForRecordsAsync(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh) {
        this.countFilesForRecordsAsync(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh, null);
    }
    
    /// <summary>
    /// Uses the same lazy-delegate pattern as the chips count. Here the three fields belong to
    /// countFilesForRecords and are reused by every later call.
    /// </summary>
    public void countFilesForRecordsAsync(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, object userState) {
        if ((this.onBegincountFilesForRecordsDelegate == null)) {
            this.onBegincountFilesForRecordsDelegate = new System.ServiceModel.ClientBase<MobileWebService>.BeginOperationDelegate(this.OnBegincountFilesForRecords);
        }
        if ((this.onEndcountFilesForRecordsDelegate == null)) {
            this.onEndcountFilesForRecordsDelegate = new System.ServiceModel.ClientBase<MobileWebService>.EndOperationDelegate(this.OnEndcountFilesForRecords);
        }
        if ((this.oncountFilesForRecordsCompletedDelegate == null)) {
            this.oncountFilesForRecordsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OncountFilesForRecordsCompleted);
        }
        // The order ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh matches
        // indexes 0 to 4 in OnBegincountFilesForRecords. Inserting or reordering a value means
        // changing both places.
        base.InvokeAsync(this.onBegincountFilesForRecordsDelegate, new object[] {
                    ClientUID,
                    CustomersUidArray,
                    ModifiedSince,
                    SyncStartTime,
                    refresh}, this.onEndcountFilesForRecordsDelegate, this.oncountFilesForRecordsCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Unlike the two per-customer counts above, this contract takes no refresh flag and returns
    /// int[] rather than a single int.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegincountRecordsForItemData(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegincountRecordsForItemData(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    int[] MobileWebService.EndcountRecordsForItemData(System.IAsyncResult result) {
        // The service decides the array's length and what each element means. Nothing here checks
        // them.
        return base.Channel.EndcountRecordsForItemData(result);
    }
    
    /// <summary>
    /// Reads four slots: 0 client id, 1 customer array, 2 ModifiedSince, 3 SyncStartTime. A null
    /// customer array passes through the int[] cast as null.
    /// </summary>
    private System.IAsyncResult OnBegincountRecordsForItemData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int[] CustomersUidArray = ((int[])(inValues[1]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[2]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[3]));
        return ((MobileWebService)(this)).BegincountRecordsForItemData(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, callback, asyncState);
    }
    
    /// <summary>
    /// The int[] reference goes into the results as is, so handlers receive the same array the End
    /// call returned.
    /// </summary>
    private object[] OnEndcountRecordsForItemData(System.IAsyncResult result) {
        int[] retVal = ((MobileWebService)(this)).EndcountRecordsForItemData(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Raises countRecordsForItemDataCompleted in the captured context, and is skipped when nobody
    /// has subscribed.
    /// </summary>
    private void OncountRecordsForItemDataCompleted(object state) {
        if ((this.countRecordsForItemDataCompleted != null)) {
            System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs invokeArgs = ((System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
            this.countRecordsForItemDataCompleted(this, new countRecordsForItemDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Overload with null userState.
    /// </summary>
    public void countRecordsForItemDataAsync(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime) {
        this.countRecordsForItemDataAsync(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, null);
    }
    
    /// <summary>
    /// Builds the item-data delegates once, then queues the call. The method returns before the
    /// reply arrives.
    /// </summary>
    public void countRecordsForItemDataAsync(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, object userState) {
        if ((this.onBegincountRecordsForItemDataDelegate == null)) {
            this.onBegincountRecordsForItemDataDelegate = new System.ServiceModel.ClientBase<MobileWebService>.BeginOperationDelegate(this.OnBegincountRecordsForItemData);
        }
        if ((this.onEndcountRecordsForItemDataDelegate == null)) {
            this.onEndcountRecordsForItemDataDelegate = new System.ServiceModel.ClientBase<MobileWebService>.EndOperationDelegate(this.OnEndcountRecordsForItemData);
        }
        if ((this.oncountRecordsForItemDataCompletedDelegate == null)) {
            this.oncountRecordsForItemDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OncountRecordsForItemDataCompleted);
        }
        // Four values only, matching indexes 0 to 3 in OnBegincountRecordsForItemData.
        base.InvokeAsync(this.onBegincountRecordsForItemDataDelegate, new object[] {
                    ClientUID,
                    CustomersUidArray,
                    ModifiedSince,
                    SyncStartTime}, this.onEndcountRecordsForItemDataDelegate, this.oncountRecordsForItemDataCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Same shape as the item-data count: client id, customer array, two timestamps and an int[]
    /// result.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegincountRecordsForLocationData(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegincountRecordsForLocationData(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    int[] MobileWebService.EndcountRecordsForLocationData(System.IAsyncResult result) {
        // Forwards the channel's int[] unchanged.
        return base.Channel.EndcountRecordsForLocationData(result);
    }
    
    /// <summary>
    /// Example: countRecordsForLocationDataAsync(5, null, a, b) packs {5, null, a, b}. Index 1
    /// casts to a null int[] without error and is sent on as is.
    /// </summary>
    private System.IAsyncResult OnBegincountRecordsForLocationData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int[] CustomersUidArray = ((int[])(inValues[1]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[2]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[3]));
        return ((MobileWebService)(this)).BegincountRecordsForLocationData(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, callback, asyncState);
    }
    
    /// <summary>
    /// Wrapping the int[] lets InvokeAsync treat the results of every operation alike, as object[].
    /// </summary>
    private object[] OnEndcountRecordsForLocationData(System.IAsyncResult result) {
        int[] retVal = ((MobileWebService)(this)).EndcountRecordsForLocationData(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Handlers see Cancelled and Error as ClientBase reports them. The array in Results is
    /// meaningful only when Error is null.
    /// </summary>
    private void OncountRecordsForLocationDataCompleted(object state) {
        if ((this.countRecordsForLocationDataCompleted != null)) {
            System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs invokeArgs = ((System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
            this.countRecordsForLocationDataCompleted(this, new countRecordsForLocationDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <summary>
    /// Overload with null userState.
    /// </summary>
    public void countRecordsForLocationDataAsync(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime) {
        this.countRecordsForLocationDataAsync(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, null);
    }
    
    /// <summary>
    /// Creates the location-data delegates lazily. A second concurrent call reuses the same
    /// delegate instances, and the two calls differ only by their userState.
    /// </summary>
    public void countRecordsForLocationDataAsync(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, object userState) {
        if ((this.onBegincountRecordsForLocationDataDelegate == null)) {
            this.onBegincountRecordsForLocationDataDelegate = new System.ServiceModel.ClientBase<MobileWebService>.BeginOperationDelegate(this.OnBegincountRecordsForLocationData);
        }
        if ((this.onEndcountRecordsForLocationDataDelegate == null)) {
            this.onEndcountRecordsForLocationDataDelegate = new System.ServiceModel.ClientBase<MobileWebService>.EndOperationDelegate(this.OnEndcountRecordsForLocationData);
        }
        if ((this.oncountRecordsForLocationDataCompletedDelegate == null)) {
            this.oncountRecordsForLocationDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OncountRecordsForLocationDataCompleted);
        }
        // The order must match the index reads in OnBegincountRecordsForLocationData.
        base.InvokeAsync(this.onBegincountRecordsForLocationDataDelegate, new object[] {
                    ClientUID,
                    CustomersUidArray,
                    ModifiedSince,
                    SyncStartTime}, this.onEndcountRecordsForLocationDataDelegate, this.oncountRecordsForLocationDataCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Category counts are per client only. There is no customer array, and the extra bool refresh
    /// sits last before the callback.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegincountRecordsForCategoryData(int ClientUID, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegincountRecordsForCategoryData(ClientUID, ModifiedSince, SyncStartTime, refresh, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    int[] MobileWebService.EndcountRecordsForCategoryData(System.IAsyncResult result) {
        return base.Channel.EndcountRecordsForCategoryData(result);
    }
    
    /// <summary>
    /// With no customer array, the indexes shift compared with the item and location counts:
    /// ModifiedSince is at 1 and refresh at 3.
    /// </summary>
    private System.IAsyncResult OnBegincountRecordsForCategoryData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[1]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[2]));
        // Example: countRecordsForCategoryDataAsync(7, a, b, true) packs {7, a, b, true}, and
        // index 3 unboxes to true.
        bool refresh = ((bool)(inValues[3]));
        return ((MobileWebService)(this)).BegincountRecordsForCategoryData(ClientUID, ModifiedSince, SyncStartTime, refresh, callback, asyncState);
    }
    
    /// <summary>
    /// Returns a one-element results array holding the int[] counts.
    /// </summary>
    private object[] OnEndcountRecordsForCategoryData(System.IAsyncResult result) {
        int[] retVal = ((MobileWebService)(this)).EndcountRecordsForCategoryData(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Follows the same completion path as the other counts and raises
    /// countRecordsForCategoryDataCompleted.
    /// </summary>
    private void OncountRecordsForCategoryDataCompleted(object state) {
        if ((this.countRecordsForCategoryDataCompleted != null)) {
            System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs invokeArgs = ((System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
            this.countRecordsForCategoryDataCompleted(this, new countRecordsForCategoryDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <summary>
    /// Overload with null userState.
    /// </summary>
    public void countRecordsForCategoryDataAsync(int ClientUID, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh) {
        this.countRecordsForCategoryDataAsync(ClientUID, ModifiedSince, SyncStartTime, refresh, null);
    }
    
    /// <summary>
    /// Creates the category-data delegates on first use, then queues the call.
    /// </summary>
    public void countRecordsForCategoryDataAsync(int ClientUID, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, object userState) {
        if ((this.onBegincountRecordsForCategoryDataDelegate == null)) {
            this.onBegincountRecordsForCategoryDataDelegate = new System.ServiceModel.ClientBase<MobileWebService>.BeginOperationDelegate(this.OnBegincountRecordsForCategoryData);
        }
        if ((this.onEndcountRecordsForCategoryDataDelegate == null)) {
            this.onEndcountRecordsForCategoryDataDelegate = new System.ServiceModel.ClientBase<MobileWebService>.EndOperationDelegate(this.OnEndcountRecordsForCategoryData);
        }
        if ((this.oncountRecordsForCategoryDataCompletedDelegate == null)) {
            this.oncountRecordsForCategoryDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OncountRecordsForCategoryDataCompleted);
        }
        // Four values matching indexes 0 to 3 in OnBegincountRecordsForCategoryData, with refresh
        // last.
        base.InvokeAsync(this.onBegincountRecordsForCategoryDataDelegate, new object[] {
                    ClientUID,
                    ModifiedSince,
                    SyncStartTime,
                    refresh}, this.onEndcountRecordsForCategoryDataDelegate, this.oncountRecordsForCategoryDataCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Operation counts take only the client id and the two timestamps: no customer array and no
    /// refresh flag.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegincountRecordsForOperationData(int ClientUID, System.DateTime ModifiedSince, System.DateTime SyncStartTime, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegincountRecordsForOperationData(ClientUID, ModifiedSince, SyncStartTime, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    int[] MobileWebService.EndcountRecordsForOperationData(System.IAsyncResult result) {
        return base.Channel.EndcountRecordsForOperationData(result);
    }
    
    /// <summary>
    /// Reads three slots at indexes 0 to 2. A shorter array would throw IndexOutOfRangeException
    /// here.
    /// </summary>
    private System.IAsyncResult OnBegincountRecordsForOperationData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[1]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[2]));
        return ((MobileWebService)(this)).BegincountRecordsForOperationData(ClientUID, ModifiedSince, SyncStartTime, callback, asyncState);
    }
    
    /// <summary>
    /// Wraps the channel's int[] for InvokeAsync.
    /// </summary>
    private object[] OnEndcountRecordsForOperationData(System.IAsyncResult result) {
        int[] retVal = ((MobileWebService)(this)).EndcountRecordsForOperationData(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Raises countRecordsForOperationDataCompleted only when a handler is attached.
    /// </summary>
    private void OncountRecordsForOperationDataCompleted(object state) {
        if ((this.countRecordsForOperationDataCompleted != null)) {
            System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs invokeArgs = ((System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
            this.countRecordsForOperationDataCompleted(this, new countRecordsForOperationDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Overload with null userState.
    /// </summary>
    public void countRecordsForOperationDataAsync(int ClientUID, System.DateTime ModifiedSince, System.DateTime SyncStartTime) {
        this.countRecordsForOperationDataAsync(ClientUID, ModifiedSince, SyncStartTime, null);
    }
    
    /// <summary>
    /// Creates the operation-data delegates on first use.
    /// </summary>
    public void countRecordsForOperationDataAsync(int ClientUID, System.DateTime ModifiedSince, System.DateTime SyncStartTime, object userState) {
        if ((this.onBegincountRecordsForOperationDataDelegate == null)) {
            this.onBegincountRecordsForOperationDataDelegate = new System.ServiceModel.ClientBase<MobileWebService>.BeginOperationDelegate(this.OnBegincountRecordsForOperationData);
        }
        if ((this.onEndcountRecordsForOperationDataDelegate == null)) {
            this.onEndcountRecordsForOperationDataDelegate = new System.ServiceModel.ClientBase<MobileWebService>.EndOperationDelegate(this.OnEndcountRecordsForOperationData);
        }
        if ((this.oncountRecordsForOperationDataCompletedDelegate == null)) {
            this.oncountRecordsForOperationDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OncountRecordsForOperationDataCompleted);
        }
        // Three values, in the same order that OnBegincountRecordsForOperationData reads them.
        base.InvokeAsync(this.onBegincountRecordsForOperationDataDelegate, new object[] {
                    ClientUID,
                    ModifiedSince,
                    SyncStartTime}, this.onEndcountRecordsForOperationDataDelegate, this.oncountRecordsForOperationDataCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Same three-argument shape as the operation count, also returning int[].
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegincountRecordsForOpsOnItemsData(int ClientUID, System.DateTime ModifiedSince, System.DateTime SyncStartTime, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegincountRecordsForOpsOnItemsData(ClientUID, ModifiedSince, SyncStartTime, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    int[] MobileWebService.EndcountRecordsForOpsOnItemsData(System.IAsyncResult result) {
        return base.Channel.EndcountRecordsForOpsOnItemsData(result);
    }
    
    /// <summary>
    /// Indexes 0 to 2 hold the client id, ModifiedSince and SyncStartTime.
    /// </summary>
    private System.IAsyncResult OnBegincountRecordsForOpsOnItemsData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[1]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[2]));
        return ((MobileWebService)(this)).BegincountRecordsForOpsOnItemsData(ClientUID, ModifiedSince, SyncStartTime, callback, asyncState);
    }
    
    /// <summary>
    /// Wraps the int[] result in a one-element array.
    /// </summary>
    private object[] OnEndcountRecordsForOpsOnItemsData(System.IAsyncResult result) {
        int[] retVal = ((MobileWebService)(this)).EndcountRecordsForOpsOnItemsData(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Completion path for the ops-on-items count. Without a subscriber, the result is discarded.
    /// </summary>
    private void OncountRecordsForOpsOnItemsDataCompleted(object state) {
        if ((this.countRecordsForOpsOnItemsDataCompleted != null)) {
            System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs invokeArgs = ((System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
            this.countRecordsForOpsOnItemsDataCompleted(this, new countRecordsForOpsOnItemsDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Overload with null userState.
    /// </summary>
    public void countRecordsForOpsOnItemsDataAsync(int ClientUID, System.DateTime ModifiedSince, System.DateTime SyncStartTime) {
        this.countRecordsForOpsOnItemsDataAsync(ClientUID, ModifiedSince, SyncStartTime, null);
    }
    
    /// <summary>
    /// Creates the ops-on-items delegates lazily before queuing the call.
    /// </summary>
    public void countRecordsForOpsOnItemsDataAsync(int ClientUID, System.DateTime ModifiedSince, System.DateTime SyncStartTime, object userState) {
        if ((this.onBegincountRecordsForOpsOnItemsDataDelegate == null)) {
            this.onBegincountRecordsForOpsOnItemsDataDelegate = new System.ServiceModel.ClientBase<MobileWebService>.BeginOperationDelegate(this.OnBegincountRecordsForOpsOnItemsData);
        }
        if ((this.onEndcountRecordsForOpsOnItemsDataDelegate == null)) {
            this.onEndcountRecordsForOpsOnItemsDataDelegate = new System.ServiceModel.ClientBase<MobileWebService>.EndOperationDelegate(this.OnEndcountRecordsForOpsOnItemsData);
        }
        if ((this.oncountRecordsForOpsOnItemsDataCompletedDelegate == null)) {
            this.oncountRecordsForOpsOnItemsDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OncountRecordsForOpsOnItemsDataCompleted);
        }
        // The order must match OnBegincountRecordsForOpsOnItemsData.
        base.InvokeAsync(this.onBegincountRecordsForOpsOnItemsDataDelegate, new object[] {
                    ClientUID,
                    ModifiedSince,
                    SyncStartTime}, this.onEndcountRecordsForOpsOnItemsDataDelegate, this.oncountRecordsForOpsOnItemsDataCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Op-results counts take a customer array again, but still no refresh flag.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegincountRecordsForOpResultsData(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegincountRecordsForOpResultsData(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    int[] MobileWebService.EndcountRecordsForOpResultsData(System.IAsyncResult result) {
        return base.Channel.EndcountRecordsForOpResultsData(result);
    }
    
    /// <summary>
    /// Same four-slot layout as the item and location counts.
    /// </summary>
    private System.IAsyncResult OnBegincountRecordsForOpResultsData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int[] CustomersUidArray = ((int[])(inValues[1]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[2]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[3]));
        return ((MobileWebService)(this)).BegincountRecordsForOpResultsData(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, callback, asyncState);
    }
    
    /// <summary>
    /// Wraps the int[] result in a one-element array.
    /// </summary>
    private object[] OnEndcountRecordsForOpResultsData(System.IAsyncResult result) {
        int[] retVal = ((MobileWebService)(this)).EndcountRecordsForOpResultsData(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Completion path for the op-results count.
    /// </summary>
    private void OncountRecordsForOpResultsDataCompleted(object state) {
        if ((this.countRecordsForOpResultsDataCompleted != null)) {
            System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs invokeArgs = ((System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
            this.countRecordsForOpResultsDataCompleted(this, new countRecordsForOpResultsDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <summary>
    /// Overload with null userState.
    /// </summary>
    public void countRecordsForOpResultsDataAsync(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime) {
        this.countRecordsForOpResultsDataAsync(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, null);
    }
    
    /// <summary>
    /// Creates the op-results delegates lazily before queuing the call.
    /// </summary>
    public void countRecordsForOpResultsDataAsync(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, object userState) {
        if ((this.onBegincountRecordsForOpResultsDataDelegate == null)) {
            this.onBegincountRecordsForOpResultsDataDelegate = new System.ServiceModel.ClientBase<MobileWebService>.BeginOperationDelegate(this.OnBegincountRecordsForOpResultsData);
        }
        if ((this.onEndcountRecordsForOpResultsDataDelegate == null)) {
            this.onEndcountRecordsForOpResultsDataDelegate = new System.ServiceModel.ClientBase<MobileWebService>.EndOperationDelegate(this.OnEndcountRecordsForOpResultsData);
        }
        if ((this.oncountRecordsForOpResultsDataCompletedDelegate == null)) {
            this.oncountRecordsForOpResultsDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OncountRecordsForOpResultsDataCompleted);
        }
        // Four values, in the order OnBegincountRecordsForOpResultsData reads them.
        base.InvokeAsync(this.onBegincountRecordsForOpResultsDataDelegate, new object[] {
                    ClientUID,
                    CustomersUidArray,
                    ModifiedSince,
                    SyncStartTime}, this.onEndcountRecordsForOpResultsDataDelegate, this.oncountRecordsForOpResultsDataCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Takes a string key and returns a byte array instead of counts. No record count or starting
    /// index is passed.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadPartialCompletedOpsData(int ClientUID, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadPartialCompletedOpsData(ClientUID, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadPartialCompletedOpsData(System.IAsyncResult result) {
        // Returns the byte array as received. Decoding it is left to whoever handles the completed
        // event.
        return base.Channel.EndsyncDownloadPartialCompletedOpsData(result);
    }
    
    /// <summary>
    /// Reads four slots: client id, ModifiedSince, SyncStartTime and key. key is cast as string, so
    /// a null key passes through.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadPartialCompletedOpsData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[1]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[2]));
        string key = ((string)(inValues[3]));
        return ((MobileWebService)(this)).BeginsyncDownloadPartialCompletedOpsData(ClientUID, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }
    
    /// <summary>
    /// Wraps the byte[] result in a one-element array.
    /// </summary>
    private object[] OnEndsyncDownloadPartialCompletedOpsData(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadPartialCompletedOpsData(result);
        return new object[] {
                retVal};
    }
    
    /// <summary>
    /// Completion path for this download, raised only when a handler is attached.
    /// </summary>
    private void OnsyncDownloadPartialCompletedOpsDataCompleted(object state) {
        if ((this.syncDownloadPartialCompletedOpsDataCompleted != null)) {
            System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs invokeArgs = ((System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadPartialCompletedOpsDataCompleted(this, new syncDownloadPartialCompletedOpsDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <summary>
    /// Overload with null userState.
    /// </summary>
    public void syncDownloadPartialCompletedOpsDataAsync(int ClientUID, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
        this.syncDownloadPartialCompletedOpsDataAsync(ClientUID, ModifiedSince, SyncStartTime, key, null);
    }
    
    /// <summary>
    /// Creates the three download delegates on first use.
    /// </summary>
    public void syncDownloadPartialCompletedOpsDataAsync(int ClientUID, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
        if ((this.onBeginsyncDownloadPartialCompletedOpsDataDelegate == null)) {
            this.onBeginsyncDownloadPartialCompletedOpsDataDelegate = new System.ServiceModel.ClientBase<MobileWebService>.BeginOperationDelegate(this.OnBeginsyncDownloadPartialCompletedOpsData);
        }
        if ((this.onEndsyncDownloadPartialCompletedOpsDataDelegate == null)) {
            this.onEndsyncDownloadPartialCompletedOpsDataDelegate = new System.ServiceModel.ClientBase<MobileWebService>.EndOperationDelegate(this.OnEndsyncDownloadPartialCompletedOpsData);
        }
        if ((this.onsyncDownloadPartialCompletedOpsDataCompletedDelegate == null)) {
            this.onsyncDownloadPartialCompletedOpsDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadPartialCompletedOpsDataCompleted);
        }
        // The order matches OnBeginsyncDownloadPartialCompletedOpsData, with the key as the last
        // element.
        base.InvokeAsync(this.onBeginsyncDownloadPartialCompletedOpsDataDelegate, new object[] {
                    ClientUID,
                    ModifiedSince,
                    SyncStartTime,
                    key}, this.onEndsyncDownloadPartialCompletedOpsDataDelegate, this.onsyncDownloadPartialCompletedOpsDataCompletedDelegate, userState);
    }
    
    /// <summary>
    /// Unlike the previous download, this contract also carries NumRecords and StartingIndex, which
    /// are passed to the channel unchanged along with the key.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadCommentsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadCommentsData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadCommentsData(System.IAsyncResult result) {
        // Returns the byte array reply. The IAsyncResult must be the one that
        // BeginsyncDownloadCommentsData returned on this client.
        return base.Channel.EndsyncDownloadCommentsData(result);
    }
}
